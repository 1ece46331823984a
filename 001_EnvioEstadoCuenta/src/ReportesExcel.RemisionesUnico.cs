/*
 * Builds one Excel account-statement sheet for a set of clients from document rows already loaded
 * into DataTables, plus one related-document query per kept document. For each client row, it
 * selects that client's documents and keeps the open ones that pass the chosen overdue or due-date
 * test. It copies those into a per-client table of strings and flags in dtMonedas each currency
 * they use. When anything was kept, it appends a client block to the first sheet: heading rows 1
 * to 6, client details, then one section per flagged currency with its document rows and totals,
 * and for currencies other than 1 extra TC and value rows. The row counter i carries the write
 * position from one block to the next, so blocks depend on being drawn in order, and document
 * values also pass through fields reached via FuncionesGlobales, which every document overwrites.
 */
using System;
using System.Data;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace EnvioEstadoCuenta
{
    partial class ReportesExcel
    {
        /// <summary>
        /// Writes one Excel statement per client in dtclientes, all stacked on the first sheet of a
        /// single workbook. Each client's block is split into one section per currency that has
        /// qualifying documents. Documents are kept when they are not cancelled and still have a
        /// pending balance, and then only if they pass either the days-overdue filter (when
        /// diasAtrasoBool is set) or the due-date range filter.
        /// </summary>
        public static void GenerarRemisionesUnico(string empresa, DateTime fechaInicio, DateTime fechaFinal, double dAtraso,
            string formatofecha, DataTable dtDocumentos, string formOrigen, bool diasAtrasoBool, DataTable dtclientes, DataTable dtMonedas, 
            bool doctosVigentes)
        {
            // The helper objects and the connection are made once for the whole run and shared by
            // every client. The connection goes to DatosCliente for each document and to the
            // related-document query for each kept one.
            clsFuncionesConexionSQL objFnConexion = new clsFuncionesConexionSQL();
            clsFunciones objFunciones = new clsFunciones();
            System.Data.SqlClient.SqlConnection sqlConexion = objFnConexion.doConexionSQLBDComercial(empresa);

            // Stays true until the first client with qualifying documents creates the workbook.
            // Clients with no qualifying documents never touch Excel.
            bool primerMoneda = true;

            int lExtra = 0;
            int lNumeroHoja = 0;
            
            // The Excel instance starts before any client is examined, so it exists even when no
            // client has kept documents. In that case no workbook is ever added, and the final
            // step only shows an Excel window with nothing open. Creating it through interop needs
            // Excel installed on the machine running this code.
            Excel.Application xlApp = new Excel.Application();
            // Both stay null until the first client with kept documents. After that, every client
            // reuses this workbook and fetches its first sheet again.
            Excel.Workbook xlWorkbook = null;
            Excel.Worksheet xlWorksheet = null;
            /*Obtener los documentos de cada cliente*/
            foreach (DataRow row in dtclientes.Rows)
            {
                // TextoIncluido marks which currencies this client uses. It is cleared for every
                // client so a currency found for an earlier client does not open an empty section
                // for this one.
                foreach (DataRow rowMoneda in dtMonedas.Rows)
                    rowMoneda["TextoIncluido"] = "";

                // Rows are added to this table by position, not by column name, and every later
                // read uses numeric indexes. The order of values in the Rows.Add call is the real
                // layout of this table.
                DataTable dtConcat = new DataTable();
                // Columns added without a type are string columns. Every value stored later,
                // including the double pending amount, is therefore held as text and is parsed
                // back with Convert calls when the rows are drawn.
                dtConcat.Columns.Add("FechaMoneda");
                dtConcat.Columns.Add("TD");
                dtConcat.Columns.Add("Documento");
                dtConcat.Columns.Add("Pendiente");
                dtConcat.Columns.Add("Total");
                dtConcat.Columns.Add("IdMoneda");
                dtConcat.Columns.Add("Fecha");
                dtConcat.Columns.Add("IdDocumento");
                dtConcat.Columns.Add("Pagos");
                dtConcat.Columns.Add("TextoExtra");
                dtConcat.Columns.Add("CodigoCte");
                dtConcat.Columns.Add("ConceptoDesc");
                dtConcat.Columns.Add("ConceptoCode");
                dtConcat.Columns.Add("FechaEmision");

                // Picks this client's documents by matching column lIdCteProv against the first
                // column of the client row. The id is concatenated straight into the filter
                // expression.
                DataRow[] rowsDocumentos = dtDocumentos.Select("lIdCteProv = " + row[0].ToString());
                
                DataTable dtOrdenesServicioCliente = new DataTable();
                dtOrdenesServicioCliente.Columns.Add("lIdDocumento02");

                FuncionesGlobales.lError2 = 0;
                string sDescripcionCompleta = "";
                bool lBoolFacturaActualVigente = false;
                int lDias = 0;
                if (dtDocumentos != null)
                {
                    string sHeaderColumna1 = "";
                    string sHeaderColumna2 = "";
                    string sHeaderColumna3 = "";
                    // lDias is the index into rowsDocumentos, not a day count.
                    for (lDias = 0; lDias < rowsDocumentos.Length; lDias++)
                    {
                        // Cleared for every document, so one document's keep decision cannot carry
                        // into the next. Only the three filter branches below set it to true.
                        lBoolFacturaActualVigente = false;
                        // ItemArray positions follow the column order of dtDocumentos. Position 13
                        // is read here as the due date and again later as the emission date, so
                        // both dates come from the same column.
                        FuncionesGlobales.lIdCteProv = Convert.ToInt32(rowsDocumentos[lDias].ItemArray[0]);
                        FuncionesGlobales.dPendiente = Convert.ToDouble(rowsDocumentos[lDias].ItemArray[2]);
                        FuncionesGlobales.iCancelado = Convert.ToInt32(rowsDocumentos[lDias].ItemArray[3]);
                        FuncionesGlobales.sFechaVencimiento = rowsDocumentos[lDias].ItemArray[13].ToString();
                        // The name is read before the cancelled and balance checks. After the loop
                        // it therefore holds the name from the client's last row in
                        // rowsDocumentos, whether or not that document was kept.
                        FuncionesGlobales.sNombreCteProv = rowsDocumentos[lDias].ItemArray[5].ToString();
                        FuncionesGlobales.lIdDocumento01 = Convert.ToInt32(rowsDocumentos[lDias].ItemArray[6]);
                        FuncionesGlobales.lIdDocumento02 = Convert.ToInt32(rowsDocumentos[lDias].ItemArray[1]);
                        FuncionesGlobales.dTotal = Convert.ToDouble(rowsDocumentos[lDias].ItemArray[8]);
                        // Also read before any filter, so the alias shown later comes from the
                        // client's last document row, kept or dropped. A DBNull there becomes an
                        // empty string, which hides the alias cells.
                        FuncionesGlobales.cTextoExtra = rowsDocumentos[lDias].ItemArray[19].ToString();
                        // Called for every document, including cancelled or fully paid ones that
                        // the next test drops. Each call gets the client id of that row and the
                        // shared connection.
                        DatosCliente(FuncionesGlobales.lIdCteProv, sqlConexion);
                        // Nombre is overwritten on every document the same way, so it also ends on
                        // the client's last row.
                        Nombre = FuncionesGlobales.sNombreCteProv;

                        // Only documents that are not cancelled and still have a positive pending
                        // amount are considered. Paid or cancelled documents are dropped before
                        // any date filter runs.
                        if (FuncionesGlobales.iCancelado == 0 & FuncionesGlobales.dPendiente > 0)
                        {
                            // Convert.ToDateTime parses the due-date text with the current
                            // culture. Text that does not parse throws a FormatException and stops
                            // the run before the Excel instance is made visible.
                            var lFechaVence = Convert.ToDateTime(FuncionesGlobales.sFechaVencimiento);
                            // Days-overdue mode with a threshold. A document is kept when it is at
                            // least dAtraso days past due, or when it is not yet due and
                            // doctosVigentes is set. Document types 5 and 7 are always kept.
                            if (diasAtrasoBool && dAtraso > 0)
                            {
                                // The current time is taken again for each document in local time,
                                // and it is compared with the parsed due date including its time
                                // of day.
                                var lFechaActual = DateTime.Now;
                                // TimeSpan.Days truncates toward zero. For example, 2.9 days past
                                // due counts as 2, and 0.5 days before due counts as 0, which is
                                // not negative.
                                var lDiasAtraso = lFechaActual - lFechaVence;
                                var lDiferenciaDias = lDiasAtraso.Days;
                                // Worked example with dAtraso 30: a document 45 days past due
                                // gives 45 and is kept. One 10 days past due fails the first test,
                                // fails the second because 10 is above 0, and is dropped even with
                                // doctosVigentes. One not yet due gives 0 or less and is kept only
                                // with doctosVigentes. Documents 1 to 29 days late therefore never
                                // appear in this mode unless they are type 5 or 7.
                                if (lDiferenciaDias >= dAtraso || (lDiferenciaDias <= 0 && doctosVigentes) || FuncionesGlobales.lIdDocumento02 == 5 || FuncionesGlobales.lIdDocumento02 == 7)
                                {
                                    if (lDiferenciaDias < 0)
                                        lDiferenciaDias = 0;
                                    // Types 5 and 7 have their total and pending stored negated so
                                    // they reduce the balance. They are kept regardless of how
                                    // many days are overdue.
                                    if (FuncionesGlobales.lIdDocumento02 == 5 || FuncionesGlobales.lIdDocumento02 == 7) //Notas de creditos
                                    {
                                        lDiferenciaDias = 0;
                                        // Example: a stored total of 500 becomes -500 here, while
                                        // a stored -500 would become 500. Both amounts are read
                                        // again from the source row, so the result does not depend
                                        // on what the fields already held.
                                        FuncionesGlobales.dTotal = -Convert.ToDouble(rowsDocumentos[lDias].ItemArray[8]);
                                        FuncionesGlobales.dPendiente = -Convert.ToDouble(rowsDocumentos[lDias].ItemArray[2]);
                                    }
                                    lBoolFacturaActualVigente = true;
                                }
                            }else{
                                // With a threshold of zero in days-overdue mode, every open
                                // document is kept. Types 5 and 7 are stored negated, and type 5
                                // also has its days forced to 0.
                                if (diasAtrasoBool && dAtraso == 0)
                                {
                                    var lFechaActual = DateTime.Now;
                                    var lDiasAtraso = lFechaActual - lFechaVence;
                                    var lDiferenciaDias = lDiasAtraso.Days;
                                    if (lDiferenciaDias < 0)
                                    {
                                        lDiferenciaDias = 0;
                                    }
                                    if (FuncionesGlobales.lIdDocumento02 == 5 || FuncionesGlobales.lIdDocumento02 == 7)
                                    {
                                        if (FuncionesGlobales.lIdDocumento02 == 5) lDiferenciaDias = 0;
                                        FuncionesGlobales.dTotal = -Convert.ToDouble(rowsDocumentos[lDias].ItemArray[8]);
                                        FuncionesGlobales.dPendiente = -Convert.ToDouble(rowsDocumentos[lDias].ItemArray[2]);
                                    }
                                    // In this branch every open document is kept whatever its due
                                    // date, and doctosVigentes plays no part.
                                    lBoolFacturaActualVigente = true;
                                }
                                else
                                {
                                    // Date-range mode. A document is kept when its due date falls
                                    // inclusively between fechaInicio and fechaFinal, or, with
                                    // doctosVigentes, when its due date is today or earlier. Both
                                    // comparisons include the time part of the due date except the
                                    // one against DateTime.Now.Date.
                                    if ((Convert.ToDateTime(fechaInicio) <= Convert.ToDateTime(lFechaVence) && Convert.ToDateTime(fechaFinal) >= Convert.ToDateTime(lFechaVence)) || (Convert.ToDateTime(lFechaVence) <= DateTime.Now.Date && doctosVigentes))
                                    {
                                        lBoolFacturaActualVigente = true;
                                    }
                                }
                            }

                            
                            // Only kept documents reach this block, so sCodigoCte, set first here,
                            // ends the loop holding the code of the client's last kept document,
                            // and that is the code the block prints. Positions read here: 11 code,
                            // 7 folio, 9 currency id, 10 product total, 12 series, 14 to 16 extra
                            // values, 17 concept name and 18 concept code. dTotal and dPendiente
                            // are not read again, so the values negated above for types 5 and 7
                            // carry into the stored row.
                            if (lBoolFacturaActualVigente == true)
                            {
                                /*Extraer Información de las facturas*/
                                FuncionesGlobales.sCodigoCte = rowsDocumentos[lDias].ItemArray[11].ToString();
                                FuncionesGlobales.lIdDocumento01 = Convert.ToInt32(rowsDocumentos[lDias].ItemArray[6]);
                                FuncionesGlobales.lFolio = Convert.ToInt32(rowsDocumentos[lDias].ItemArray[7]);
                                FuncionesGlobales.lIdTipoMoneda = Convert.ToInt32(rowsDocumentos[lDias].ItemArray[9]);
                                FuncionesGlobales.dTotalProductos = Convert.ToDouble(rowsDocumentos[lDias].ItemArray[10]);
                                FuncionesGlobales.lIdDocumento02 = Convert.ToInt32(rowsDocumentos[lDias].ItemArray[1]);
                                FuncionesGlobales.sSerie = rowsDocumentos[lDias].ItemArray[12].ToString();
                                FuncionesGlobales.sFechaEmision = rowsDocumentos[lDias].ItemArray[13].ToString();
                                // These per-document values always go into positions 8 to 10. Only
                                // the HeaderColumna1 to HeaderColumna3 fields decide later which
                                // of the three are shown.
                                var lHeaderColumna1 = rowsDocumentos[lDias].ItemArray[14].ToString();
                                var lHeaderColumna2 = rowsDocumentos[lDias].ItemArray[15].ToString();
                                var lHeaderColumna3 = rowsDocumentos[lDias].ItemArray[16].ToString();
                                FuncionesGlobales.sConceptoNombre = rowsDocumentos[lDias].ItemArray[17].ToString();
                                FuncionesGlobales.sConceptoCodigo = rowsDocumentos[lDias].ItemArray[18].ToString();
                                
                                /*Obtener el nombre de la moneda*/
                                if (dtMonedas != null)
                                {
                                    // Every currency row whose idTipoMoneda equals the document's
                                    // currency is flagged, so duplicate ids in dtMonedas each get
                                    // a section. A document whose currency id has no row in
                                    // dtMonedas is still stored, but no section ever draws it. If
                                    // all of a client's kept documents are like that, the client
                                    // block is drawn with no currency sections.
                                    foreach (DataRow rowMoneda in dtMonedas.Rows)
                                    {
                                        // Flags each currency used by a kept document. The literal
                                        // "DOLARES" is the marker tested later when sections are
                                        // drawn, and it is also the label printed on the non-peso
                                        // total row.
                                        if (FuncionesGlobales.lIdTipoMoneda == Convert.ToInt32(rowMoneda["idTipoMoneda"]))
                                        {
                                            rowMoneda["TextoIncluido"] = "DOLARES";
                                        }
                                    }
                                }

                                /*Convertir fecha de emisión al formato indicado*/
                                string sFechaEmisionFormato = Convert.ToDateTime(FuncionesGlobales.sFechaEmision).ToString(formatofecha);

                                string sOrdenesCompra = "";
                                // A product total below -1 labels the row "Descuento" and skips
                                // the related-document lookup.
                                if (FuncionesGlobales.dTotalProductos < -1)
                                    sOrdenesCompra = "Descuento";
                                else
                                {
                                    // Collects the related documents for idDocumento01 as a
                                    // comma-separated list with trailing blanks trimmed. A null
                                    // result gives "S/C"; an empty table gives an empty string.
                                    DataTable dtOrdenesCompra = objFunciones.getSelectQueryBusquedaGrid("ModeloSAE06cat", "cwTdoc_DocumentoRelaciones", "idDocumento01=" + FuncionesGlobales.lIdDocumento01.ToString(), sqlConexion, "");
                                    if (dtOrdenesCompra != null)
                                    {
                                        // Example: result rows "A1  " and "B7" give "A1, B7". The
                                        // separator goes before every item after the first, so the
                                        // text never ends with a comma, and TrimEnd leaves any
                                        // leading spaces in place.
                                        for (int i = 0; i < dtOrdenesCompra.Rows.Count; i++)
                                        {
                                            if (i > 0)
                                                sOrdenesCompra = sOrdenesCompra + ", ";
                                            
                                            sOrdenesCompra = sOrdenesCompra + dtOrdenesCompra.Rows[i][0].ToString().TrimEnd();
                                        }
                                    }else
                                        sOrdenesCompra = "S/C";

                                }

                                // Positions in this row are 0 type, 1 series, 2 folio, 3
                                // related-document text, 4 total, 5 currency id, 6 due date, 7
                                // pending, 8 to 10 extra header values, 11 concept name, 12
                                // concept code and 13 emission date. The drawing code reads these
                                // by index, so reordering this array changes the report.
                                dtConcat.Rows.Add(new object[]{ FuncionesGlobales.lIdDocumento02.ToString(), FuncionesGlobales.sSerie.ToString(), FuncionesGlobales.lFolio.ToString(), 
                                    sOrdenesCompra, FuncionesGlobales.dTotal.ToString(), FuncionesGlobales.lIdTipoMoneda.ToString(), lFechaVence.ToString(formatofecha),
                                        FuncionesGlobales.dPendiente,lHeaderColumna1, lHeaderColumna2, lHeaderColumna3, FuncionesGlobales.sConceptoNombre, FuncionesGlobales.sConceptoCodigo, sFechaEmisionFormato});
                            }
                        }

                        sDescripcionCompleta = "";
                    }
                }

                // Clients whose documents were all filtered out get no block on the sheet.
                if (dtConcat.Rows.Count > 0)
                {
                    /******** GENERAR EXCEL DE ESTADOS DE CUENTA**********/

                    if (primerMoneda)/*Nueva hoja*/
                    {
                        // Workbooks.Add with Type.Missing creates a workbook from Excel's default
                        // template. Only its first sheet is written, so any other sheets it starts
                        // with stay empty.
                        xlWorkbook = xlApp.Workbooks.Add(Type.Missing);
                        xlWorksheet = (Worksheet)xlWorkbook.Worksheets.get_Item(1);
                        
                        // Starting at row 9 leaves rows 7 and 8 blank between the six heading rows
                        // and the first client's block.
                        i = 9;
                        primerMoneda = false;
                    }else{
                        // Later clients fetch the first sheet again rather than keeping the
                        // earlier reference; it is the same sheet each time.
                        xlWorksheet = (Worksheet)xlWorkbook.Worksheets.get_Item(1);
                        // The gap of three rows leaves two blank rows between blocks. Example: a
                        // previous pesos section with its total in row 40 leaves i at 40, so this
                        // client's first line goes in row 43.
                        i = i + 3;
                    }

                    /*Landscape*/
                    xlWorksheet.PageSetup.Orientation = XlPageOrientation.xlLandscape;
                    /*Ancho columnas*/
                    xlWorksheet.Columns["A", Type.Missing].EntireColumn.ColumnWidth = 18;
                    xlWorksheet.Columns["B", Type.Missing].EntireColumn.ColumnWidth = 15;
                    xlWorksheet.Columns["C", Type.Missing].EntireColumn.ColumnWidth = 20;
                    xlWorksheet.Columns["D", Type.Missing].EntireColumn.ColumnWidth = 20;
                    xlWorksheet.Columns["E", Type.Missing].EntireColumn.ColumnWidth = 40;
                    xlWorksheet.Columns["F", Type.Missing].EntireColumn.ColumnWidth = 15;                    
                    /*Formato de celda*/
                    xlWorksheet.Range["A1", Type.Missing].set_Value(Type.Missing, encabezado1);
                    xlWorksheet.Range["A1", Type.Missing].Font.Size = 11;
                    xlWorksheet.Range["A1", Type.Missing].Font.Bold = true;
                    xlWorksheet.Range["A2", Type.Missing].set_Value(Type.Missing, encabezado2);
                    xlWorksheet.Range["A2", Type.Missing].Font.Size = 11;
                    xlWorksheet.Range["A2", Type.Missing].Font.Bold = true;
                    xlWorksheet.Range["A3", Type.Missing].set_Value(Type.Missing, encabezado3);
                    xlWorksheet.Range["A3", Type.Missing].Font.Size = 11;
                    xlWorksheet.Range["A3", Type.Missing].Font.Bold = true;
                    xlWorksheet.Range["A4", Type.Missing].set_Value(Type.Missing, encabezado4);
                    xlWorksheet.Range["A4", Type.Missing].Font.Size = 11;
                    xlWorksheet.Range["A4", Type.Missing].Font.Bold = true;
                    xlWorksheet.Range["A5", Type.Missing].set_Value(Type.Missing, encabezado5);
                    xlWorksheet.Range["A5", Type.Missing].Font.Size = 11;
                    xlWorksheet.Range["A5", Type.Missing].Font.Bold = true;
                    xlWorksheet.Range["A6", Type.Missing].set_Value(Type.Missing, encabezado6);
                    xlWorksheet.Range["A6", Type.Missing].Font.Size = 11;
                    xlWorksheet.Range["A6", Type.Missing].Font.Bold = true;
                    // The heading text sits only in column A. Left alignment lets long text run on
                    // into the empty cells to its right.
                    xlWorksheet.Range["A1", Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    xlWorksheet.Range["A1", Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                    xlWorksheet.Range["A2", Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    xlWorksheet.Range["A2", Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                    xlWorksheet.Range["A3", Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    xlWorksheet.Range["A3", Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                    xlWorksheet.Range["A4", Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    xlWorksheet.Range["A4", Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                    xlWorksheet.Range["A5", Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    xlWorksheet.Range["A5", Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                    xlWorksheet.Range["A6", Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    xlWorksheet.Range["A6", Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                    


                    // From here on, i is the next row to write and only ever grows. Every later
                    // section depends on its running value.
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].set_Value(Type.Missing, "ESTADO DE CUENTA AL: ");
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Size = 11;
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Bold = true;
                    // Example from row 9: the title label goes in row 9, the name row is 10 and
                    // the code row is 11.
                    i = i + 1;
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].set_Value(Type.Missing, "A NOMBRE DE:");
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Size = 11;
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Bold = true;
                    // The name and the code come from the last document processed for this client,
                    // because those values are held in shared fields that are overwritten on each
                    // document.
                    xlWorksheet.Range["B" + i.ToString(), Type.Missing].set_Value(Type.Missing, FuncionesGlobales.sNombreCteProv);
                    xlWorksheet.Range["B" + i.ToString(), Type.Missing].Font.Size = 11;
                    i = i + 1;
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].set_Value(Type.Missing, "CODIGO CLIENTE: ");
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Size = 11;
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Bold = true;
                    // Text format is set before writing so the client code keeps leading zeros and
                    // is not turned into a number.
                    xlWorksheet.Range["B" + i.ToString(), Type.Missing].NumberFormat = "@";
                    xlWorksheet.Range["B" + i.ToString(), Type.Missing].set_Value(Type.Missing, FuncionesGlobales.sCodigoCte);
                    xlWorksheet.Range["B" + i.ToString(), Type.Missing].Font.Size = 11;
                    // When cTextoExtra is empty, C and D of the code row are left untouched, so no
                    // alias label appears at all.
                    if (FuncionesGlobales.cTextoExtra != "")
                    {
                        xlWorksheet.Range["C" + i.ToString(), Type.Missing].set_Value(Type.Missing, "ALIAS CLIENTE: ");
                        xlWorksheet.Range["C" + i.ToString(), Type.Missing].Font.Size = 11;
                        xlWorksheet.Range["C" + i.ToString(), Type.Missing].Font.Bold = true;
                        xlWorksheet.Range["D" + i.ToString(), Type.Missing].NumberFormat = "@";
                        xlWorksheet.Range["D" + i.ToString(), Type.Missing].set_Value(Type.Missing, FuncionesGlobales.cTextoExtra);
                        xlWorksheet.Range["D" + i.ToString(), Type.Missing].Font.Size = 11;
                    }
                    i = i + 1;
                    // encabezado7 and encabezado8 go one per row below the client code, at size 11
                    // and not bold, unlike rows 1 to 6.
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].set_Value(Type.Missing, encabezado7);
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Size = 11;
                    i = i + 1;
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].set_Value(Type.Missing, encabezado8);
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Size = 11;
                    i = i + 1;
                    // With notes, the block advances two rows after the note; without notes, one
                    // blank row is used.
                    if (observaciones)
                    {
                        xlWorksheet.Range["A" + i.ToString(), Type.Missing].set_Value(Type.Missing, "Notas: ");
                        xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Size = 11;
                        xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Bold = true;
                        xlWorksheet.Range["B" + i.ToString(), Type.Missing].set_Value(Type.Missing, FuncionesGlobales.observacionesReportes);
                        xlWorksheet.Range["B" + i.ToString(), Type.Missing].Font.Size = 11;
                        i = i + 2;
                    }
                    else
                    {
                        xlWorksheet.Range["A" + i.ToString(), Type.Missing].set_Value(Type.Missing, "");
                        i = i + 1;
                    }
                    // The heading shows today's date, kept in a local so the fechaFinal read by the
                    // date-range check stays as passed for the following clients.
                    DateTime fechaImpresion = DateTime.Now;
                    // ToShortDateString follows the current culture, so this date may be laid out
                    // differently from the document dates written with formatofecha.
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].set_Value(Type.Missing, "SALDOS AL DIA " + fechaImpresion.ToShortDateString());
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Size = 11;
                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Bold = true;
                    // The step of two leaves one blank row between the balance heading and the
                    // first currency heading.
                    i = i + 2;

                    // The first currency section of a client starts directly below the heading;
                    // each following section starts three rows further down.
                    bool primeraMoneda = true;

                    foreach (DataRow rowMoneda in dtMonedas.Rows)
                    {
                        // Only currencies flagged while this client's documents were collected get
                        // a section, in the row order of dtMonedas.
                        if (rowMoneda["TextoIncluido"].ToString().Trim() == "DOLARES")
                        {
                            if (!primeraMoneda)
                                i = i + 3;

                            primeraMoneda = false;


                            // Below these labels, each document row puts the type label in A,
                            // concept in B, series and folio in C, total in D, pending in E,
                            // related-document text in F, emission date in G and due date in H. G
                            // and H get empty heading text.
                            xlWorksheet.Range["A" + i.ToString(), Type.Missing].set_Value(Type.Missing, "DOCUMENTOS:");
                            xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Size = 10;
                            xlWorksheet.Range["B" + i.ToString(), Type.Missing].set_Value(Type.Missing, "CON IMPORTE DE ");
                            xlWorksheet.Range["B" + i.ToString(), Type.Missing].Font.Size = 10;
                            xlWorksheet.Range["C" + i.ToString(), Type.Missing].set_Value(Type.Missing, "EN MONEDA NACIONAL PAGADOS (TIPO DE CAMBIO DE PAGOS)");
                            xlWorksheet.Range["C" + i.ToString(), Type.Missing].Font.Size = 10;
                            xlWorksheet.Range["D" + i.ToString(), Type.Missing].set_Value(Type.Missing, "IMPORTE DE PESOS DEL SALDO");
                            xlWorksheet.Range["D" + i.ToString(), Type.Missing].Font.Size = 10;
                            xlWorksheet.Range["E" + i.ToString(), Type.Missing].set_Value(Type.Missing, "IMPORTE A PAGAR");
                            xlWorksheet.Range["E" + i.ToString(), Type.Missing].Font.Size = 10;
                            xlWorksheet.Range["F" + i.ToString(), Type.Missing].set_Value(Type.Missing, "VENCE EL");
                            xlWorksheet.Range["F" + i.ToString(), Type.Missing].Font.Size = 10;
                            xlWorksheet.Range["G" + i.ToString(), Type.Missing].set_Value(Type.Missing, "");
                            xlWorksheet.Range["G" + i.ToString(), Type.Missing].Font.Size = 10;
                            xlWorksheet.Range["H" + i.ToString(), Type.Missing].set_Value(Type.Missing, "");
                            xlWorksheet.Range["H" + i.ToString(), Type.Missing].Font.Size = 10;
                            
                            // existenHeaders counts the HeaderColumna fields that are non-null and
                            // not blank after Trim. The same count decides the heading text, the
                            // gray fill width, the borders and which extra values each document
                            // row writes, so all of these have to change together.
                            int existenHeaders = 0;
                            if(HeaderColumna1 != null)
                            {
                                if(HeaderColumna1.Trim().Length > 0)
                                {
                                    existenHeaders = existenHeaders + 1;
                                }
                            }
                            if (HeaderColumna2 != null)
                            {
                                if (HeaderColumna2.Trim().Length > 0)
                                {
                                    existenHeaders = existenHeaders + 1;                                    
                                }
                            }
                            if (HeaderColumna3 != null)
                            {
                                if (HeaderColumna3.Trim().Length > 0)
                                {
                                    existenHeaders = existenHeaders + 1;                                    
                                }
                            }

                            // Present headers are packed to the left into I, J and K in the order
                            // 1, 2, 3. Example: header 1 blank with headers 2 and 3 set gives I =
                            // header 2 and J = header 3, and header 3 alone gives I = header 3.
                            if (existenHeaders == 3)
                            {
                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna1);
                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].Font.Size = 10;
                                xlWorksheet.Range["J" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna2);
                                xlWorksheet.Range["J" + i.ToString(), Type.Missing].Font.Size = 10;
                                xlWorksheet.Range["K" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna3);
                                xlWorksheet.Range["K" + i.ToString(), Type.Missing].Font.Size = 10;
                            }else
                            {
                                if (existenHeaders == 2)
                                {
                                    // With two headers the possible pairs are 1 and 2, 1 and 3, or
                                    // 2 and 3, and the nested tests pick them in that order.
                                    if (HeaderColumna1.Trim().Length > 0)
                                    {
                                        if (HeaderColumna2.Trim().Length > 0)
                                        {
                                            xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna1);
                                            xlWorksheet.Range["I" + i.ToString(), Type.Missing].Font.Size = 10;
                                            xlWorksheet.Range["J" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna2);
                                            xlWorksheet.Range["J" + i.ToString(), Type.Missing].Font.Size = 10;
                                        }
                                        else
                                        {
                                            xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna1);
                                            xlWorksheet.Range["I" + i.ToString(), Type.Missing].Font.Size = 10;
                                            xlWorksheet.Range["J" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna3);
                                            xlWorksheet.Range["J" + i.ToString(), Type.Missing].Font.Size = 10;
                                        }
                                    }
                                    else
                                    {
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna2);
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].Font.Size = 10;
                                        xlWorksheet.Range["J" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna3);
                                        xlWorksheet.Range["J" + i.ToString(), Type.Missing].Font.Size = 10;
                                    }
                                }
                                else
                                {
                                    // With one header, the first non-blank of headers 1, 2 and 3
                                    // goes to I.
                                    if (existenHeaders == 1)
                                    {
                                        if (HeaderColumna1.Trim().Length > 0)
                                        {
                                            xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna1);
                                            xlWorksheet.Range["I" + i.ToString(), Type.Missing].Font.Size = 10;
                                        }
                                        else
                                        {
                                            if (HeaderColumna2.Trim().Length > 0)
                                            {
                                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna2);
                                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].Font.Size = 10;
                                            }
                                            else
                                            {
                                                if (HeaderColumna3.Trim().Length > 0)
                                                {
                                                    xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, HeaderColumna3);
                                                    xlWorksheet.Range["I" + i.ToString(), Type.Missing].Font.Size = 10;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Centering covers A to H on the heading row whatever the count, and
                            // then I, J and K only as far as headers exist.
                            xlWorksheet.Range["A" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            xlWorksheet.Range["A" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            xlWorksheet.Range["B" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            xlWorksheet.Range["B" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            xlWorksheet.Range["C" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            xlWorksheet.Range["C" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            xlWorksheet.Range["D" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            xlWorksheet.Range["D" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            xlWorksheet.Range["E" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            xlWorksheet.Range["E" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            xlWorksheet.Range["F" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            xlWorksheet.Range["F" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            xlWorksheet.Range["G" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            xlWorksheet.Range["G" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            xlWorksheet.Range["H" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            xlWorksheet.Range["H" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;

                            if (existenHeaders == 3)
                            {
                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                xlWorksheet.Range["J" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                xlWorksheet.Range["J" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                xlWorksheet.Range["K" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                xlWorksheet.Range["K" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            }
                            if (existenHeaders == 2)
                            {
                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                xlWorksheet.Range["J" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                xlWorksheet.Range["J" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            }
                            if (existenHeaders == 1)
                            {
                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;                                
                            }


                            // The gray fill covers A through F, widened by one column for each
                            // optional header present, up to I.
                            if (existenHeaders == 3)
                            {
                                xlWorksheet.Range["A" + i.ToString() + ":I" + i.ToString(), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                            }
                            else
                            {
                                if (existenHeaders == 2)
                                {
                                    xlWorksheet.Range["A" + i.ToString() + ":H" + i.ToString(), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                                }
                                else
                                {
                                    if (existenHeaders == 1)
                                    {
                                        xlWorksheet.Range["A" + i.ToString() + ":G" + i.ToString(), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                                    }
                                    else
                                    {
                                        if (existenHeaders == 0)
                                        {
                                            xlWorksheet.Range["A" + i.ToString() + ":F" + i.ToString(), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                                        }
                                    }
                                }
                            }

                            xlWorksheet.Range["A" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                            xlWorksheet.Range["B" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                            xlWorksheet.Range["C" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                            xlWorksheet.Range["D" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                            xlWorksheet.Range["E" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                            xlWorksheet.Range["F" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                            xlWorksheet.Range["G" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                            xlWorksheet.Range["H" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);

                            if (existenHeaders == 3)
                            {
                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                                xlWorksheet.Range["J" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                                xlWorksheet.Range["K" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                            }
                            else
                            {
                                if (existenHeaders == 2)
                                {
                                    xlWorksheet.Range["I" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                                    xlWorksheet.Range["J" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                                }
                                else
                                {
                                    if (existenHeaders == 1)
                                    {
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                                    }
                                }
                            }


                            i = i + 1;
                            // filaTotalPesos is declared inside the currency loop, so it starts at
                            // 0 in every section.
                            int filaTotalPesos = 0;
                            int inicioDocumentos = i;
                            // inicioDocumentos and marcaInicioSumatoriaPagos both hold the first
                            // document row of this section and are used as the start of the SUM
                            // ranges.
                            int marcaInicioSumatoriaPagos = i;
                            // marcaI is only assigned in the branch for currencies other than 1,
                            // where it marks rows below the total.
                            int marcaI = 0;
                            // These three are declared outside the document loop but are assigned
                            // on every drawn row before they are used.
                            string tipoDocumento = "";
                            double pendiente = 0;
                            double importe = 0;
                            // dtConcat holds every kept document of the client in every currency,
                            // so the whole table is scanned once per section. Currency ids are
                            // compared after Convert.ToInt16, so the stored text must parse as a
                            // small integer.
                            foreach (DataRow rowFacturasCliente in dtConcat.Rows)
                            {
                                // Only documents whose currency id matches this section are drawn
                                // here.
                                if (Convert.ToInt16(rowFacturasCliente[5]) == Convert.ToInt16(rowMoneda["idTipoMoneda"]))
                                {
                                    // Charge notes (type 4) whose pending amount is at or below
                                    // the minimum are omitted. The minimum is importeMin for
                                    // currency 1 and importeMinExt for every other currency.
                                    if(Convert.ToInt16(rowFacturasCliente[5]) == 1)
                                    {
                                        // Example with importeMin at 100: a type 4 document with
                                        // 100 pending is skipped, and one with 100.01 is drawn.
                                        // Skipped rows do not move i, so they leave no gap. Type
                                        // 13, which also prints as N.CARGO, is not held to this
                                        // minimum.
                                        if (Convert.ToInt32(rowFacturasCliente[0])==4 && Convert.ToDouble(rowFacturasCliente[7]) <= importeMin)
                                            continue; //Excluir notas de cargo con importe menor al establecido
                                    }else
                                    {
                                        if (Convert.ToInt32(rowFacturasCliente[0]) == 4 && Convert.ToDouble(rowFacturasCliente[7]) <= importeMinExt)
                                            continue; //Excluir notas de cargo con importe menor al establecido
                                    }
                                    
                                    // Type 13 also prints as a charge note. Any unlisted type
                                    // prints as an invoice.
                                    int clase = Convert.ToInt16(rowFacturasCliente[0]);
                                    switch (clase)
                                    {
                                        case 3:
                                            tipoDocumento = "FACTURA";
                                            break;
                                        case 4:
                                            tipoDocumento = "N.CARGO";
                                            break;
                                        case 5:
                                            tipoDocumento = "N.CREDITO";
                                            break;
                                        case 7:
                                            tipoDocumento = "D.SISTEMA";
                                            break;
                                        case 13:
                                            tipoDocumento = "N.CARGO";
                                            break;
                                        default:
                                            tipoDocumento = "FACTURA";
                                            break;
                                    }
                                    // Only the label from the switch reaches column A; the numeric
                                    // type code is not written to the sheet.
                                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].set_Value(Type.Missing, tipoDocumento);
                                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].Font.Size = 10;
                                    // These two cells are read by column name. ConceptoCode and
                                    // ConceptoDesc are positions 12 and 11, which hold the concept
                                    // code and name, so B shows the code, a comma and a space,
                                    // then the name.
                                    xlWorksheet.Range["B" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente["ConceptoCode"].ToString() + ", " + rowFacturasCliente["ConceptoDesc"].ToString());
                                    xlWorksheet.Range["B" + i.ToString(), Type.Missing].Font.Size = 10;
                                    // Series and folio are joined with one space, so an empty
                                    // series leaves a leading space before the folio.
                                    xlWorksheet.Range["C" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[1].ToString() + " " + rowFacturasCliente[2].ToString());
                                    xlWorksheet.Range["C" + i.ToString(), Type.Missing].Font.Size = 10;
                                    importe = Convert.ToDouble(rowFacturasCliente[4]);
                                    pendiente = Convert.ToDouble(rowFacturasCliente[7]);
                                    // Types 5 and 7 come out negative and in red, whether they
                                    // were stored negated while being collected or with their
                                    // original sign.
                                    if (Convert.ToDecimal(rowFacturasCliente[0]) == 5 || Convert.ToDecimal(rowFacturasCliente[0]) == 7)                                    
                                    {
                                        importe = -Math.Abs(importe);
                                        pendiente = -Math.Abs(pendiente);
                                        xlWorksheet.Range["D" + i.ToString(), Type.Missing].Font.Color = Color.Red;
                                        xlWorksheet.Range["E" + i.ToString(), Type.Missing].Font.Color = Color.Red;
                                    }
                                    
                                    xlWorksheet.Range["D" + i.ToString(), Type.Missing].set_Value(Type.Missing, importe);
                                    xlWorksheet.Range["D" + i.ToString(), Type.Missing].Font.Size = 10;
                                    xlWorksheet.Range["E" + i.ToString(), Type.Missing].set_Value(Type.Missing, pendiente);
                                    xlWorksheet.Range["E" + i.ToString(), Type.Missing].Font.Size = 10;                                    
                                    // F receives the related-document text. G receives the last
                                    // column, which is the emission date. H receives the due date.
                                    xlWorksheet.Range["F" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[3]);
                                    xlWorksheet.Range["F" + i.ToString(), Type.Missing].Font.Size = 10;
                                    // For this fourteen-column table, ItemArray.Length - 1 is 13,
                                    // the emission-date position.
                                    xlWorksheet.Range["G" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[Convert.ToInt32(rowFacturasCliente.ItemArray.Length -1)]);
                                    xlWorksheet.Range["G" + i.ToString(), Type.Missing].Font.Size = 10;
                                    xlWorksheet.Range["H" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[6]);
                                    xlWorksheet.Range["H" + i.ToString(), Type.Missing].Font.Size = 10;

                                    // The extra values follow the same column packing as the
                                    // headers, so each value sits under its own header.
                                    if (existenHeaders == 3)
                                    {
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[8]+ "");
                                        xlWorksheet.Range["J" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[9] + "");
                                        xlWorksheet.Range["K" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[10] + "");
                                    }

                                    if (existenHeaders == 2)
                                    {
                                        if (HeaderColumna1.Trim().Length > 0)
                                        {
                                            if (HeaderColumna2.Trim().Length > 0)
                                            {
                                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[8] + "");
                                                xlWorksheet.Range["J" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[9] + "");
                                            }
                                            else
                                            {
                                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[8] + "");
                                                xlWorksheet.Range["J" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[10] + "");
                                            }
                                        }
                                        else
                                        {
                                            xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[9] + "");
                                            xlWorksheet.Range["J" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[10] + "");
                                        }
                                    }
                                    else
                                    {
                                        if (existenHeaders == 1)
                                        {
                                            if (HeaderColumna1.Trim().Length > 0)
                                            {
                                                xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[8] + "");
                                            }
                                            else
                                            {
                                                if (HeaderColumna2.Trim().Length > 0)
                                                {
                                                    xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[9] + "");
                                                }
                                                else
                                                {
                                                    if (HeaderColumna3.Trim().Length > 0)
                                                    {
                                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowFacturasCliente[10] + "");
                                                    }
                                                }
                                            }
                                        }
                                    }


                                    // Font size and centering for I, J and K follow the same
                                    // count, so cells beyond the present headers keep their
                                    // default format.
                                    if (existenHeaders == 3)
                                    {
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].Font.Size = 10;
                                        xlWorksheet.Range["J" + i.ToString(), Type.Missing].Font.Size = 10;
                                        xlWorksheet.Range["K" + i.ToString(), Type.Missing].Font.Size = 10;
                                    }
                                    if (existenHeaders == 2)
                                    {
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].Font.Size = 10;
                                        xlWorksheet.Range["J" + i.ToString(), Type.Missing].Font.Size = 10;
                                    }
                                    if (existenHeaders == 1)
                                    {
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].Font.Size = 10;
                                    }


                                    // Document rows are centered across A to H and the present
                                    // extra columns, but unlike the heading row they get no
                                    // borders or fill.
                                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    xlWorksheet.Range["A" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    xlWorksheet.Range["B" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    xlWorksheet.Range["B" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    xlWorksheet.Range["C" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    xlWorksheet.Range["C" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    xlWorksheet.Range["D" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    xlWorksheet.Range["D" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    xlWorksheet.Range["E" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    xlWorksheet.Range["E" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    xlWorksheet.Range["F" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    xlWorksheet.Range["F" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    xlWorksheet.Range["G" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    xlWorksheet.Range["G" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    xlWorksheet.Range["H" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    xlWorksheet.Range["H" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    if (existenHeaders == 3)
                                    {
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                        xlWorksheet.Range["J" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                        xlWorksheet.Range["J" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                        xlWorksheet.Range["K" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                        xlWorksheet.Range["K" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    }
                                    if (existenHeaders == 2)
                                    {
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                        xlWorksheet.Range["J" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                        xlWorksheet.Range["J" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;

                                    }
                                    if (existenHeaders == 1)
                                    {
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                        xlWorksheet.Range["I" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    }

                                    // i moves only for drawn rows. After the loop it is the first
                                    // row below this section's last document, or it is still
                                    // inicioDocumentos if none were drawn.
                                    i = i + 1;
                                }
                            }

                            // Currency 1 is treated as pesos. Its section ends with a single total
                            // row.
                            if (Convert.ToInt32(rowMoneda["idTipoMoneda"]) == 1)/*pesos*/
                            {
                                // These 0.00 formats are replaced below by #,##0.00 on ranges that
                                // cover the same cells once the total row exists.
                                xlWorksheet.Range["D" + inicioDocumentos.ToString() + ":D" + i.ToString(), Type.Missing].NumberFormat = "0.00";
                                xlWorksheet.Range["E" + inicioDocumentos.ToString() + ":E" + i.ToString(), Type.Missing].NumberFormat = "0.00";
                                // One blank row is left after the documents. The SUM therefore
                                // ends at i-2. For example, with documents in rows 20 to 22, the
                                // loop leaves i at 23, the total goes in row 24, and the formula
                                // is SUM(D20:D22).
                                i = i + 1;
                                xlWorksheet.Range["B" + i.ToString(), Type.Missing].set_Value(Type.Missing, "TOTAL A PAGAR =");
                                xlWorksheet.Range["B" + i.ToString(), Type.Missing].Font.Size = 12;
                                xlWorksheet.Range["B" + i.ToString(), Type.Missing].Font.Bold = true;
                                xlWorksheet.Range["C" + i.ToString(), Type.Missing].set_Value(Type.Missing, "TOTAL PESOS:");
                                // Edge case: if every document of the section was skipped, i is
                                // inicioDocumentos + 1 here, so the range runs from
                                // inicioDocumentos back up to the gray heading row. Excel reads
                                // the reversed range, SUM ignores the heading text, and the total
                                // is 0.
                                xlWorksheet.Range["D" + i.ToString(), Type.Missing].Formula = "=SUM(D" + inicioDocumentos.ToString() + ":D" + (i-2).ToString() + ")";
                                xlWorksheet.Range["E" + i.ToString(), Type.Missing].Formula = "=SUM(E" + inicioDocumentos.ToString() + ":E" + (i - 2).ToString() + ")";
                                xlWorksheet.Range["D" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignRight;
                                xlWorksheet.Range["D" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                xlWorksheet.Range["E" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignRight;
                                xlWorksheet.Range["E" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                xlWorksheet.Range["B" + i.ToString()+":E" + i.ToString(), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                                // This final format reaches down to the total row, so the two sums
                                // also show thousands separators and two decimals.
                                xlWorksheet.Range["D" + inicioDocumentos.ToString()+":D" + i.ToString(), Type.Missing].NumberFormat = "#,##0.00";
                                xlWorksheet.Range["E" + inicioDocumentos.ToString() + ":E" + i.ToString(), Type.Missing].NumberFormat = "#,##0.00";
                                // This row number is only read within this currency section.
                                filaTotalPesos = i;
                            }
                            else
                            {
                                // Other currencies: the total row also follows one blank row, but
                                // its SUM ends at i-1 and so includes that empty row. For example,
                                // documents in rows 20 to 22 give a total in row 24 with
                                // SUM(D20:D23).
                                xlWorksheet.Range["D" + marcaInicioSumatoriaPagos.ToString() + ":D" + i.ToString(), Type.Missing].NumberFormat = "0.00";
                                xlWorksheet.Range["E" + marcaInicioSumatoriaPagos.ToString() + ":E" + i.ToString(), Type.Missing].NumberFormat = "0.00";
                                i = i + 1;
                                xlWorksheet.Range["B" + i.ToString(), Type.Missing].set_Value(Type.Missing, rowMoneda["TextoIncluido"].ToString().ToUpper().Trim());
                                xlWorksheet.Range["B" + i.ToString(), Type.Missing].Font.Size = 12;
                                xlWorksheet.Range["B" + i.ToString(), Type.Missing].Font.Bold = true;
                                xlWorksheet.Range["C" + i.ToString(), Type.Missing].set_Value(Type.Missing, "TOTAL EN");
                                // Edge case: if the section drew no rows, this range covers only
                                // inicioDocumentos, the blank row between heading and total, so
                                // both sums are 0.
                                xlWorksheet.Range["D" + i.ToString(), Type.Missing].Formula = "=SUM(D" + marcaInicioSumatoriaPagos.ToString() + ":D" + (i - 1).ToString() + ")";
                                xlWorksheet.Range["E" + i.ToString(), Type.Missing].Formula = "=SUM(E" + marcaInicioSumatoriaPagos.ToString() + ":E" + (i - 1).ToString() + ")";


                                // These totals are centered, while the pesos totals are
                                // right-aligned; the yellow fill covers B to E in both.
                                xlWorksheet.Range["D" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                xlWorksheet.Range["D" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                xlWorksheet.Range["E" + i.ToString(), Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                xlWorksheet.Range["E" + i.ToString(), Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                                xlWorksheet.Range["B" + i.ToString() + ":E" + i.ToString(), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                                // marcaI is set to the row after the total, so marcaI-1 points
                                // back at the total row. The exchange-rate row is placed two rows
                                // below marcaI.
                                i = i + 1;
                                marcaI = i;

                                // Traced with the total in row 24: marcaI becomes 25 and i becomes
                                // 27, so rows 25 and 26 stay blank and the TC row is 27.
                                i = i + 2;
                                // These number formats are applied to ranges written from the
                                // lower row up to the higher one; Excel accepts either order.
                                xlWorksheet.Range["C" + i.ToString() + ":E" + marcaI.ToString(), Type.Missing].NumberFormat = "#,##0.00";
                                xlWorksheet.Range["D" + i.ToString() + ":D" + marcaI.ToString(), Type.Missing].NumberFormat = "#,##0.00";
                                xlWorksheet.Range["E" + i.ToString() + ":E" + marcaI.ToString(), Type.Missing].NumberFormat = "#,##0.00";
                                // The TC label is bold in B. Column C gets tc as a plain value,
                                // and the C to E range format above gives it thousands separators.
                                xlWorksheet.Range["B" + i.ToString(), Type.Missing].set_Value(Type.Missing, "TC.");
                                xlWorksheet.Range["B" + i.ToString(), Type.Missing].Font.Bold = true;
                                // tc is written as a value into column C of the exchange-rate row.
                                xlWorksheet.Range["C" + i.ToString(), Type.Missing].set_Value(Type.Missing, tc);
                                // Continuing the example, D27 holds SUM(D24:D26) and E27 holds
                                // SUM(E24:E26). Each range is the total row plus the two blank
                                // rows, so each cell equals the matching total above.
                                xlWorksheet.Range["D" + i.ToString(), Type.Missing].Formula = "=SUM(D" + (marcaI-1).ToString() + ":D" + (i - 1).ToString() + ")"; 
                                xlWorksheet.Range["E" + i.ToString(), Type.Missing].Formula = "=SUM(E" + (marcaI-1).ToString() + ":E" + (i - 1).ToString() + ")";
                                i = i + 1;

                                // marcaI now points just below the exchange-rate row, so marcaI-1
                                // is that row. The local-currency value row goes two rows below
                                // it.
                                marcaI = i;

                                // With the TC row at 27, marcaI becomes 28 and i becomes 30, so
                                // rows 28 and 29 stay blank and row 30 is the value row.
                                i = i + 2;
                                xlWorksheet.Range["D" + i.ToString() + ":D" + marcaI.ToString(), Type.Missing].NumberFormat = "#,##0.00";
                                xlWorksheet.Range["E" + i.ToString() + ":E" + marcaI.ToString(), Type.Missing].NumberFormat = "#,##0.00";

                                // i is left on this value row, so the next section or client
                                // counts its three-row gap from here.
                                xlWorksheet.Range["C" + i.ToString(), Type.Missing].set_Value(Type.Missing, "VALOR  EN MONEDA NACIONAL ");
                                xlWorksheet.Range["C" + i.ToString(), Type.Missing].Font.Size = 12;
                                xlWorksheet.Range["C" + i.ToString(), Type.Missing].Font.Bold = true;
                                // With no pesos total in this section, the values are copied once
                                // from the exchange-rate row: D gets that row's column C, the
                                // rate, and E gets its column E. For example, with the rate row at
                                // 27 and the value row at 30, D30 takes C27's value and E30 takes
                                // E27's. These are static values and do not update if the sheet
                                // changes.
                                if (filaTotalPesos == 0)
                                {
                                    // Range.Value returns a formula cell's result rather than its
                                    // formula text, so E of the value row gets the result of the E
                                    // formula in the TC row at that moment.
                                    xlWorksheet.Range["D" + i.ToString(), Type.Missing].set_Value(Type.Missing, (xlWorksheet.Range["C" + (marcaI-1).ToString(), Type.Missing].get_Value(Type.Missing)));
                                    xlWorksheet.Range["E" + i.ToString(), Type.Missing].set_Value(Type.Missing, (xlWorksheet.Range["E" + (marcaI - 1).ToString(), Type.Missing].get_Value(Type.Missing)));
                                    xlWorksheet.Range["C" + i.ToString() + ":E" + i.ToString(), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                                }else
                                {
                                    // Otherwise the exchange-rate row is multiplied by the pesos
                                    // total row through a formula.
                                    xlWorksheet.Range["D" + i.ToString(), Type.Missing].Formula = "=SUM(D" + (marcaI-1).ToString() + "*D" + filaTotalPesos.ToString() + ")";
                                    xlWorksheet.Range["E" + i.ToString(), Type.Missing].Formula = "=SUM(E" + (marcaI-1).ToString() + "*E" + filaTotalPesos.ToString() + ")";
                                    xlWorksheet.Range["C" + i.ToString() + ":E" + i.ToString(), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                                }

                            }
                        }

                    }
                    
                }
            }
            // The workbook is left open, unsaved, in a visible Excel instance for the user to
            // review or save.
            xlApp.Visible = true;
        }
    }
}
