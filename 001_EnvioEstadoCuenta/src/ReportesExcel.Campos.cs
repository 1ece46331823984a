namespace EnvioEstadoCuenta
{
    partial class ReportesExcel
    {
        /// <summary>Fila en curso de la hoja que se esta llenando.</summary>
        public static int row;

        /// <summary>Mensaje y titulo cuando no se pudo abrir Excel.</summary>
        public static string encabezado23 = "No fue posible abrir Microsoft Excel para generar el reporte.";
        public static string encabezado24 = "Error";
    }
}
