namespace EnvioEstadoCuenta.Schema.Comercial
{
    /// <summary>
    /// Catalogo de monedas de la empresa.
    /// </summary>
    public static class TBL_CFCOMD002
    {
        public static string DBTABLE = "CFCOMD002";
        public static string MON = "MON";
        public static string NOM = "NOM";
    }

    /// <summary>
    /// Catalogo de agentes de la empresa.
    /// </summary>
    public static class TBL_CFCOMD004
    {
        public static string DBTABLE = "CFCOMD004";
        public static string AGENT = "AGENT";
        public static string DESCR = "DESCR";
    }

    /// <summary>
    /// Catalogo de clasificaciones de la empresa.
    /// </summary>
    public static class TBL_CFCOMD005
    {
        public static string DBTABLE = "CFCOMD005";
        public static string CLSF_0 = "CLSF_0";
        public static string CLSF3 = "CLSF3";
        public static string DESCR = "DESCR";
    }

    /// <summary>
    /// Registro del envio masivo.
    /// </summary>
    public static class TBL_PRINODOR_log_envio_masivo
    {
        public static string DBTABLE = "TBL_PRINODOR_log_envio_masivo";
    }
}
