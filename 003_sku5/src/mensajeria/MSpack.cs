/*
 * Gathers, as compile-time string constants, field names that the calling code passes as text to
 * the SDK's setter calls. Each value is spelled exactly like its identifier, so a misspelled name
 * fails to compile instead of reaching the SDK. Being const, the values are copied into each place
 * that uses them when that code is compiled.
 */
namespace mensajeria_MSpack_7_3_0
{
    /// <summary>
    /// Nombres de los campos del SDK que se usan con fSetDatoDocumento y fSetDatoMovimiento.
    /// </summary>
    internal static class MSpack
    {
        /// <summary>
        /// The string value, not the identifier, is what the SDK receives, so editing the text
        /// changes which field name is sent. The numbered families differ in length: cDescuento and
        /// cPorcentajeDescuento run 1 to 5, cImporteExtra 1 to 4, cGasto, cImpuesto,
        /// cPorcentajeImpuesto and cTextoExtra 1 to 3, and cRetencion, cPorcentajeRetencion and
        /// cDescuentoDoc 1 to 2.
        /// </summary>
        public const string cDescuento1 = "cDescuento1";
        public const string cDescuento2 = "cDescuento2";
        public const string cDescuento3 = "cDescuento3";
        public const string cDescuento4 = "cDescuento4";
        public const string cDescuento5 = "cDescuento5";
        public const string cDescuentoDoc1 = "cDescuentoDoc1";
        public const string cDescuentoDoc2 = "cDescuentoDoc2";
        public const string cDescuentoMov = "cDescuentoMov";
        public const string cDescuentoProntoPago = "cDescuentoProntoPago";
        public const string cGasto1 = "cGasto1";
        public const string cGasto2 = "cGasto2";
        public const string cGasto3 = "cGasto3";
        public const string cImporteExtra1 = "cImporteExtra1";
        public const string cImporteExtra2 = "cImporteExtra2";
        public const string cImporteExtra3 = "cImporteExtra3";
        public const string cImporteExtra4 = "cImporteExtra4";
        public const string cImpuesto1 = "cImpuesto1";
        public const string cImpuesto2 = "cImpuesto2";
        public const string cImpuesto3 = "cImpuesto3";
        public const string cNeto = "cNeto";
        public const string cObservaciones = "cObservaciones";
        public const string cPendiente = "cPendiente";
        /// <summary>
        /// Adding a member to one family does not add it to another; for example, a sixth discount
        /// would need both a cDescuento6 and a cPorcentajeDescuento6 constant.
        /// </summary>
        public const string cPorcentajeDescuento1 = "cPorcentajeDescuento1";
        public const string cPorcentajeDescuento2 = "cPorcentajeDescuento2";
        public const string cPorcentajeDescuento3 = "cPorcentajeDescuento3";
        public const string cPorcentajeDescuento4 = "cPorcentajeDescuento4";
        public const string cPorcentajeDescuento5 = "cPorcentajeDescuento5";
        public const string cPorcentajeImpuesto1 = "cPorcentajeImpuesto1";
        public const string cPorcentajeImpuesto2 = "cPorcentajeImpuesto2";
        public const string cPorcentajeImpuesto3 = "cPorcentajeImpuesto3";
        public const string cPorcentajeRetencion1 = "cPorcentajeRetencion1";
        public const string cPorcentajeRetencion2 = "cPorcentajeRetencion2";
        public const string cReferencia = "cReferencia";
        public const string cRetencion1 = "cRetencion1";
        public const string cRetencion2 = "cRetencion2";
        public const string cTextoExtra1 = "cTextoExtra1";
        public const string cTextoExtra2 = "cTextoExtra2";
        public const string cTextoExtra3 = "cTextoExtra3";
        public const string cTotal = "cTotal";
        public const string cTotalUnidades = "cTotalUnidades";
    }
}
