namespace CadenasOcultas
{
    /// <summary>
    /// Inicializador de las cadenas ocultas; no tiene efecto visible.
    /// </summary>
    public static class Inicializador
    {
        public static void Inicializar()
        {
        }
    }
}
