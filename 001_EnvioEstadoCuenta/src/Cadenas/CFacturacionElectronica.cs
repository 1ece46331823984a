namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Cadenas ocultas del estado de cuenta: "#" seguido del numero.
    /// </summary>
    public static class CFacturacionElectronica
    {
        public static string DescencriptarLigth(int numero)
        {
            return "#" + numero;
        }
    }
}
