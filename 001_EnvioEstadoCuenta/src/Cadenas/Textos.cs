namespace CadenasOcultas
{
    /// <summary>
    /// Cadenas ocultas del programa: cada una se entrega como "#" seguido de su numero.
    /// </summary>
    public static class Textos
    {
        public static string Obtener(int numero)
        {
            return "#" + numero;
        }
    }
}
