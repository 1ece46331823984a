namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Cadenas ocultas de frmEnvioAut: "#" seguido del numero.
    /// </summary>
    public static class traduccion
    {
        public static string getTraduccion(int numero)
        {
            return "#" + numero;
        }
    }
}
