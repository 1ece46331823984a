namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Textos fijos de los mensajes de los reportes.
    /// </summary>
    public static class Constantes
    {
        public static class Reporte
        {
            public const string ERROR_MICROSOFT_EXCEL = "No fue posible abrir Microsoft Excel para generar el reporte.";
        }

        public static class Encabezado
        {
            public const string ERROR = "Error";
        }
    }
}
