/*
 * Reads product stock through native calls and keeps it in lists of inventory models.
 * UpdateStockValues refreshes the stock of entries that already exist. LoadInventory walks the
 * product cursor once per warehouse code and appends one new entry per product. Both methods store
 * each native return code in the shared static NativeMethods.ResultCode, so after a call it holds
 * the outcome of the last native call made, and any code reading it between calls sees that latest
 * value.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Conecta.Inventory
{
    internal class InventarioService
    {
        /// <summary>
        /// Asigna las existencias de una lista de inventario dada.
        /// </summary>
        /// <param name="inventario">Lista de inventario</param>
        public void UpdateStockValues(ref List<sku_5._inventario_model> inventario)
        {
            // Each item is changed in place and the list itself is never reassigned, so the ref
            // parameter does not change which list the caller holds.
            foreach (var item in inventario)
            {
                // Reset to 0 for every item so a value read for an earlier product cannot carry
                // over.
                double ex = 0;

                Conecta.Native.NativeMethods.ResultCode =
                    Conecta.Native.NativeMethods.RegresaExistencia(item.aCodigoProducto
                    , item.aCodigoAlmacen
                    , item.aAnio
                    , item.Month
                    , item.Day
                    , ref ex);

                // Stock is written only when the native call returns 0; on any other code the item
                // keeps whatever aExistencia it already had, and the loop goes on with the next
                // item.
                if (Conecta.Native.NativeMethods.ResultCode == 0)
                {
                    item.aExistencia = ex;
                }
            }

            return;
        }/* UpdateStockValues() */

        /// <summary>
        /// Obtiene la lista de inventario para una lista de almacenes y una fecha dada.
        /// </summary>
        /// <param name="almacenes">lista de códigos de almacenes</param>
        /// <param name="inventario">lista de inventario resultante.</param>
        /// <param name="anio">Año</param>
        /// <param name="mes">Mes</param>
        /// <param name="dia">Día</param>
        /// <returns>List de tipo sku_5._inventario_model.</returns>
        public List<sku_5._inventario_model> LoadInventory(List<string> almacenes
            , ref List<sku_5._inventario_model> inventario
            , string anio = ""
            , string mes = ""
            , string dia = "")
        {
            // Each date part left empty falls back to today separately, so a caller may pass only
            // the year and still get today's month and day.
            if (anio == "")
            {
                anio = DateTime.Today.ToString("yyyy");
            }

            if (mes == "")
            {
                // A single custom specifier such as "%M" or "%d" gives no leading zero, so month 3
                // becomes "3" rather than "03"; the year above uses four digits.
                mes = DateTime.Today.ToString("%M");
            }

            if (dia == "")
            {
                dia = DateTime.Today.ToString("%d");
            }

            // Both buffers hold 31 characters, the same length passed to each LeeDatoProducto call
            // below.
            StringBuilder pCodProd = new StringBuilder(31);
            StringBuilder pNombProd = new StringBuilder(31);
            double pExist = 0;
            
            if (almacenes.Count > 0)
            {
                // The break statements below leave only the inner do loop, so a failure in one
                // warehouse ends that warehouse's scan and the next warehouse still starts.
                for (int i = 0; i < almacenes.Count; i++)
                {
                    // Puts the product cursor back at the first product so every warehouse reads
                    // the product list from its start.
                    Conecta.Native.NativeMethods.PosPrimerProducto();

                    do
                    {
                        Conecta.Native.NativeMethods.ResultCode =
                            Conecta.Native.NativeMethods.LeeDatoProducto("Exec sp_relacionarinventario", pCodProd, 31);
                        
                        Conecta.Native.NativeMethods.ResultCode =
                            Conecta.Native.NativeMethods.LeeDatoProducto("Exec sp_traenombreproducto", pNombProd, 31);

                        // A nonzero code here stops reading products for this warehouse before any
                        // stock is looked up.
                        if (Conecta.Native.NativeMethods.ResultCode != 0)
                        {
                            break;
                        }
                          
                        Conecta.Native.NativeMethods.ResultCode =
                            Conecta.Native.NativeMethods.RegresaExistencia(pCodProd.ToString(),
                            almacenes[i], anio, mes, dia, ref pExist);

                        if (Conecta.Native.NativeMethods.ResultCode != 0)
                        {
                            break;
                        }

                        // Entries are appended to the caller's list, so existing contents stay and
                        // a second call with the same list adds the products again.
                        inventario.Add(new sku_5._inventario_model
                        {
                            aCodigoProducto = pCodProd.ToString(),
                            aNombreProducto = pNombProd.ToString(),
                            aCodigoAlmacen = almacenes[i],
                            aAnio = anio,
                            Month = mes,
                            Day = dia,
                            aExistencia = pExist
                        });

                        // Moving to the next product comes last, so the current product's entry is
                        // already added before a nonzero code ends the loop.
                        Conecta.Native.NativeMethods.ResultCode =
                            Conecta.Native.NativeMethods.PosSiguienteProducto();

                        if (Conecta.Native.NativeMethods.ResultCode != 0)
                        {
                            break;
                        }
                    } while (Conecta.Native.NativeMethods.ResultCode == 0);
                }
            }

            // The returned list is the same object passed in; with an empty warehouse list it
            // comes back unchanged.
            return inventario;
        }/* LoadInventory() */
    }
}
