namespace EnvioEstadoCuenta.Schema.Comercial
{
    /// <summary>
    /// Catalogo de monedas de la empresa.
    /// </summary>
    public static class TBL_CFCOMD002
    {
        // ClsDatos.MonedasComercial pega DBTABLE a la base de la empresa sin separador; FrmAgendar
        // enlaza el combo de monedas a idMoneda / descripcion.
        public static string DBTABLE = "..CFCOMD002";
        public static string MON = "idMoneda";
        public static string NOM = "descripcion";
    }

    /// <summary>
    /// Catalogo de agentes de la empresa.
    /// </summary>
    public static class TBL_CFCOMD004
    {
        // FrmAgendar enlaza el combo de agentes a AGENTE_VALUE_MEMBER / nombre.
        public static string DBTABLE = "..CFCOMD004";
        public static string AGENT = "AGENTE_VALUE_MEMBER";
        public static string DESCR = "nombre";
    }

    /// <summary>
    /// Catalogo de clasificaciones de la empresa.
    /// </summary>
    public static class TBL_CFCOMD005
    {
        // FrmAgendar enlaza los combos de clasificaciones a idTablaClasificador / descripcion.
        public static string DBTABLE = "..CFCOMD005";
        public static string CLSF_0 = "idTablaClasificador";
        public static string CLSF3 = "idClasificacion";
        public static string DESCR = "descripcion";
    }

    /// <summary>
    /// Registro del envio masivo.
    /// </summary>
    public static class TBL_PRINODOR_log_envio_masivo
    {
        public static string DBTABLE = "TBL_PRINODOR_log_envio_masivo";
    }
}
