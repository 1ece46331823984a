/*
 * Builds one Excel worksheet of account statements, one block per client, from documents already
 * loaded into a DataTable. For each client it selects that client's documents and copies each into
 * the static fields of FuncionesGlobales. It keeps a document by overdue days or by due-date
 * range, collects kept ones in a per-client table, and flags their currencies in dtMonedas. Each
 * client with kept documents gets a header block, then one gray-headed table per flagged currency,
 * closed by a yellow totals row. The class-level row cursor i carries the write position from one
 * client to the next, and the Excel window is shown at the end.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using Excel = Microsoft.Office.Interop.Excel;


namespace EnvioEstadoCuenta
{
    partial class ReportesExcel
    {

        /// <summary>
        /// Writes every client's statement into one shared worksheet. dtclientes gives the client
        /// id in column 0. dtDocumentos rows are read by position 0 to 19, so the column order of
        /// whatever fills it must stay fixed. dtMonedas needs the columns Generarlo, ccodigomoneda
        /// and cnombremoneda, and its Generarlo values are overwritten for each client.
        /// diasAtrasoBool, dAtraso, fechaInicio, fechaFinal and doctosVigentes together choose
        /// which open documents are printed.
        /// </summary>
        public static void GenerarGeneralUnico(
                string empresa,
                DateTime fechaInicio,
                DateTime fechaFinal,
                double dAtraso,
                string formatofecha,
                DataTable dtDocumentos,
                string formOrigen,
                bool diasAtrasoBool,
                DataTable dtclientes,
                DataTable dtMonedas,
                bool doctosVigentes)
        {

            clsFuncionesConexionSQL cnx = new clsFuncionesConexionSQL();
            clsFunciones fnc = new clsFunciones();
            SqlConnection conexionSQL;



            // Reused for each printed row. They first hold that row's total and pending and then,
            // for notes of types 5 and 7, the same values with the sign flipped for columns H and
            // J.
            double Cargos = 0, Abonos = 0;
            // True until the first client with kept documents creates the workbook. After that,
            // every later client appends to worksheet 1 of that same workbook instead of opening a
            // new one.
            bool verpag = true;

            conexionSQL = cnx.doConexionSQLBDComercial(empresa); // conexion siempre debe estar dentro de empresa y para poder obtener los valores de total, impuestos porque algunos documentos no estan ligados a la tabla de partidas
            Excel.Application aplicacion;
            Excel.Workbook libros_trabajo = null;
            Excel.Worksheet hoja_trabajo = null;
            DataTable dtFolios = new DataTable();
            // One Excel instance serves all clients. The workbook is only created when a client
            // first has kept documents, so if no client qualifies, Excel is shown at the end
            // without any workbook.
            aplicacion = new Excel.Application();
            // Each pass builds and prints one client. Shared state such as the Generarlo flags and
            // the FuncionesGlobales fields is rewritten here for every client.
            foreach (DataRow rowCliente in dtclientes.Rows)
            {
                foreach (DataRow dr in dtMonedas.Rows)
                {
                    // Clearing the flags first means a currency table is only printed for
                    // currencies this client uses, not ones flagged while handling an earlier
                    // client.
                    dr["Generarlo"] = "";
                }

                DataRow[] foundRows;
                // The filter text is built from the client's id, so client 27 gives "idcteprov =
                // 27". Every document whose idcteprov equals that value is returned, in the
                // table's order.
                foundRows = dtDocumentos.Select("idcteprov = " + rowCliente[0].ToString());
                bool mandarReporte = false;
                // A fresh table for each client. Its 16 columns are later read partly by name and
                // partly by index (dr[2], dr[3], dr[9], dr[13] and so on), so adding or reordering
                // columns shifts what the sheet prints.
                dtFolios = new DataTable();
                dtFolios.Columns.Add("FechaEmision");
                dtFolios.Columns.Add("fechavenc");
                dtFolios.Columns.Add("Serie");
                dtFolios.Columns.Add("Folio");
                dtFolios.Columns.Add("Plazo");
                dtFolios.Columns.Add("atraso");
                dtFolios.Columns.Add("total");
                dtFolios.Columns.Add("Pendiente");
                dtFolios.Columns.Add("Moneda");
                dtFolios.Columns.Add("horaEmision");
                dtFolios.Columns.Add("NombreSistema");
                dtFolios.Columns.Add("comentariodos");
                dtFolios.Columns.Add("id_doc1");
                dtFolios.Columns.Add("Id_Doc2");
                dtFolios.Columns.Add("concepto");
                dtFolios.Columns.Add("codconcepto");

                // These three hold the last kept document's hour, system name and second comment.
                // They are only refreshed when a document is kept, before its row is added.
                string horaEmision = "";
                string NombreSistema = "";
                string comentariodos = "";
                int indice = 0;
                if (dtDocumentos != null)
                {
                    while (indice < foundRows.Length)
                    {
                        // Source positions read here: 0 client id, 1 document type, 2 pending
                        // amount, 3 cancelled flag, 4 due date, 5 client name, 6 and 8 the other
                        // id and the total, and 19 the extra text. They are written for every
                        // found document, whether it ends up kept or not.
                        FuncionesGlobales.lIdCteProv = Convert.ToInt32(foundRows[indice].ItemArray[0]);
                        FuncionesGlobales.dPendiente = Convert.ToDouble(foundRows[indice].ItemArray[2]);
                        FuncionesGlobales.iCancelado = Convert.ToInt32(foundRows[indice].ItemArray[3]);
                        FuncionesGlobales.sFechaVencimiento = foundRows[indice].ItemArray[4].ToString();
                        FuncionesGlobales.sNombreCteProv = foundRows[indice].ItemArray[5].ToString();
                        FuncionesGlobales.lIdDocumento01 = Convert.ToInt32(foundRows[indice].ItemArray[6]);
                        FuncionesGlobales.lIdDocumento02 = Convert.ToInt32(foundRows[indice].ItemArray[1]);
                        // Overwritten on each found document, so the "Tel:" line of the client
                        // header shows the value from the client's last found document.
                        FuncionesGlobales.cTextoExtra = foundRows[indice].ItemArray[19].ToString();

                        FuncionesGlobales.dTotal = Convert.ToDouble(foundRows[indice].ItemArray[8]);
                        // Runs once for every found document, before the inclusion test, and uses
                        // the company connection opened above.
                        DatosCliente(FuncionesGlobales.lIdCteProv, conexionSQL);
                        Nombre = FuncionesGlobales.sNombreCteProv;
                        // Only documents not cancelled and with a positive pending amount are
                        // considered. Cancelled or fully paid ones fall through to the reset at
                        // the end of the loop.
                        if (FuncionesGlobales.iCancelado == 0 && FuncionesGlobales.dPendiente > 0)
                        {
                            DateTime wnfechaVence = Convert.ToDateTime(FuncionesGlobales.sFechaVencimiento);
                            DateTime wnfechaActual = DateTime.Now;
                            // The difference is taken from the current date and time. Days keeps
                            // only whole days and truncates toward zero: due 45.6 days ago gives
                            // 45, and due in 9.6 days gives -9.
                            TimeSpan diff = wnfechaActual - wnfechaVence;
                            double diasMora = diff.Days;
                            // Three exclusive modes follow. Overdue filtering applies when
                            // diasAtrasoBool is set and dAtraso is positive. All open documents
                            // are taken when diasAtrasoBool is set and dAtraso is zero. Otherwise
                            // the due date is checked against the date range.
                            if (diasAtrasoBool && dAtraso > 0) // si existe mora
                            {
                                // Example with dAtraso 30: a document 45 days overdue is kept, one
                                // 12 days overdue is dropped, and one not yet due (-9) is kept
                                // only with doctosVigentes, then shown as 0 days. Types 5 and 7
                                // are always kept in this mode.
                                if (diasMora >= dAtraso ||
                                    (diasMora <= 0 && doctosVigentes) ||
                                    FuncionesGlobales.lIdDocumento02 == 5 ||
                                    FuncionesGlobales.lIdDocumento02 == 7) //if el plazo de antigüedad es mayor a los dias de mora determinados para imprimir
                                {
                                    // Days are clamped here so documents not yet due print 0,
                                    // never a negative count, in this mode.
                                    if (diasMora < 0)
                                        diasMora = 0;
                                    if (FuncionesGlobales.lIdDocumento02 == 5 || FuncionesGlobales.lIdDocumento02 == 7) // si es nota le quitamos el signo para que no nos ocasione problemas los numeros negativos
                                    {
                                        // The raw values at positions 8 and 2 are reread and
                                        // negated, so a note with total 1000 and pending 400 is
                                        // stored as -1000 and -400 in the folio row.
                                        FuncionesGlobales.dTotal = -Convert.ToDouble(foundRows[indice][8]);
                                        FuncionesGlobales.dPendiente = -Convert.ToDouble(foundRows[indice][2]);
                                    }
                                    mandarReporte = true;
                                }
                            }
                            else
                            {
                                // With a zero threshold, every open document is kept regardless of
                                // how late it is. The days are still clamped at 0 before the row
                                // is stored.
                                if (diasAtrasoBool && dAtraso == 0) 
                                {
                                    if (diasMora < 0)
                                    {
                                        diasMora = 0;
                                    }
                                    // In this branch notes (types 5 and 7) are negated, and type 5
                                    // also has its days forced to 0.
                                    if (FuncionesGlobales.lIdDocumento02 == 5 || FuncionesGlobales.lIdDocumento02 == 7) // si es nota le quitamos el signo para que no nos ocasione problemas los numeros negativos
                                    {
                                        if (FuncionesGlobales.lIdDocumento02 == 5) diasMora = 0;
                                        FuncionesGlobales.dTotal = -Convert.ToDouble(foundRows[indice][8]);
                                        FuncionesGlobales.dPendiente = -Convert.ToDouble(foundRows[indice][2]);
                                    }
                                    mandarReporte = true;
                                }
                                else
                                {

                                    // Third mode: a document is kept if its due date lies within
                                    // fechaInicio to fechaFinal, both ends inclusive, or if it is
                                    // already past due before today and doctosVigentes is set.
                                    // Days are not clamped and notes keep their sign in this mode,
                                    // so a document due in 9 days stores -9.
                                    if ((Convert.ToDateTime(fechaInicio) <= Convert.ToDateTime(wnfechaVence) &&
                                        Convert.ToDateTime(fechaFinal) >= Convert.ToDateTime(wnfechaVence)) ||
                                        (Convert.ToDateTime(wnfechaVence) < DateTime.Now.Date && doctosVigentes)) // verificamos si esta vencida y agregamos
                                    {
                                        mandarReporte = true;
                                    }
                                }
                            }

                            // Only kept documents reach here. Their remaining fields are read from
                            // positions 7 and 9 to 18 and added as one folio row.
                            if (mandarReporte)
                            {
                                // Positions 7 folio, 9 currency code, 10 products total, 11 client
                                // code, 12 serie, 13 issue date, 14 hour, 15 system name, 16
                                // second comment, 17 concept name and 18 concept code.
                                FuncionesGlobales.lFolio = Convert.ToInt32(foundRows[indice][7]);
                                FuncionesGlobales.lIdTipoMoneda = Convert.ToInt32(foundRows[indice][9]);
                                FuncionesGlobales.dTotalProductos = Convert.ToDouble(foundRows[indice][10]);
                                FuncionesGlobales.sCodigoCte = foundRows[indice][11].ToString();
                                FuncionesGlobales.sSerie = foundRows[indice][12].ToString();
                                FuncionesGlobales.sFechaEmision = foundRows[indice][13].ToString();
                                horaEmision = foundRows[indice][14].ToString();
                                NombreSistema = foundRows[indice][15].ToString();
                                comentariodos = foundRows[indice][16].ToString();
                                FuncionesGlobales.sConceptoNombre = foundRows[indice][17].ToString();
                                FuncionesGlobales.sConceptoCodigo = foundRows[indice][18].ToString();
                                // para generar solo reportes con moneda local o con moneda
                                if (dtMonedas != null)
                                {
                                    foreach (DataRow dr in dtMonedas.Rows)
                                    {
                                        // Flags every currency row whose code matches this
                                        // document's currency. A currency is printed later only if
                                        // at least one kept document of this client uses it.
                                        if (FuncionesGlobales.lIdTipoMoneda == Convert.ToInt32(dr["ccodigomoneda"]))
                                        {
                                            dr["Generarlo"] = "SI";
                                        }
                                    }
                                }
                                // Values go in by position, not by column name: index 2 (named
                                // Serie) gets FuncionesGlobales.dLimiteCredito, 3 the serie, 4 the
                                // folio, 5 the days, 6 total, 7 pending, 8 currency, 9 to 11 the
                                // three optional values, 13 the document type. The printing loop
                                // reads these indexes.
                                dtFolios.Rows.Add(FuncionesGlobales.sFechaEmision, FuncionesGlobales.sFechaVencimiento, FuncionesGlobales.dLimiteCredito.ToString().TrimEnd(),
                                    FuncionesGlobales.sSerie.ToString().TrimEnd(), FuncionesGlobales.lFolio.ToString().TrimEnd(),
                                    diasMora, FuncionesGlobales.dTotal, FuncionesGlobales.dPendiente, FuncionesGlobales.lIdTipoMoneda, horaEmision, NombreSistema, comentariodos
                                    , FuncionesGlobales.lIdDocumento01, FuncionesGlobales.lIdDocumento02,
                                    FuncionesGlobales.sConceptoNombre, FuncionesGlobales.sConceptoCodigo);
                            }
                        }

                        // Reset for every document. Without it, a kept document would leave the
                        // flag set, and the next open document would be added even if it failed
                        // its own test.
                        mandarReporte = false;
                        indice++;
                    }
                }
                // Clients with no kept documents print nothing and do not move the row cursor.
                if (dtFolios.Rows.Count > 0)
                {
                    int row = 0;
                    int num = 0;
                    // The first printed client creates the workbook and starts at row 13, below
                    // the fixed headers in A7 to A12. Every
                    // later client reuses worksheet 1 and starts three rows below where the
                    // previous one ended.
                    if (verpag)
                    {
                        verpag = false;
                        libros_trabajo = aplicacion.Workbooks.Add();
                        hoja_trabajo = (Excel.Worksheet)libros_trabajo.Worksheets[1];
                        i = 13;

                    }
                    else
                    {
                        hoja_trabajo = (Excel.Worksheet)libros_trabajo.Worksheets[1];
                        // The previous client's cursor rests on its last totals row, so +3 leaves
                        // blank rows between blocks. If the totals row was 40, the next client
                        // starts at 43, and the two blank writes below use 43 and 44.
                        i = i + 3;
                    }

                    if (aplicacion == null)
                    {
                        MessageBox.Show("Excel no esta instalado!", "Excepcion", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    row = 0;
                    num = KillProcess.GetWindowThreadProcessId(aplicacion.Hwnd, ref row);
                    // Page setup and activation repeat for each client on the same sheet, with the
                    // same values each time.
                    hoja_trabajo.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
                    hoja_trabajo.Activate();

                    // Widths apply to the whole column, so the row number in the address has no
                    // effect. The same widths are set again for every client.
                    hoja_trabajo.Range["A" + i.ToString()].EntireColumn.ColumnWidth = 18;
                    hoja_trabajo.Range["B" + i.ToString()].EntireColumn.ColumnWidth = 18;
                    hoja_trabajo.Range["C" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    hoja_trabajo.Range["D" + i.ToString()].EntireColumn.ColumnWidth = 12;
                    hoja_trabajo.Range["E" + i.ToString()].EntireColumn.ColumnWidth = 12;
                    hoja_trabajo.Range["F" + i.ToString()].EntireColumn.ColumnWidth = 12;
                    hoja_trabajo.Range["G" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    hoja_trabajo.Range["H" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    hoja_trabajo.Range["I" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    hoja_trabajo.Range["J" + i.ToString()].EntireColumn.ColumnWidth = 15;

                    // Counts the optional headers that are non-null and not blank, from 0 to 3.
                    // This count decides how many of columns K, L and M are sized, titled, filled,
                    // bordered and written in each table.
                    int numColumnas = 0;
                    if (HeaderColumna1 != null)
                    {
                        if (HeaderColumna1.Trim().Length > 0)
                        {
                            numColumnas++;
                        }
                    }

                    if (HeaderColumna2 != null)
                    {
                        if (HeaderColumna2.Trim().Length > 0)
                        {
                            numColumnas++;
                        }
                    }

                    if (HeaderColumna3 != null)
                    {
                        if (HeaderColumna3.Trim().Length > 0)
                        {
                            numColumnas++;
                        }
                    }

                    // Only as many extra columns as there are non-blank headers get a width,
                    // starting at K.
                    if (numColumnas == 3)
                    {
                        hoja_trabajo.Range["K" + i.ToString()].EntireColumn.ColumnWidth = 15;
                        hoja_trabajo.Range["L" + i.ToString()].EntireColumn.ColumnWidth = 15;
                        hoja_trabajo.Range["M" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    }

                    if (numColumnas == 2)
                    {
                        hoja_trabajo.Range["K" + i.ToString()].EntireColumn.ColumnWidth = 15;
                        hoja_trabajo.Range["L" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    }

                    if (numColumnas == 1)
                    {
                        hoja_trabajo.Range["K" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    }
                    // Fixed cells A7 to A12 hold the six header lines from the class-level
                    // encabezado fields. Each client rewrites them with the same values, so they
                    // appear once at the top of the sheet.
                    hoja_trabajo.Range["A7"].set_Value(Type.Missing, encabezado1);
                    hoja_trabajo.Range["A7"].Font.Size = 11;
                    hoja_trabajo.Range["A7"].Font.Bold = true;
                    hoja_trabajo.Range["A8"].set_Value(Type.Missing, encabezado2);
                    hoja_trabajo.Range["A8"].Font.Size = 11;
                    hoja_trabajo.Range["A8"].Font.Bold = true;
                    hoja_trabajo.Range["A9"].set_Value(Type.Missing, encabezado3);
                    hoja_trabajo.Range["A9"].Font.Size = 11;
                    hoja_trabajo.Range["A9"].Font.Bold = true;
                    hoja_trabajo.Range["A10"].set_Value(Type.Missing, encabezado4);
                    hoja_trabajo.Range["A10"].Font.Size = 11;
                    hoja_trabajo.Range["A10"].Font.Bold = true;
                    hoja_trabajo.Range["A11"].set_Value(Type.Missing, encabezado5);
                    hoja_trabajo.Range["A11"].Font.Size = 11;
                    hoja_trabajo.Range["A11"].Font.Bold = true;
                    hoja_trabajo.Range["A12"].set_Value(Type.Missing, encabezado6);
                    hoja_trabajo.Range["A12"].Font.Size = 11;
                    hoja_trabajo.Range["A12"].Font.Bold = true;

                    hoja_trabajo.Range["A7"].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A7"].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                    hoja_trabajo.Range["A8"].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A8"].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                    hoja_trabajo.Range["A9"].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A9"].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                    hoja_trabajo.Range["A10"].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A10"].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                    hoja_trabajo.Range["A11"].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A11"].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                    hoja_trabajo.Range["A12"].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A12"].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;


                    // For the first client i is 13. These two blank writes land on A13 and A14,
                    // just below the fixed headers.
                    hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, "");
                    hoja_trabajo.Range["A" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    // The cursor moves one row after each line of the client header. Every line
                    // below reads i at the moment it writes.
                    i++;

                    hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, "");
                    hoja_trabajo.Range["A" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    i++;

                    // Title row of the client block, at row 15 for the first client.
                    hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, "ESTADO DE CUENTA EN FORMATO DE LISTA");
                    hoja_trabajo.Range["A" + i.ToString()].Font.Size = 11;
                    hoja_trabajo.Range["A" + i.ToString()].Font.Bold = true;
                    hoja_trabajo.Range["A" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    i++;

                    hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, "Cliente/Proveedor: ");
                    hoja_trabajo.Range["A" + i.ToString()].Font.Size = 11;
                    hoja_trabajo.Range["A" + i.ToString()].Font.Bold = true;
                    hoja_trabajo.Range["A" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;


                    // Shows the client name from the shared field, which holds the name of the
                    // client's last found document because it is set for every found document.
                    hoja_trabajo.Range["B" + i.ToString()].set_Value(Type.Missing, FuncionesGlobales.sNombreCteProv);
                    hoja_trabajo.Range["B" + i.ToString()].Font.Size = 11;
                    i++;

                    hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, "Código Cliente/Proveedor: ");
                    hoja_trabajo.Range["A" + i.ToString()].Font.Size = 11;
                    hoja_trabajo.Range["A" + i.ToString()].Font.Bold = true;
                    hoja_trabajo.Range["A" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;


                    // The text format is set before the value is written, so a code such as
                    // "00123" stays text and keeps its leading zeros instead of becoming the
                    // number 123.
                    hoja_trabajo.Range["B" + i.ToString()].NumberFormat = "@";
                    hoja_trabajo.Range["B" + i.ToString()].set_Value(Type.Missing, FuncionesGlobales.sCodigoCte);
                    hoja_trabajo.Range["B" + i.ToString()].Font.Size = 11;
                    // validamos que la variable tenga información
                    if (FuncionesGlobales.cTextoExtra != "")
                    {
                        // The phone label and value go in C and D of the code row, and only when
                        // the extra text from the last found document is non-empty.
                        hoja_trabajo.Range["C" + i.ToString()].set_Value(Type.Missing, "Tel:");
                        hoja_trabajo.Range["C" + i.ToString()].Font.Size = 11;
                        hoja_trabajo.Range["C" + i.ToString()].Font.Bold = true;
                        hoja_trabajo.Range["C" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        hoja_trabajo.Range["C" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;


                        hoja_trabajo.Range["D" + i.ToString()].NumberFormat = "@";
                        hoja_trabajo.Range["D" + i.ToString()].set_Value(Type.Missing, FuncionesGlobales.cTextoExtra);
                        hoja_trabajo.Range["D" + i.ToString()].Font.Size = 11;
                    }
                    // Skips one row, leaving a blank line between the client code and the two
                    // extra header lines.
                    i = i + 2;

                    // The two further header lines come from the class-level encabezado7 and
                    // encabezado8 and are repeated in every client block.
                    hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, encabezado7);
                    hoja_trabajo.Range["A" + i.ToString()].Font.Size = 11;
                    hoja_trabajo.Range["A" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    i++;

                    hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, encabezado8);
                    hoja_trabajo.Range["A" + i.ToString()].Font.Size = 11;
                    hoja_trabajo.Range["A" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja_trabajo.Range["A" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    i++;

                    // The class-level observaciones flag decides whether an observations label and
                    // text are written. Otherwise a blank goes in column A, and in both cases the
                    // row is used.
                    if (observaciones)
                    {
                        hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, "Observaciones: ");
                        hoja_trabajo.Range["A" + i.ToString()].Font.Size = 11;
                        hoja_trabajo.Range["A" + i.ToString()].Font.Bold = true;

                        hoja_trabajo.Range["B" + i.ToString()].set_Value(Type.Missing, FuncionesGlobales.observacionesReportes);
                        hoja_trabajo.Range["B" + i.ToString()].Font.Size = 11;

                    }
                    else
                    {
                        hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, "");
                    }
                    i++;

                    hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, "");
                    i++;
                    // The FECHA line always shows today's date, kept in a local so the fechaFinal
                    // read by the range check above stays as passed for each later client.
                    DateTime fechaImpresion = DateTime.Now;
                    hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, "FECHA: " + fechaImpresion.ToShortDateString());
                    hoja_trabajo.Range["A" + i.ToString()].Font.Size = 11;
                    hoja_trabajo.Range["A" + i.ToString()].Font.Bold = true;
                    // Leaves one blank row before the first table. For the first client the block
                    // fills A13 and A14 (blank), A15 title, A16 client, A17 code, A19 and A20 the
                    // extra lines, A21 observations, A22 blank, A23 FECHA, and the first currency
                    // header lands on row 25.
                    i = i + 2;

                    // Marks the first printed currency so that only the later ones get the gap
                    // below.
                    bool bOnlyOne = true;
                    // Tables follow the row order of dtMonedas. A currency with no flag from this
                    // client is skipped entirely.
                    foreach (DataRow drMoneda in dtMonedas.Rows)
                    {
                        // cuando tiene informacion
                        if (drMoneda["Generarlo"].ToString().Trim() == "SI")
                        {
                            if (bOnlyOne)
                            {
                            }
                            else
                            {
                                // Before this, i still points at the previous table's totals row.
                                // +6 puts the next header six rows below it: totals at 29 give the
                                // next header at 35.
                                i = i + 6;
                            }
                            bOnlyOne = false;

                            hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, "VENCIMIENTOS");
                            hoja_trabajo.Range["A" + i.ToString()].Font.Size = 10;

                            hoja_trabajo.Range["B" + i.ToString()].set_Value(Type.Missing, "CONCEPTO");
                            hoja_trabajo.Range["B" + i.ToString()].Font.Size = 10;

                            hoja_trabajo.Range["C" + i.ToString()].set_Value(Type.Missing, "REFERENCIA");
                            hoja_trabajo.Range["C" + i.ToString()].Font.Size = 10;

                            hoja_trabajo.Range["D" + i.ToString()].set_Value(Type.Missing, "FOLIO");
                            hoja_trabajo.Range["D" + i.ToString()].Font.Size = 10;

                            hoja_trabajo.Range["E" + i.ToString()].set_Value(Type.Missing, "PLAZO");
                            hoja_trabajo.Range["E" + i.ToString()].Font.Size = 10;

                            hoja_trabajo.Range["F" + i.ToString()].set_Value(Type.Missing, "TOTAL");
                            hoja_trabajo.Range["F" + i.ToString()].Font.Size = 10;

                            hoja_trabajo.Range["G" + i.ToString()].set_Value(Type.Missing, "PENDIENTE");
                            hoja_trabajo.Range["G" + i.ToString()].Font.Size = 10;

                            hoja_trabajo.Range["H" + i.ToString()].set_Value(Type.Missing, "SALDO");
                            hoja_trabajo.Range["H" + i.ToString()].Font.Size = 10;

                            hoja_trabajo.Range["I" + i.ToString()].set_Value(Type.Missing, "ABONADO");
                            hoja_trabajo.Range["I" + i.ToString()].Font.Size = 10;

                            hoja_trabajo.Range["J" + i.ToString()].set_Value(Type.Missing, "POR PAGAR");
                            hoja_trabajo.Range["J" + i.ToString()].Font.Size = 10;

                            // Each non-blank optional header takes the next free column from K
                            // onward, in the order 1, 2, 3, and blank ones are skipped. With
                            // headers 1 and 3 set, K gets header 1 and L gets header 3.
                            if (numColumnas == 3)
                            {
                                hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, HeaderColumna1);
                                hoja_trabajo.Range["L" + i.ToString()].set_Value(Type.Missing, HeaderColumna2);
                                hoja_trabajo.Range["M" + i.ToString()].set_Value(Type.Missing, HeaderColumna3);
                            }
                            else
                            {
                                if (numColumnas == 2)
                                {
                                    // Inside this branch exactly two headers are non-blank.
                                    // Checking header 1, and then header 2, is enough to know
                                    // which pair it is. A null second header would throw at Trim here,
                                    // although the count above tolerates null.
                                    if (HeaderColumna1 != null && HeaderColumna1.Trim().Length > 0)
                                    {
                                        if (HeaderColumna2.Trim().Length > 0)
                                        {
                                            hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, HeaderColumna1);
                                            hoja_trabajo.Range["L" + i.ToString()].set_Value(Type.Missing, HeaderColumna2);
                                        }
                                        else
                                        {
                                            hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, HeaderColumna1);
                                            hoja_trabajo.Range["L" + i.ToString()].set_Value(Type.Missing, HeaderColumna3);
                                        }
                                    }
                                    else
                                    {
                                        hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, HeaderColumna2);
                                        hoja_trabajo.Range["L" + i.ToString()].set_Value(Type.Missing, HeaderColumna3);
                                    }
                                }
                                else
                                {
                                    // With one non-blank header, the first non-blank of 1, 2 and 3
                                    // goes to K.
                                    if (numColumnas == 1)
                                    {
                                        if (HeaderColumna1.Trim().Length > 0)
                                        {
                                            hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, HeaderColumna1);
                                        }
                                        else
                                        {
                                            if (HeaderColumna2.Trim().Length > 0)
                                            {
                                                hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, HeaderColumna2);
                                            }
                                            else
                                            {
                                                if (HeaderColumna3.Trim().Length > 0)
                                                {
                                                    hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, HeaderColumna3);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Header font, alignment and borders below only reach columns K to M
                            // that actually carry a title.
                            if (numColumnas == 3)
                            {
                                hoja_trabajo.Range["K" + i.ToString()].Font.Size = 10;
                                hoja_trabajo.Range["L" + i.ToString()].Font.Size = 10;
                                hoja_trabajo.Range["M" + i.ToString()].Font.Size = 10;
                            }
                            if (numColumnas == 2)
                            {
                                hoja_trabajo.Range["K" + i.ToString()].Font.Size = 10;
                                hoja_trabajo.Range["L" + i.ToString()].Font.Size = 10;
                            }
                            if (numColumnas == 1)
                            {
                                hoja_trabajo.Range["K" + i.ToString()].Font.Size = 10;
                            }



                            hoja_trabajo.Range["A" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            hoja_trabajo.Range["A" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            hoja_trabajo.Range["B" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            hoja_trabajo.Range["B" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            hoja_trabajo.Range["C" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            hoja_trabajo.Range["C" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            hoja_trabajo.Range["D" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            hoja_trabajo.Range["D" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            hoja_trabajo.Range["E" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            hoja_trabajo.Range["E" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            hoja_trabajo.Range["F" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            hoja_trabajo.Range["F" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            hoja_trabajo.Range["G" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            hoja_trabajo.Range["G" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            hoja_trabajo.Range["H" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            hoja_trabajo.Range["H" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            hoja_trabajo.Range["I" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            hoja_trabajo.Range["I" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            hoja_trabajo.Range["J" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            hoja_trabajo.Range["J" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            if (numColumnas == 3)
                            {
                                hoja_trabajo.Range["K" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja_trabajo.Range["K" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                hoja_trabajo.Range["L" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja_trabajo.Range["L" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                hoja_trabajo.Range["M" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja_trabajo.Range["M" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            }
                            if (numColumnas == 2)
                            {
                                hoja_trabajo.Range["K" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja_trabajo.Range["K" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                hoja_trabajo.Range["L" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja_trabajo.Range["L" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            }
                            if (numColumnas == 1)
                            {
                                hoja_trabajo.Range["K" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja_trabajo.Range["K" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            }

                            // The gray fill spans A to J plus one column for each extra header: 0
                            // headers fill A:J and 3 fill A:M.
                            if (numColumnas == 3)
                            {
                                hoja_trabajo.Range["A" + i.ToString() + ":M" + i.ToString()].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                            }
                            else
                            {
                                if (numColumnas == 2)
                                {
                                    hoja_trabajo.Range["A" + i.ToString() + ":L" + i.ToString()].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                                }
                                else
                                {
                                    if (numColumnas == 1)
                                    {
                                        hoja_trabajo.Range["A" + i.ToString() + ":K" + i.ToString()].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                                    }
                                    else
                                    {
                                        if (numColumnas == 0)
                                        {
                                            hoja_trabajo.Range["A" + i.ToString() + ":J" + i.ToString()].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                                        }
                                    }
                                }
                            }



                            // Each header cell gets its own thin box, so the header row shows a
                            // grid, not just one outline around the row.
                            hoja_trabajo.Range["A" + i.ToString()].BorderAround(
                                                          Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                            hoja_trabajo.Range["B" + i.ToString()].BorderAround(
                                                          Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                            hoja_trabajo.Range["C" + i.ToString()].BorderAround(
                                                         Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                            hoja_trabajo.Range["D" + i.ToString()].BorderAround(
                                                          Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                            hoja_trabajo.Range["E" + i.ToString()].BorderAround(
                                                         Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                            hoja_trabajo.Range["F" + i.ToString()].BorderAround(
                                                          Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                            hoja_trabajo.Range["G" + i.ToString()].BorderAround(
                                                          Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                            hoja_trabajo.Range["H" + i.ToString()].BorderAround(
                                                         Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                            hoja_trabajo.Range["I" + i.ToString()].BorderAround(
                                                         Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                            hoja_trabajo.Range["J" + i.ToString()].BorderAround(
                                                         Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                            if (numColumnas == 3)
                            {
                                hoja_trabajo.Range["K" + i.ToString()].BorderAround(
                                                             Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja_trabajo.Range["L" + i.ToString()].BorderAround(
                                                             Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja_trabajo.Range["M" + i.ToString()].BorderAround(
                                                             Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                            }
                            if (numColumnas == 2)
                            {
                                hoja_trabajo.Range["K" + i.ToString()].BorderAround(
                                                             Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja_trabajo.Range["L" + i.ToString()].BorderAround(
                                                             Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                            }
                            if (numColumnas == 1)
                            {
                                hoja_trabajo.Range["K" + i.ToString()].BorderAround(
                                                             Excel.XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                            }
                            // Data rows start directly under the header.
                            i++;




                            // Remembers the first data row. The number formats and the SUM
                            // formulas below start from it.
                            int nTemp = i;
                            // Every folio row is checked against each printed currency, and only
                            // rows with a matching currency code are written to this table.
                            foreach (DataRow dr in dtFolios.Rows)
                            {
                                // esto es para que no meta notas de 0 pesos
                                if (Convert.ToInt16(drMoneda["ccodigomoneda"]) == Convert.ToInt16(dr["Moneda"]))
                                {
                                    // Currency code 1 uses the class-level importeMin and all
                                    // other codes use importeMinExt. Only type 4 rows with a
                                    // pending amount at or below that limit are skipped. With a
                                    // limit of 1, a pending of 0.50 is left out and takes no sheet
                                    // row.
                                    if (Convert.ToInt16(drMoneda["ccodigomoneda"]) == 1)
                                    {
                                        if (Convert.ToInt32(dr["Id_Doc2"]) == 4 && Convert.ToDouble(dr["Pendiente"]) <= importeMin)
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToInt32(dr["Id_Doc2"]) == 4 && Convert.ToDouble(dr["Pendiente"]) <= importeMinExt)
                                        {
                                            continue;
                                        }
                                    }
                                    // The stored date text is converted with the current culture's
                                    // rules and written as a DateTime, so Excel holds a real date
                                    // value rather than text.
                                    fechaExcel = Convert.ToDateTime(dr[0]);
                                    hoja_trabajo.Range["A" + i.ToString()].set_Value(Type.Missing, fechaExcel);
                                    hoja_trabajo.Range["A" + i.ToString()].Font.Size = 10;

                                    fechaExcel = Convert.ToDateTime(dr[1]);
                                    hoja_trabajo.Range["B" + i.ToString()].set_Value(Type.Missing, fechaExcel);
                                    hoja_trabajo.Range["B" + i.ToString()].Font.Size = 10;

                                    // Column C gets folio-row index 2, the
                                    // FuncionesGlobales.dLimiteCredito value stored for the
                                    // document. The currency format below also covers this column.
                                    hoja_trabajo.Range["C" + i.ToString()].set_Value(Type.Missing, dr[2]);
                                    hoja_trabajo.Range["C" + i.ToString()].Font.Size = 10;

                                    // Concept code and name are joined as "code - name" into one
                                    // cell.
                                    hoja_trabajo.Range["D" + i.ToString()].set_Value(Type.Missing, dr["codconcepto"] + " - " + dr["concepto"]);
                                    hoja_trabajo.Range["D" + i.ToString()].Font.Size = 10;

                                    // E, F and G take folio-row indexes 3, 4 and 5: serie, folio
                                    // and days.
                                    hoja_trabajo.Range["E" + i.ToString()].set_Value(Type.Missing, dr[3]);
                                    hoja_trabajo.Range["E" + i.ToString()].Font.Size = 10;

                                    hoja_trabajo.Range["F" + i.ToString()].set_Value(Type.Missing, dr[4]);
                                    hoja_trabajo.Range["F" + i.ToString()].Font.Size = 10;

                                    hoja_trabajo.Range["G" + i.ToString()].set_Value(Type.Missing, dr[5]);
                                    hoja_trabajo.Range["G" + i.ToString()].Font.Size = 10;

                                    // Total and pending are read by column name and, for notes,
                                    // carry whatever sign the selection step gave them.
                                    Cargos = Convert.ToDouble(dr["total"]);
                                    Abonos = Convert.ToDouble(dr["Pendiente"]);
                                    hoja_trabajo.Range["I" + i.ToString()].set_Value(Type.Missing, Cargos - Abonos); // total - pendiente
                                    hoja_trabajo.Range["I" + i.ToString()].Font.Size = 10;

                                    if (Convert.ToDecimal(dr[13]) == 5 || Convert.ToDecimal(dr[13]) == 7) // si es nota se le ponen en positivos
                                    {
                                        Cargos = Cargos * -1;
                                        Abonos = Abonos * -1;
                                        hoja_trabajo.Range["H" + i.ToString()].Font.Color = Color.Red; // son notas de crédito
                                        hoja_trabajo.Range["J" + i.ToString()].Font.Color = Color.Red; // son notas de crédito

                                    }
                                    // H gets the total and J the pending, both after any flip for
                                    // notes.
                                    hoja_trabajo.Range["H" + i.ToString()].set_Value(Type.Missing, Cargos);
                                    hoja_trabajo.Range["H" + i.ToString()].Font.Size = 10;

                                    hoja_trabajo.Range["J" + i.ToString()].set_Value(Type.Missing, Abonos);
                                    hoja_trabajo.Range["J" + i.ToString()].Font.Size = 10;

                                    if (numColumnas == 1)
                                    {
                                        hoja_trabajo.Range["K" + i.ToString()].Font.Size = 10;
                                        hoja_trabajo.Range["L" + i.ToString()].Font.Size = 10;
                                        hoja_trabajo.Range["M" + i.ToString()].Font.Size = 10;
                                    }
                                    if (numColumnas == 2)
                                    {
                                        hoja_trabajo.Range["K" + i.ToString()].Font.Size = 10;
                                        hoja_trabajo.Range["L" + i.ToString()].Font.Size = 10;
                                    }
                                    if (numColumnas == 3)
                                    {
                                        hoja_trabajo.Range["K" + i.ToString()].Font.Size = 10;
                                    }

                                    // The optional values are folio-row indexes 9 (hour), 10
                                    // (system name) and 11 (second comment). They are paired with
                                    // the headers by the same rules as the header row, so each
                                    // value lands under its own header. Adding " " makes every
                                    // value a string.
                                    if (numColumnas == 3)
                                    {
                                        hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, dr[9] + " ");
                                        hoja_trabajo.Range["L" + i.ToString()].set_Value(Type.Missing, dr[10] + " ");
                                        hoja_trabajo.Range["M" + i.ToString()].set_Value(Type.Missing, dr[11] + " ");
                                    }
                                    else
                                    {
                                        if (numColumnas == 2)
                                        {
                                            if (HeaderColumna1 != null && HeaderColumna1.Trim().Length > 0)
                                            {
                                                if (HeaderColumna2.Trim().Length > 0)
                                                {
                                                    hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, dr[9] + " ");
                                                    hoja_trabajo.Range["L" + i.ToString()].set_Value(Type.Missing, dr[10] + " ");
                                                }
                                                else
                                                {
                                                    hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, dr[9] + " ");
                                                    hoja_trabajo.Range["L" + i.ToString()].set_Value(Type.Missing, dr[11] + " ");
                                                }
                                            }
                                            else
                                            {
                                                hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, dr[10] + " ");
                                                hoja_trabajo.Range["L" + i.ToString()].set_Value(Type.Missing, dr[11] + " ");

                                            }
                                        }
                                        else
                                        {
                                            if (numColumnas == 1)
                                            {
                                                if (HeaderColumna1.Trim().Length > 0)
                                                {
                                                    hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, dr[9] + " ");
                                                }
                                                else
                                                {
                                                    if (HeaderColumna2.Trim().Length > 0)
                                                    {
                                                        hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, dr[10] + " ");
                                                    }
                                                    else
                                                    {
                                                        if (HeaderColumna3.Trim().Length > 0)
                                                        {
                                                            hoja_trabajo.Range["K" + i.ToString()].set_Value(Type.Missing, dr[11] + " ");
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }


                                    // Dates and identifiers are centered, amounts in G to J are
                                    // right-aligned, and the optional text columns are
                                    // left-aligned.
                                    hoja_trabajo.Range["A" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja_trabajo.Range["A" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    hoja_trabajo.Range["B" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja_trabajo.Range["B" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    hoja_trabajo.Range["C" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja_trabajo.Range["C" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    hoja_trabajo.Range["D" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja_trabajo.Range["D" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    hoja_trabajo.Range["E" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja_trabajo.Range["E" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    hoja_trabajo.Range["F" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja_trabajo.Range["F" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    hoja_trabajo.Range["G" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                    hoja_trabajo.Range["G" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    hoja_trabajo.Range["H" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                    hoja_trabajo.Range["H" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    hoja_trabajo.Range["I" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                    hoja_trabajo.Range["I" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    hoja_trabajo.Range["J" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                    hoja_trabajo.Range["J" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    if (numColumnas == 3)
                                    {
                                        hoja_trabajo.Range["K" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                                        hoja_trabajo.Range["K" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                        hoja_trabajo.Range["L" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                                        hoja_trabajo.Range["L" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                        hoja_trabajo.Range["M" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                                        hoja_trabajo.Range["M" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    }
                                    if (numColumnas == 2)
                                    {
                                        hoja_trabajo.Range["K" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                                        hoja_trabajo.Range["K" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                        hoja_trabajo.Range["L" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                                        hoja_trabajo.Range["L" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    }
                                    if (numColumnas == 1)
                                    {
                                        hoja_trabajo.Range["K" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                                        hoja_trabajo.Range["K" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    }
                                    // The cursor only advances for rows actually written, so
                                    // skipped type 4 rows leave no gaps.
                                    i++;
                                }
                            }
                            // Leaves one blank row between the last data row and the totals row. i
                            // now points at the totals row, which the gap logic above relies on.
                            i++;

                            // Formats run from the first data row through the totals row, so the
                            // sums show the same currency format.
                            hoja_trabajo.Range["C" + nTemp.ToString() + ":C" + i.ToString()].NumberFormat = "$ #,##0.00";
                            hoja_trabajo.Range["H" + nTemp.ToString() + ":H" + i.ToString()].NumberFormat = "$ #,##0.00";
                            hoja_trabajo.Range["I" + nTemp.ToString() + ":I" + i.ToString()].NumberFormat = "$ #,##0.00";
                            hoja_trabajo.Range["J" + nTemp.ToString() + ":J" + i.ToString()].NumberFormat = "$ #,##0.00";

                            // The totals row starts with the currency name in F, uppercased and
                            // trimmed, in bold at size 12.
                            hoja_trabajo.Range["F" + i.ToString()].set_Value(Type.Missing, drMoneda["cnombremoneda"].ToString().ToUpper().Trim());
                            hoja_trabajo.Range["F" + i.ToString()].Font.Size = 12;
                            hoja_trabajo.Range["F" + i.ToString()].Font.Bold = true;

                            hoja_trabajo.Range["G" + i.ToString()].set_Value(Type.Missing, "TOTAL $ ");
                            // Sums run from nTemp to the row above the totals. With nTemp 26 and
                            // two data rows (26, 27), i ends at 29 and H29 is =Sum(H26:H28), where
                            // the blank row 28 adds nothing. With no rows written, the sum covers
                            // one blank row and gives 0.
                            hoja_trabajo.Range["H" + i.ToString()].Formula = "=Sum(H" + nTemp.ToString() + ":H" + (i - 1).ToString() + ")";
                            hoja_trabajo.Range["I" + i.ToString()].Formula = "=Sum(I" + nTemp.ToString() + ":I" + (i - 1).ToString() + ")";
                            hoja_trabajo.Range["J" + i.ToString()].Formula = "=Sum(J" + nTemp.ToString() + ":J" + (i - 1).ToString() + ")";
                            hoja_trabajo.Range["H" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            hoja_trabajo.Range["H" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            hoja_trabajo.Range["I" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            hoja_trabajo.Range["I" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            hoja_trabajo.Range["J" + i.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            hoja_trabajo.Range["J" + i.ToString()].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            // Highlights F to J of the totals row: the currency name, the "TOTAL
                            // $" label and the three sums.
                            hoja_trabajo.Range["F" + i.ToString() + ":J" + i.ToString()].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                        }
                    }
                }
            }
            // The workbook is left open and visible for the user, and this method neither saves it
            // nor closes Excel.
            aplicacion.Visible = true;
        }
    }
}
