/*
 * Creates a batch of documents and their line items through the static NativeMethods layer, and
 * reports every outcome as an entry in a list instead of throwing. ProcessDocuments builds and
 * saves each document header, then passes the new document's id to afectarMov, which adds every
 * movement entry as a line of that document. If any entry for that record has a nonzero Kind, the
 * document is removed with BorraDocumento; otherwise StampDocument may be called for it. Each
 * native call writes its code to the shared NativeMethods.ResultCode, so every check must come
 * right after its call, before the next call overwrites it. RequestFolio is a separate single call
 * that reports one entry.
 */
using Conecta.Native;
using sku_5;
using System.Collections.Generic;
using System.Text;

namespace Conecta.Documents
{
    /// <summary>
    /// Holds no fields, so every call works only on its arguments and on the static NativeMethods
    /// state.
    /// </summary>
    internal class InvoiceBatchProcessor
    {
        /// <summary>
        /// Handles the records in list order and returns one list for the whole batch, so a caller
        /// can see what happened to each record. In each entry, Kind 0 with valor 0 is a success
        /// message, and Kind 1 carries the native code in valor and its text in mensaje. An empty
        /// documento list returns an empty list with no native calls. token is used only when a
        /// record asks for stamping.
        /// </summary>
        public List<sku_5._error_model> ProcessDocuments(List<sku_5._documento_model> documento, List<sku_5._movimiento_model> movimiento, string token)
        {
            // Declared outside the loop and filled by AltaDocumento through ref, so for each
            // record it holds the id of the document just created, and afectarMov receives it.
            int docId = 0;
            StringBuilder mensaje;
            List<sku_5._error_model> errores = new List<sku_5._error_model>();
            NativeMethods.DocumentRecord doc = new NativeMethods.DocumentRecord();
            // Filled through ref by SiguienteFolio only for auto-numbered records; on the other
            // path it keeps an older value, which is never read because doc.Amount takes
            // rec.aFolio instead.
            double folio = 0;
            // Reset for each record; it becomes true when that record's entries include a failure,
            // and true selects deletion instead of stamping.
            bool seguirProceso = false;
            foreach (sku_5._documento_model rec in documento)
            {
                // A new record each time, so header values from the previous document cannot carry
                // into this one when a field is skipped below.
                doc = new NativeMethods.DocumentRecord();
                seguirProceso = false;
                // Marks where this record's entries start in the shared list. For example, if two
                // earlier records left 3 entries, inicio is 3 and only entries from index 3 onward
                // are checked below.
                int inicio = errores.Count;
                // Only null is checked here, so an empty series is still copied. Most other string
                // fields below skip both null and "".
                if (rec.aSerie != null)
                {
                    doc.Code = rec.aSerie;
                }
                if (rec.aCodConcepto != "" && rec.aCodConcepto != null)
                {
                    doc.Reference = rec.aCodConcepto;
                }
                // When true, the number comes from SiguienteFolio for this concept and series.
                // Otherwise the caller's aFolio is used. In both cases doc.Amount is the number
                // later passed to StampDocument.
                if (rec.autofoliado == true)
                {
                    NativeMethods.ResultCode = NativeMethods.SiguienteFolio(rec.aCodConcepto, rec.aSerie, ref folio);
                    doc.Amount = folio;
                }
                else {
                    doc.Amount = rec.aFolio;
                }
                if (rec.aFecha != null && rec.aFecha != "")
                {
                    doc.Concept = rec.aFecha;
                }
                if (rec.aCodigoCteProv !=null && rec.aCodigoCteProv != "")
                {
                    doc.Customer = rec.aCodigoCteProv;
                }
                if (rec.aCodigoAgente != null)
                {
                    doc.Agent = rec.aCodigoAgente;
                }
                // These numeric values are copied as they are, with no checks, into the fields
                // named here.
                doc.DocumentType = rec.aNumMoneda;
                doc.Subtotal = rec.aTipoCambio;
                doc.DiscountAmount = rec.aDescuentoDoc1;
                doc.Freight = rec.aDescuentoDoc2;
                doc.Status = rec.aAfecta;
                doc.ExchangeRate = rec.aGasto1;
                doc.Rate2 = rec.aGasto2;
                doc.Rate3 = rec.aGasto3;
                
                // Creates the header and returns its id in docId. Only a zero code leads to the
                // edit, save and line steps. A failure adds one Kind 1 entry and then goes to the
                // delete path.
                NativeMethods.ResultCode = NativeMethods.AltaDocumento(ref docId, ref doc);

                if (NativeMethods.ResultCode != 0)
                {
                    mensaje = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                    errores.Add(new _error_model() { Kind = 1, valor = NativeMethods.ResultCode, mensaje = mensaje.ToString()});
                }
                else
                {
                    // Opens the document just created for editing. The SetDatoDocumento calls
                    // below depend on this call and must come before GuardaDocumento.
                    NativeMethods.EditarDocumento();
                    
                    // Each optional field is sent only when it is neither null nor "". The codes
                    // returned by these calls are not read, so only GuardaDocumento's code decides
                    // whether the save succeeded.
                    if (rec.creferencia != "" && rec.creferencia != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cReferencia, rec.creferencia);
                    }
                    if (rec.cobservaciones != "" && rec.cobservaciones != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cObservaciones, rec.cobservaciones);
                    }
                    if (rec.cneto != "" && rec.cneto != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cNeto, rec.cneto);
                    }
                    if (rec.cimpuesto1 != "" && rec.cimpuesto1 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cImpuesto1, rec.cimpuesto1);
                    }
                    if (rec.cimpuesto2 != "" && rec.cimpuesto2 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cImpuesto2, rec.cimpuesto2);
                    }
                    if (rec.cimpuesto3 != "" && rec.cimpuesto3 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cImpuesto3, rec.cimpuesto3);
                    }
                    if (rec.cretencion1 != "" && rec.cretencion1 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cRetencion1, rec.cretencion1);
                    }
                    if (rec.cretencion2 != "" && rec.cretencion2 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cRetencion2, rec.cretencion2);
                    }
                    if (rec.cdescuentomov != "" && rec.cdescuentomov != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cDescuentoMov, rec.cdescuentomov);
                    }
                    if (rec.cdescuentodoc1 != "" && rec.cdescuentodoc1 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cDescuentoDoc1, rec.cdescuentodoc1);
                    }
                    if (rec.cdescuentodoc2 != "" && rec.cdescuentodoc2 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cDescuentoDoc2, rec.cdescuentodoc2);
                    }
                    if (rec.cgasto1 != "" && rec.cgasto1 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cGasto1, rec.cgasto1);
                    }
                    if (rec.cgasto2 != "" && rec.cgasto2 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cGasto2, rec.cgasto2);
                    }
                    if (rec.cgasto3 != "" && rec.cgasto3 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cGasto3, rec.cgasto3);
                    }
                    if (rec.ctotal != "" && rec.ctotal != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cTotal, rec.ctotal);
                    }
                    if (rec.cpendiente != "" && rec.cpendiente != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cPendiente, rec.cpendiente);
                    }
                    if (rec.ctotalunidades != "" && rec.ctotalunidades != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cTotalUnidades, rec.ctotalunidades);
                    }
                    if (rec.cdescuentoprontopago != "" && rec.cdescuentoprontopago != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cDescuentoProntoPago, rec.cdescuentoprontopago);
                    }
                    if (rec.cporcentajeimpuesto1 != "" && rec.cporcentajeimpuesto1 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeImpuesto1, rec.cporcentajeimpuesto1);
                    }
                    if (rec.cporcentajeimpuesto2 != "" && rec.cporcentajeimpuesto2 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeImpuesto2, rec.cporcentajeimpuesto2);
                    }
                    if (rec.cporcentajeimpuesto3 != "" && rec.cporcentajeimpuesto3 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeImpuesto3, rec.cporcentajeimpuesto3);
                    }
                    if (rec.cporcentajeretencion1 != "" && rec.cporcentajeretencion1 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeRetencion1, rec.cporcentajeretencion1);
                    }
                    if (rec.cporcentajeretencion2 != "" && rec.cporcentajeretencion2 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeRetencion2, rec.cporcentajeretencion2);
                    }
                    if (rec.ctextoextra1 != "" && rec.ctextoextra1 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cTextoExtra1, rec.ctextoextra1);
                    }
                    if (rec.ctextoextra2 != "" && rec.ctextoextra2 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cTextoExtra2, rec.ctextoextra2);
                    }
                    if (rec.ctextoextra3 != "" && rec.ctextoextra3 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cTextoExtra3, rec.ctextoextra3);
                    }
                    if (rec.cimporteextra1 != "" && rec.cimporteextra1 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cImporteExtra1, rec.cimporteextra1);
                    }
                    if (rec.cimporteextra2 != "" && rec.cimporteextra2 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cImporteExtra2, rec.cimporteextra2);
                    }
                    if (rec.cimporteextra3 != "" && rec.cimporteextra3 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cImporteExtra3, rec.cimporteextra3);
                    }
                    if (rec.cimporteextra4 != "" && rec.cimporteextra4 != null)
                    {
                        NativeMethods.SetDatoDocumento(mensajeria_MSpack_7_3_0.MSpack.cImporteExtra4, rec.cimporteextra4);
                    }

                    // Saves the edited fields. A nonzero code adds a Kind 1 entry, no lines are
                    // added, and the document is deleted below.
                    NativeMethods.ResultCode = NativeMethods.GuardaDocumento();
                    if (NativeMethods.ResultCode != 0)
                    {
                        mensaje = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                        errores.Add(new _error_model() { Kind = 1, valor = NativeMethods.ResultCode, mensaje = mensaje.ToString() });
                    }
                    else
                    {
                        // Added before the lines are processed. It stays in the list even when a
                        // line then fails and the document is deleted, so one record can report
                        // both this success and a failure.
                        errores.Add(new _error_model() { Kind = 0, valor = 0, mensaje = "Movimiento dado de alta en el sistema." });
                        // Every entry of movimiento is added to this document. With two records
                        // and three movement entries, each saved document gets the same three
                        // lines.
                        afectarMov(ref errores, movimiento, docId);
                    }
                }

                // Any entry whose Kind is not 0 sends processing down the delete path below. This
                // includes failures from the header, the save and the line items of this record.
                foreach (_error_model err in errores.GetRange(inicio, errores.Count - inicio))
                {
                    // The inner loop ends only after all of this record's entries are read. One
                    // Kind 1 entry is enough to delete the document.
                    if (err.Kind != 0)
                    {
                        seguirProceso = true;
                    }
                }

                if (seguirProceso == false)
                {
                    // Stamping is optional for each record and is tried only when nothing failed
                    // for it.
                    if (rec.generartimbre == true)
                    {
                        // Any error from stamping is added after the deletion check has already
                        // run, so a failed stamp leaves the saved document in place.
                        StampDocument(ref errores, rec.aCodConcepto, rec.aSerie, token, doc.Amount);
                    }
                }
                else {
                    // Takes no document id, and its result code is neither stored nor checked.
                    NativeMethods.BorraDocumento();
                }
            }
            

            // Contains the entries of all records in order. Callers must use the Kind of each
            // entry to tell success from failure.
            return errores;
        }

        /// <summary>
        /// Adds each movement entry as a line of document iddoc and appends failures to errors.
        /// Successes add nothing, so no new entries means every line was saved. An empty movimiento
        /// list makes no native calls and leaves the document without lines.
        /// </summary>
        public void afectarMov(ref List<sku_5._error_model> errors, List<sku_5._movimiento_model> movimiento, int iddoc) {
            // One MovementRecord variable is used in the loop, with a fresh record for each item.
            NativeMethods.MovementRecord movimientoVariant = new NativeMethods.MovementRecord();
            StringBuilder mensaje;
            
            // A failed line is recorded and the loop moves on to the next item, so later lines are
            // still tried.
            foreach (sku_5._movimiento_model rec in movimiento)
            {
                movimientoVariant = new NativeMethods.MovementRecord();
                // Starts at zero for each item and is filled by AltaMovimiento through ref. It is
                // then used to find the new line before editing it.
                int movId = 0;

                // The same rule as for headers: optional strings are copied only when they are
                // neither null nor "", so an unset value never overwrites what the new record
                // already holds.
                if (rec.aCodAlmacen != "" && rec.aCodAlmacen != null)
                {
                    movimientoVariant.Concept = rec.aCodAlmacen;
                }
                // The numeric fields (line number, cost, quantity, price) are always copied, even
                // when they are zero.
                movimientoVariant.Line = rec.aConsecutivo;
                if (rec.aCodProdSer != "" && rec.aCodProdSer != null)
                {
                    movimientoVariant.Reference = rec.aCodProdSer;
                }
                movimientoVariant.UnitCost = rec.aPrecio;
                movimientoVariant.Quantity = rec.aUnidades;
                if (rec.aReferencia != "" && rec.aReferencia != null)
                {
                    movimientoVariant.SerialNumber = rec.aReferencia;
                }
                movimientoVariant.UnitPrice = rec.aCosto;
                if (rec.aCodClasificacion != "" && rec.aCodClasificacion != null)
                {
                    movimientoVariant.sCodClasificacion = rec.aCodClasificacion;
                }
                if (rec.aTextoExtra1 != "" && rec.aTextoExtra1 != null)
                {
                    movimientoVariant.sTextoExtra1 = rec.aTextoExtra1;
                }
                if (rec.aTextoExtra2 != "" && rec.aTextoExtra2 != null)
                {
                    movimientoVariant.Comment2 = rec.aTextoExtra2;
                }
                if (rec.aTextoExtra3 != "" && rec.aTextoExtra3 != null)
                {
                    movimientoVariant.Comment3 = rec.aTextoExtra3;
                }

                
                // Creates the line under iddoc. A nonzero code adds a Kind 1 entry and skips the
                // lookup, the edit and the save for this item.
                NativeMethods.ResultCode =  NativeMethods.AltaMovimiento(iddoc, ref movId ,ref movimientoVariant);
                
                if (NativeMethods.ResultCode != 0)
                {
                    mensaje = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                    errors.Add(new _error_model() { Kind = 1, valor = NativeMethods.ResultCode, mensaje = mensaje.ToString() });
                }
                else
                {
                    // Looks up the line just created by the id that AltaMovimiento returned. This
                    // lookup must succeed before EditarMovimiento and SetDatoMovimiento are called
                    // for the line.
                    NativeMethods.ResultCode = NativeMethods.BuscarIdMovimiento(movId);
                    if (NativeMethods.ResultCode != 0)
                    {
                        mensaje = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                        errors.Add(new _error_model() { Kind = 1, valor = NativeMethods.ResultCode, mensaje = mensaje.ToString() });
                    }
                    else {

                        // Opens the line for editing. The SetDatoMovimiento calls below must come
                        // after it and before GuardaMovimiento.
                        NativeMethods.EditarMovimiento();


                        // Each tax, withholding, discount and extra field is sent only when it is
                        // neither null nor "". The codes from SetDatoMovimiento are not checked.
                        if (rec.cimpuesto1 != "" && rec.cimpuesto1 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cImpuesto1, rec.cimpuesto1);
                        }
                        if (rec.cporcentajeimpuesto1 != "" && rec.cporcentajeimpuesto1 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeImpuesto1, rec.cporcentajeimpuesto1);
                        }
                        if (rec.cimpuesto2 != "" && rec.cimpuesto2 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cImpuesto2, rec.cimpuesto2);
                        }
                        if (rec.cporcentajeimpuesto2 != "" && rec.cporcentajeimpuesto2 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeImpuesto2, rec.cporcentajeimpuesto2);
                        }
                        if (rec.cimpuesto3 != "" && rec.cimpuesto3 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cImpuesto3, rec.cimpuesto3);
                        }
                        if (rec.cporcentajeimpuesto3 != "" && rec.cporcentajeimpuesto3 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeImpuesto3, rec.cporcentajeimpuesto3);
                        }
                        if (rec.cretencion1 != "" && rec.cretencion1 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cRetencion1, rec.cretencion1);
                        }
                        if (rec.cporcentajeretencion1 != "" && rec.cporcentajeretencion1 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeRetencion1, rec.cporcentajeretencion1);
                        }
                        if (rec.cretencion2 != "" && rec.cretencion2 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cRetencion2, rec.cretencion2);
                        }
                        if (rec.cporcentajeretencion2 != "" && rec.cporcentajeretencion2 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeRetencion2, rec.cporcentajeretencion2);
                        }
                        if (rec.cdescuento1 != "" && rec.cdescuento1 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cDescuento1, rec.cdescuento1);
                        }
                        if (rec.cporcentajedescuento1 != "" && rec.cporcentajedescuento1 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeDescuento1, rec.cporcentajedescuento1);
                        }
                        if (rec.cdescuento2 != "" && rec.cdescuento2 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cDescuento2, rec.cdescuento2);
                        }
                        if (rec.cporcentajedescuento2 != "" && rec.cporcentajedescuento2 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeDescuento2, rec.cporcentajedescuento2);
                        }
                        if (rec.cdescuento3 != "" && rec.cdescuento3 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cDescuento3, rec.cdescuento3);
                        }
                        if (rec.cporcentajedescuento3 != "" && rec.cporcentajedescuento3 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeDescuento3, rec.cporcentajedescuento3);
                        }
                        if (rec.cdescuento4 != "" && rec.cdescuento4 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cDescuento4, rec.cdescuento4);
                        }
                        if (rec.cporcentajedescuento4 != "" && rec.cporcentajedescuento4 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeDescuento4, rec.cporcentajedescuento4);
                        }
                        if (rec.cdescuento5 != "" && rec.cdescuento5 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cDescuento5, rec.cdescuento5);
                        }
                        if (rec.cporcentajedescuento5 != "" && rec.cporcentajedescuento5 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cPorcentajeDescuento5, rec.cporcentajedescuento5);
                        }
                        if (rec.creferencia != "" && rec.creferencia != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cReferencia, rec.creferencia);
                        }
                        if (rec.cimporteextra1 != "" && rec.cimporteextra1 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cImporteExtra1, rec.cimporteextra1);
                        }
                        if (rec.cimporteextra2 != "" && rec.cimporteextra2 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cImporteExtra2, rec.cimporteextra2);
                        }
                        if (rec.cimporteextra3 != "" && rec.cimporteextra3 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cImporteExtra3, rec.cimporteextra3);
                        }
                        if (rec.cimporteextra4 != "" && rec.cimporteextra4 != null)
                        {
                            NativeMethods.SetDatoMovimiento(mensajeria_MSpack_7_3_0.MSpack.cImporteExtra4, rec.cimporteextra4);
                        }

                        // A failed GuardaMovimiento is recorded in errors with its error text.
                        NativeMethods.ResultCode = NativeMethods.GuardaMovimiento();
                        if (NativeMethods.ResultCode != 0)
                        {
                            mensaje = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                            errors.Add(new _error_model() { Kind = 1, valor = NativeMethods.ResultCode, mensaje = mensaje.ToString() });
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Stamps one document, identified by concept, series and number, using token, and adds
        /// exactly one entry to errores. It returns true on both paths, so callers must read the
        /// entry, not the return value, to learn the outcome.
        /// </summary>
        public bool StampDocument(ref List<sku_5._error_model> errores, string concepto, string serie, string token, double folio)
        {
            // Called only after the document has been saved and all of its lines added without
            // error.
            NativeMethods.ResultCode = NativeMethods.EmitirDocumento(concepto, serie, folio, token, "");

            if (NativeMethods.ResultCode != 0)
            {
                StringBuilder mensaje = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                errores.Add(new _error_model() { Kind = 1, valor = NativeMethods.ResultCode, mensaje = mensaje.ToString() });
            }
            else
            {
                // Only this success entry sets folio. double formatting with "{0}" turns 125.0
                // into "125", so whole numbers show no decimal part.
                errores.Add(new _error_model() { Kind = 0, valor = 0, mensaje = "Timbre Resumido de documento creado.", folio = string.Format("{0}", folio) });
            }

            return true;
        }
        
        /// <summary>
        /// Makes its own list instead of adding to a shared one, so each call returns exactly one
        /// entry. agente defaults to 0 when the caller leaves it out.
        /// </summary>
        public List<sku_5._error_model> RequestFolio(string concepto, string serie, double folio, string fecha, int agente = 0)
        {
            StringBuilder mensaje;
            List<sku_5._error_model> errores = new List<sku_5._error_model>();

            // Runs on its own, with no earlier header or line calls, and passes the concept,
            // series, number, agent and date given by the caller.
            NativeMethods.ResultCode = NativeMethods.EntregEnDiscoXML(concepto, serie, folio, agente, fecha);

            if (NativeMethods.ResultCode != 0)
            {
                mensaje = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                errores.Add(new _error_model() { Kind = 1, valor = NativeMethods.ResultCode, mensaje = mensaje.ToString() });
            }
            else
            {
                // On a zero code this fixed message is returned with valor 0 and no folio, unlike
                // the success entry from StampDocument.
                errores.Add(new _error_model() { Kind = 0, valor = 0, mensaje = "Documento Timbrado Correctamente." });
            }


            return errores;
        }


        public void ResetState()
        { }

        public void FinishBatch()
        { }
    }
}
