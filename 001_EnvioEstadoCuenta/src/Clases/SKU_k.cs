namespace EnvioEstadoCuenta.Clases
{
    /// <summary>
    /// Empresa con la que trabaja el reporte general.
    /// </summary>
    internal static class SKU_k
    {
        public static string EmpresaActual = string.Empty;
    }

    /// <summary>
    /// Expresiones SQL de los campos del kardex.
    /// </summary>
    internal static class _sq2
    {
        internal static class _sku_K04CD
        {
            /// <summary>
            /// Campo de costo del kardex: las tablas del kardex ya son las de la empresa, asi que
            /// el campo va tal cual.
            /// </summary>
            public static string _sql_M00CD(string empresa, string campo)
            {
                return campo;
            }
        }
    }
}
