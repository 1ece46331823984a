namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Cadenas ocultas de frmCrearINI y FrmEstatus: "#" seguido del numero.
    /// </summary>
    public static class Cadenas
    {
        public static string Obtener(int numero)
        {
            return "#" + numero;
        }

        public static string Leer(int numero)
        {
            return "#" + numero;
        }
    }
}
