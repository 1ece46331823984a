namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Datos del documento y del cliente en curso, compartidos por los reportes y el envio.
    /// </summary>
    public static class FuncionesGlobales
    {
        public static double dPendiente, dTotal, dTotalProductos, dLimiteCredito;
        public static int iCancelado, lError2, lFolio, lIdCteProv, lIdDocumento01, lIdDocumento02, lIdTipoMoneda;
        public static string sCodigoCte = "", sConceptoCodigo = "", sConceptoNombre = "", sFechaEmision = "",
            sFechaVencimiento = "", sNombreCteProv = "", sSerie = "", cTextoExtra = "", observacionesReportes = "",
            FechaVencimientoLicencia = "", sEmail1 = "", sEmail2 = "", sEmail3 = "", EmailExtra1 = "", EmailExtra2 = "", EmailExtra3 = "";
    }
}
