/*
 * Holds a document record, a validator that submits each document to the native engine, a list of
 * paired message texts and an inventory record. ValidateDocuments walks the document list and
 * passes each document's concept, series, folio and reference to NativeMethods.EntregEnDiscoXML
 * twice, first with 0 and then with 1. It turns every nonzero result code into an _error_model.
 * Each call's code goes through the shared static NativeMethods.ResultCode, so it is read back
 * before the next call overwrites it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Messages;
using Conecta.Native;

namespace sku_5
{
    /// <summary>
    /// Settable document record. Of its members, the validator below reads only aCodConcepto,
    /// aSerie, aReferencia and aFolio.
    /// </summary>
    public class _documento_model
    {
        public bool autofoliado { get; set; }
        public bool generartimbre { get; set; }
        /// <summary>
        /// Kept as a double and handed unchanged to the native call as the folio argument.
        /// </summary>
        public double aFolio { get; set; }
        public int aNumMoneda { get; set; }
        public double aTipoCambio { get; set; }
        public double aImporte { get; set; }
        public double aDescuentoDoc1 { get; set; }
        public double aDescuentoDoc2 { get; set; }
        public int aSistemaOrigen { get; set; }
        public string aCodConcepto { get; set; }
        public string aSerie { get; set; }
        public string aFecha { get; set; }
        public string aCodigoCteProv { get; set; }
        public string aCodigoAgente { get; set; }
        public string aReferencia { get; set; }
        public int aAfecta { get; set; }
        public double aGasto1 { get; set; }
        public double aGasto2 { get; set; }
        public double aGasto3 { get; set; }
        public string creferencia { get; set; }
        public string cobservaciones { get; set; }
        public string cneto { get; set; }
        public string cimpuesto1 { get; set; }
        public string cimpuesto2 { get; set; }
        public string cimpuesto3 { get; set; }
        public string cretencion1 { get; set; }
        public string cretencion2 { get; set; }
        public string cdescuentomov { get; set; }
        public string cdescuentodoc1 { get; set; }
        public string cdescuentodoc2 { get; set; }
        public string cgasto1 { get; set; }
        public string cgasto2 { get; set; }
        public string cgasto3 { get; set; }
        public string ctotal { get; set; }
        public string cpendiente { get; set; }
        public string ctotalunidades { get; set; }
        public string cdescuentoprontopago { get; set; }
        public string cporcentajeimpuesto1 { get; set; }
        public string cporcentajeimpuesto2 { get; set; }
        public string cporcentajeimpuesto3 { get; set; }
        public string cporcentajeretencion1 { get; set; }
        public string cporcentajeretencion2 { get; set; }
        public string ctextoextra1 { get; set; }
        public string ctextoextra2 { get; set; }
        public string ctextoextra3 { get; set; }
        public string cimporteextra1 { get; set; }
        public string cimporteextra2 { get; set; }
        public string cimporteextra3 { get; set; }
        public string cimporteextra4 { get; set; }
    }
}

namespace Conecta.Delivery
{
    using sku_5;

    internal class DocumentValidator
    {
        /// <summary>
        /// Returns an empty list when every native call returns 0. An empty input list yields
        /// exactly one error with valor -1 instead. A null list throws on the Count check. Each
        /// document can add zero, one or two errors, so three documents that each fail both calls
        /// give six entries.
        /// </summary>
        public List<_error_model> ValidateDocuments(List<_documento_model> documents)
        {
            StringBuilder errorText;
            List<_error_model> errors = new List<_error_model>();
            // These locals are reassigned at the top of each iteration, so no value carries over
            // from one document to the next.
            string concept = "";
            string series = "";
            string reference = "";
            double folio = 0.0;
            if (documents.Count > 0)
            {
                // Each document's concept, series, reference and folio reach the engine in turn.
                foreach (_documento_model document in documents)
                {
                    concept = document.aCodConcepto;
                    series = document.aSerie;
                    reference = document.aReferencia;
                    folio = document.aFolio;

                    // A null reference is sent as an empty string. The code is stored in the
                    // static ResultCode and must be tested right away, before the second call
                    // replaces it.
                    NativeMethods.ResultCode = NativeMethods.EntregEnDiscoXML(concept, series, folio, 0, reference ?? "");
                    if (NativeMethods.ResultCode != 0)
                    {
                        // The message text is looked up for the same code just stored, so a failed
                        // call's entry pairs its own code with its own text.
                        errorText = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                        errors.Add(new _error_model
                        {
                            Kind = 1,
                            valor = NativeMethods.ResultCode,
                            mensaje = errorText.ToString()
                        });
                    }

                    // Runs whether or not the call with 0 failed, so both outcomes are always
                    // recorded separately.
                    NativeMethods.ResultCode = NativeMethods.EntregEnDiscoXML(concept, series, folio, 1, reference ?? "");
                    if (NativeMethods.ResultCode != 0)
                    {
                        errorText = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                        errors.Add(new _error_model
                        {
                            Kind = 1,
                            valor = NativeMethods.ResultCode,
                            mensaje = errorText.ToString()
                        });
                    }
                }
            }
            else
            {
                // Only the empty-list case produces -1 as valor. All other entries carry the code
                // returned by the native call.
                errors.Add(new _error_model
                {
                    Kind = 1,
                    valor = -1,
                    mensaje = MessageTexts.GetText(3238)
                });
            }

            // Every entry added here has Kind 1.
            return errors;
        }
    }
}

namespace sku_5
{
    public class _info_dll
    {
        /// <summary>
        /// Builds eight label/value pairs from the message table in a fixed order. Text 3450
        /// supplies the second element of both the third and the fifth pair.
        /// </summary>
        public List<Tuple<string, string>> Informacion()
        {
            List<Tuple<string, string>> entries = new List<Tuple<string, string>>();
            entries.Add(new Tuple<string, string>(MessageTexts.GetText(3304), MessageTexts.GetText(3334)));
            entries.Add(new Tuple<string, string>(MessageTexts.GetText(3386), MessageTexts.GetText(3404)));
            entries.Add(new Tuple<string, string>(MessageTexts.GetText(3436), MessageTexts.GetText(3450)));
            entries.Add(new Tuple<string, string>(MessageTexts.GetText(3474), MessageTexts.GetText(3492)));
            entries.Add(new Tuple<string, string>(MessageTexts.GetText(3506), MessageTexts.GetText(3450)));
            entries.Add(new Tuple<string, string>(MessageTexts.GetText(3540), MessageTexts.GetText(3556)));
            entries.Add(new Tuple<string, string>(MessageTexts.GetText(3626), MessageTexts.GetText(3636)));
            entries.Add(new Tuple<string, string>(MessageTexts.GetText(3692), MessageTexts.GetText(3704)));
            return entries;
        }
    }

    /// <summary>
    /// Settable inventory record with its date split into three separate strings: aAnio, Month and
    /// Day.
    /// </summary>
    public class _inventario_model
    {
        public string aCodigoProducto { get; set; }
        public string aNombreProducto { get; set; }
        public string aCodigoAlmacen { get; set; }
        public string aAnio { get; set; }
        public string Month { get; set; }
        public string Day { get; set; }
        /// <summary>
        /// Stock quantity held as a double, so fractional amounts fit.
        /// </summary>
        public double aExistencia { get; set; }
    }
}
