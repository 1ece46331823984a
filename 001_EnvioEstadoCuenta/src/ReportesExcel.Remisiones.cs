/*
 * Builds an Excel sheet of pending documents from rows the caller has already fetched, with one
 * block per currency and a SUM total for each block. GenerarRemisiones first filters the rows: it
 * keeps uncancelled rows with a pending amount above zero, selected either by days past due or by
 * a due-date range. It adds product and concept codes to each kept row from a SQL query and
 * collects the rows in an in-memory table. It then drives Excel through COM interop to write a
 * fixed header, a client section and the currency blocks. The static row counter i and the file
 * Remisiones.xls let successive calls append to one workbook when ExcelUnico is set. Per-row
 * values pass through FuncionesGlobales fields, so the client section uses whatever those fields
 * hold after the loop.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace EnvioEstadoCuenta
{
    partial class ReportesExcel
    {
        /// <summary>
        /// dtDocumentos is read by fixed column positions. diasAtrasoBool with dAtraso &gt; 0 keeps
        /// rows at least dAtraso days past due. diasAtrasoBool with dAtraso == 0 keeps every
        /// pending row. Any other combination keeps rows whose due date falls between fechaInicio
        /// and fechaFinal. formOrigen "Reporte clientes" writes and saves a fresh file on each
        /// call. Otherwise ExcelUnico, primerCliente and final decide whether this call starts,
        /// extends or shows the shared workbook. dtMonedas is read for its CIDMONEDA, CSIMBOLO and
        /// Importe_dls columns.
        /// </summary>
        public static void GenerarRemisiones(string empresa, DateTime fechaInicio, DateTime fechaFinal, double dAtraso, string formatofecha, DataRow[] dtDocumentos, string formOrigen, bool primerCliente, bool final, bool diasAtrasoBool, DataTable dtMonedas, bool doctosVigentes)
        {
            clsFuncionesConexionSQL clConexion = new clsFuncionesConexionSQL();
            clsFunciones clFunciones = new clsFunciones();
            // One connection, opened for the given company, serves both the DatosCliente call for
            // every row and the per-document product query further down.
            SqlConnection consulta = clConexion.doConexionSQLBDComercial(empresa);
            DataTable dtConceptos = new DataTable();


            // Every column is added without a type, so values are held as strings. Rows.Add below
            // fills the columns by position, so this column order and that call's argument order
            // must change together.
            dtConceptos.Columns.Add("doct");
            dtConceptos.Columns.Add("Serie");
            dtConceptos.Columns.Add("N_Folio");
            dtConceptos.Columns.Add("Referencia de Producto");
            dtConceptos.Columns.Add("Importe");
            dtConceptos.Columns.Add("Moneda");
            dtConceptos.Columns.Add("Fecha");
            dtConceptos.Columns.Add("Saldo");
            dtConceptos.Columns.Add("Campo1");
            dtConceptos.Columns.Add("Campo2");
            dtConceptos.Columns.Add("Campo3");
            dtConceptos.Columns.Add("Texto_Extra");
            dtConceptos.Columns.Add("Concepto_Codigo");
            dtConceptos.Columns.Add("Fecha_Vencimiento");

            // Clears the Importe_dls marker on every currency row. The write loop then builds
            // blocks only for currencies marked by documents kept in this call, not for a mark
            // left by an earlier call on the same table.
            if (dtMonedas != null)
            {
                foreach (DataRow row in dtMonedas.Rows)
                {
                    row["Importe_dls"] = "";

                }

            }
            DataTable dtProducto = new DataTable();
            dtProducto.Columns.Add("cCodigoProducto");
            FuncionesGlobales.lError2 = 0;

            // Holds the comma-joined product and concept codes of the current document. It is
            // cleared before each lookup and again at the bottom of the loop.
            String sReferencias = "";

            // Set by whichever filter branch accepts the row. It is reset at the end of every
            // iteration, so each row starts out as not shown.
            bool mostrarDoc = false;
            int iDocumento = 0;

            if (dtDocumentos != null)
            {
                String Campo1 = "";
                String Campo2 = "";
                String Campo3 = "";

                // Every row is read here by ItemArray position: 0 client id, 1 document type, 2
                // pending, 3 cancelled flag, 5 name, 6 the id matched in the product query, 8
                // total, 13 date and 19 extra text. These values go into FuncionesGlobales fields,
                // so after the loop those fields hold the last row read, even if that row was
                // filtered out.
                while (iDocumento < dtDocumentos.Length)
                {
                    FuncionesGlobales.lIdCteProv = Convert.ToInt32(dtDocumentos[iDocumento].ItemArray[0]);
                    FuncionesGlobales.dPendiente = Convert.ToDouble(dtDocumentos[iDocumento].ItemArray[2]);
                    FuncionesGlobales.iCancelado = Convert.ToInt32(dtDocumentos[iDocumento].ItemArray[3]);
                    FuncionesGlobales.sFechaVencimiento = dtDocumentos[iDocumento].ItemArray[13].ToString();
                    FuncionesGlobales.sNombreCteProv = dtDocumentos[iDocumento].ItemArray[5].ToString();
                    FuncionesGlobales.lIdDocumento01 = Convert.ToInt32(dtDocumentos[iDocumento].ItemArray[6]);
                    FuncionesGlobales.lIdDocumento02 = Convert.ToInt32(dtDocumentos[iDocumento].ItemArray[1]);
                    FuncionesGlobales.dTotal = Convert.ToDouble(dtDocumentos[iDocumento].ItemArray[8]);
                    FuncionesGlobales.cTextoExtra = dtDocumentos[iDocumento].ItemArray[19].ToString();
                    // Called for every row, whether or not it is later kept, with the same open
                    // connection.
                    DatosCliente(FuncionesGlobales.lIdCteProv, consulta);

                    // After the loop, Nombre holds the name from the last row read.
                    Nombre = FuncionesGlobales.sNombreCteProv;

                    // A row with a nonzero cancelled flag or with a pending amount of 0 or less is
                    // skipped in every date mode. For types 5 and 7 the sign change happens only
                    // after this test has passed on the positive source value.
                    if (FuncionesGlobales.iCancelado == 0 && FuncionesGlobales.dPendiente > 0)
                    {

                        // The text at position 13 must parse as a date, or Convert.ToDateTime
                        // throws and the whole call stops. dFecha is both the date the filters
                        // test and the value written to the Fecha column.
                        DateTime dFecha = Convert.ToDateTime(FuncionesGlobales.sFechaVencimiento);
                        if (dAtraso > 0 & diasAtrasoBool)//Se utilizaran los dias de atraso en solitud
                        {
                            DateTime hoy = DateTime.Now;
                            // TimeSpan.Days truncates toward zero. A due date 12 hours in the
                            // future therefore gives 0 rather than -1: it fails the days test when
                            // dAtraso > 0, and it does not count as not-yet-due for doctosVigentes
                            // either.
                            TimeSpan sp = hoy - dFecha;
                            Double dias = sp.Days;
                            // Example with dAtraso 30: a row due 40 days ago gives dias 40 and is
                            // kept. A row due 10 days ago is dropped unless it is type 5 or 7. A
                            // row due in 5 days gives -5 and is kept only when doctosVigentes is
                            // true.
                            if (dias >= dAtraso || FuncionesGlobales.lIdDocumento02 == 5 || FuncionesGlobales.lIdDocumento02 == 7 || (dias < 0 && doctosVigentes))
                            {
                                if (dias < 0)
                                    dias = 0;

                                // For types 5 and 7, total and pending are replaced by their
                                // negated source values. The write loop negates them again for
                                // display, so rows kept by this branch print with their source
                                // sign.
                                if (FuncionesGlobales.lIdDocumento02 == 5 || FuncionesGlobales.lIdDocumento02 == 7)
                                {
                                    dias = 0;
                                    FuncionesGlobales.dTotal = -Convert.ToDouble(dtDocumentos[iDocumento].ItemArray[8]);
                                    FuncionesGlobales.dPendiente = -Convert.ToDouble(dtDocumentos[iDocumento].ItemArray[2]);
                                }
                                // Marks the row for collection in the block below.
                                mostrarDoc = true;
                            }
                        }
                        else
                        {
                            // Overdue mode with a threshold of zero: every pending document
                            // passes, with no date check. Types 5 and 7 get their amounts negated
                            // in this branch, and type 5 also has its days forced to 0.
                            if (diasAtrasoBool && dAtraso == 0)
                            {
                                DateTime hoy = DateTime.Now;
                                TimeSpan sp = hoy - dFecha;
                                Double dias = sp.Days;

                                if (dias < 0)
                                {
                                    dias = 0;
                                }

                                if (FuncionesGlobales.lIdDocumento02 == 5 || FuncionesGlobales.lIdDocumento02 == 7)
                                {
                                    if (FuncionesGlobales.lIdDocumento02 == 5) dias = 0;
                                    FuncionesGlobales.dTotal = -Convert.ToDouble(dtDocumentos[iDocumento].ItemArray[8]);
                                    FuncionesGlobales.dPendiente = -Convert.ToDouble(dtDocumentos[iDocumento].ItemArray[2]);
                                }
                                mostrarDoc = true;
                            }
                            else
                            {

                                // Both bounds are inclusive, and the comparison includes the time
                                // of day. Types 5 and 7 are not negated on this path, so the write
                                // loop's negation prints them with the opposite sign from the
                                // source.
                                if (Convert.ToDateTime(fechaInicio) <= Convert.ToDateTime(dFecha) && Convert.ToDateTime(fechaFinal) >= Convert.ToDateTime(dFecha))
                                {
                                    mostrarDoc = true;

                                }
                            }


                        }





                        // The fields below are set only for kept rows. After the loop, sCodigoCte
                        // and the other values set here therefore come from the last kept row,
                        // while sNombreCteProv and cTextoExtra come from the last row read.
                        if (mostrarDoc)
                        {



                            FuncionesGlobales.sCodigoCte = dtDocumentos[iDocumento].ItemArray[11].ToString();
                            FuncionesGlobales.lIdDocumento01 = Convert.ToInt32(dtDocumentos[iDocumento].ItemArray[6]);
                            FuncionesGlobales.lFolio = Convert.ToInt32(dtDocumentos[iDocumento].ItemArray[7]);
                            FuncionesGlobales.lIdTipoMoneda = Convert.ToInt32(dtDocumentos[iDocumento].ItemArray[9]);
                            FuncionesGlobales.dTotalProductos = Convert.ToDouble(dtDocumentos[iDocumento].ItemArray[10]);
                            FuncionesGlobales.lIdDocumento02 = Convert.ToInt32(dtDocumentos[iDocumento].ItemArray[1]);
                            FuncionesGlobales.sSerie = dtDocumentos[iDocumento].ItemArray[12].ToString();
                            FuncionesGlobales.sFechaEmision = dtDocumentos[iDocumento].ItemArray[13].ToString();
                            Campo1 = dtDocumentos[iDocumento].ItemArray[14].ToString();
                            Campo2 = dtDocumentos[iDocumento].ItemArray[15].ToString();
                            Campo3 = dtDocumentos[iDocumento].ItemArray[16].ToString();
                            FuncionesGlobales.sConceptoNombre = dtDocumentos[iDocumento].ItemArray[17].ToString();
                            FuncionesGlobales.sConceptoCodigo = dtDocumentos[iDocumento].ItemArray[18].ToString();
                            // Flags the currency of each kept document so that the write loop
                            // builds a block for it. Several documents in one currency simply set
                            // the same flag again.
                            if (dtMonedas != null)
                            {
                                foreach (DataRow row in dtMonedas.Rows)
                                {
                                    if (FuncionesGlobales.lIdTipoMoneda == Convert.ToInt32(row["CIDMONEDA"]))
                                    {
                                        row["Importe_dls"] = "Importe_dls";

                                    }
                                }
                            }

                            // The position 13 value that also filled dFecha is formatted here with
                            // formatofecha and stored as Fecha_Vencimiento. Columns G and H of the
                            // sheet therefore show the same date.
                            String fechaEmision = Convert.ToDateTime(FuncionesGlobales.sFechaEmision).ToString(formatofecha);
                            sReferencias = "";
                            // A value below -1 skips the query and uses a fixed text; -1 and
                            // anything higher run the query. Example: -2 gives the text and -1
                            // queries.
                            if (FuncionesGlobales.dTotalProductos < -1)
                                sReferencias = "Documento agrupador, consultar detalle.";
                            else
                            {
                                // Returns one row per movement whose cidmovimiento equals
                                // lIdDocumento01 (position 6), joined to its product and concept.
                                // isnull turns a missing code into an empty string, so such a row
                                // still yields "code " or " code".
                                dtProducto = clFunciones.getSelectQueryBusquedaGrid("select isnull(producto.CCODIGOPRODUCTO,'')+' '+isnull(concepto.CCODIGOCONCEPTO,'') as clave", " admdocumentos inner join admmovimientos on admmovimientos.cidmovimiento=admdocumentos.cidmovimiento  inner join admProductos " +
                                                                                    " producto on producto.cidproducto = admmovimientos.cidproducto inner join ADMCONCEPTOS concepto on concepto.CIDCONCEPTO = admmovimientos.CIDCONCEPTO ", " admdocumentos.cidmovimiento =" + FuncionesGlobales.lIdDocumento01.ToString(), consulta, "");
                                // A null result is written as an error text in the reference
                                // column, and the run continues.
                                if (dtProducto != null)
                                {

                                    // Joins each row's code pair with a comma and no space.
                                    // Example: rows "P1 C1" and "P2 C1" give "P1 C1,P2 C1".
                                    for (int q = 0; q < dtProducto.Rows.Count; q++)
                                    {
                                        if (q > 0)
                                            sReferencias += ",";

                                        sReferencias += dtProducto.Rows[q][0].ToString().TrimEnd().TrimEnd();
                                    }
                                }
                                else
                                    sReferencias = "Error al buscar productos";
                            }
                            // Arguments by position: type, serie, folio, references, total,
                            // currency id, formatted date, pending, the three extra fields,
                            // concept name (into Texto_Extra), concept code (into Concepto_Codigo)
                            // and the formatted date again (into Fecha_Vencimiento). Total and
                            // pending carry any negation applied above.
                            dtConceptos.Rows.Add(FuncionesGlobales.lIdDocumento02.ToString(), FuncionesGlobales.sSerie.ToString(), FuncionesGlobales.lFolio.ToString(), sReferencias, FuncionesGlobales.dTotal.ToString(), FuncionesGlobales.lIdTipoMoneda.ToString(), dFecha.ToString(formatofecha), FuncionesGlobales.dPendiente, Campo1, Campo2, Campo3, FuncionesGlobales.sConceptoNombre, FuncionesGlobales.sConceptoCodigo,fechaEmision);
                        }
                    }


                    // Advancing and resetting at the bottom keeps a kept row's flag and references
                    // from carrying into the next row.
                    iDocumento++;
                    sReferencias = "";
                    mostrarDoc = false;

                }
            }
            // This check runs before the row count is tested. A first client with no collected
            // rows therefore still removes the file left by an earlier run, and the next client,
            // finding no file, starts a new workbook at row 9.
            if (ExcelUnico && primerCliente && !formOrigen.Equals("Reporte clientes") && System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Remisiones\\Remisiones.xls"))
            {
                System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\Remisiones\\Remisiones.xls");
            }
            // When nothing was collected, no Excel instance starts and nothing is written for this
            // call.
            if (dtConceptos.Rows.Count > 0)
            {
                int iExcelProcessId = 0;

                // Each call that writes starts its own Excel process. The save paths end that
                // process by id, and the display paths hand it to the user.
                Excel.Application app = new Excel.Application();
                var excel = app;
                Excel.Workbook workbook = null;
                Excel.Worksheet worksheet = null;
                // Suppresses Excel's prompts, such as the overwrite confirmation when SaveAs
                // targets an existing file, so the save paths below run without user input.
                app.DisplayAlerts = false;

                if (!formOrigen.Equals("Reporte clientes"))
                {
                    if (ExcelUnico)
                    {
                        // A first client starts a new workbook, and its section begins at row 9,
                        // below the fixed header rows 1 to 7.
                        if (primerCliente)
                        {
                            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Remisiones\\Remisiones.xls"))
                            {
                                System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\Remisiones\\Remisiones.xls");
                            }
                            workbook = app.Workbooks.Add(Missing.Value);
                            worksheet = (Excel.Worksheet)workbook.Worksheets.get_Item(1);
                            i = 9;
                        }
                        else if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Remisiones\\Remisiones.xls"))
                        {
                            // A later client reopens the saved file. The method continues 3 rows
                            // below the value i kept from the previous call, which is the row of
                            // that client's last total.
                            workbook = app.Workbooks.Open(System.Windows.Forms.Application.StartupPath + "\\Remisiones\\Remisiones.xls", Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                            worksheet = (Excel.Worksheet)workbook.Worksheets.get_Item(1);
                            i += 3;

                        }
                        else
                        {
                            // Reached when the shared file is missing, for example because the
                            // first client had no rows. The section then starts at row 9 of a new
                            // workbook.
                            workbook = app.Workbooks.Add(Missing.Value);
                            worksheet = (Excel.Worksheet)workbook.Worksheets.get_Item(1);
                            i = 9;
                        }
                    }
                    else
                    {
                        // Without ExcelUnico, each call gets its own workbook. It is shown at the
                        // end rather than saved.
                        workbook = app.Workbooks.Add(Missing.Value);
                        worksheet = (Excel.Worksheet)workbook.Worksheets.get_Item(1);
                        i = 9;
                    }

                    if (excel == null)
                    {
                        MessageBox.Show("Excel is not properly installed!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    iExcelProcessId = 0;

                    // Fills iExcelProcessId with the id of the process that owns Excel's main
                    // window, so the save paths can kill that exact instance after Quit.
                    KillProcess.GetWindowThreadProcessId(excel.Hwnd, ref iExcelProcessId);
                }
                else
                {


                    app.DisplayAlerts = false;
                    // The "Reporte clientes" path creates a new hidden workbook on every call and
                    // starts at row 9. Nothing is reopened or appended.
                    workbook = app.Workbooks.Add(Missing.Value);
                    worksheet = (Excel.Worksheet)workbook.Worksheets.get_Item(1);
                    if (excel == null)
                    {
                        MessageBox.Show("Excel is not properly installed!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }


                    iExcelProcessId = 0;

                    KillProcess.GetWindowThreadProcessId(excel.Hwnd, ref iExcelProcessId);

                    excel.Visible = false;
                    i = 9;
                }

                // The fixed header cells are rewritten on every call, even when appending to a
                // reopened file. Rows 1 to 7 therefore show the encabezado values current at the
                // latest call.
                worksheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;

                worksheet.Activate();
                // Widths are set only for columns A to F. Columns G onward keep Excel's default
                // width.
                worksheet.get_Range("A1").EntireColumn.ColumnWidth = 18;
                worksheet.get_Range("B1").EntireColumn.ColumnWidth = 15;
                worksheet.get_Range("C1").EntireColumn.ColumnWidth = 20;
                worksheet.get_Range("D1").EntireColumn.ColumnWidth = 20;
                worksheet.get_Range("E1").EntireColumn.ColumnWidth = 40;
                worksheet.get_Range("F1").EntireColumn.ColumnWidth = 15;

                // encabezado1, 4 and 6 go to A1 to A3, and encabezado2, 3 and 5 go to C5 to C7.
                // All of them are bold, size 11 and left-aligned.
                worksheet.get_Range("A1").Value = encabezado1;
                worksheet.get_Range("A1").Font.Size = 11;
                worksheet.get_Range("A1").Font.Bold = true;
                worksheet.get_Range("C5").Value = encabezado2;
                worksheet.get_Range("C5").Font.Size = 11;
                worksheet.get_Range("C5").Font.Bold = true;
                worksheet.get_Range("C6").Value = encabezado3;
                worksheet.get_Range("C6").Font.Size = 11;
                worksheet.get_Range("C6").Font.Bold = true;

                worksheet.get_Range("A2").Value = encabezado4;
                worksheet.get_Range("A2").Font.Size = 11;
                worksheet.get_Range("A2").Font.Bold = true;
                worksheet.get_Range("C7").Value = encabezado5;
                worksheet.get_Range("C7").Font.Size = 11;
                worksheet.get_Range("C7").Font.Bold = true;
                worksheet.get_Range("A3").Value = encabezado6;
                worksheet.get_Range("A3").Font.Size = 11;
                worksheet.get_Range("A3").Font.Bold = true;
                worksheet.get_Range("A1").HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                worksheet.get_Range("A1").VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                worksheet.get_Range("C5").HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                worksheet.get_Range("C5").VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                worksheet.get_Range("C6").HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                worksheet.get_Range("C6").VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                worksheet.get_Range("A2").HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                worksheet.get_Range("A2").VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                worksheet.get_Range("C7").HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                worksheet.get_Range("C7").VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                worksheet.get_Range("A3").HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                worksheet.get_Range("A3").VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                // Client section layout from row i, for a first client: 9 spacer, 10 label and
                // name, 11 label and code, 12 encabezado7, 13 encabezado8, 14 observations or
                // blank, 16 pending-as-of line, 18 first currency header, 19 first document.
                worksheet.get_Range("A" + i.ToString()).Value = "    ";
                worksheet.get_Range("A" + i.ToString()).Font.Size = 11;
                worksheet.get_Range("A" + i.ToString()).Font.Bold = true;
                i++;
                worksheet.get_Range("A" + i.ToString()).Value = "R E M I S I O N";
                worksheet.get_Range("A" + i.ToString()).Font.Size = 11;
                worksheet.get_Range("A" + i.ToString()).Font.Bold = true;
                // sNombreCteProv holds the name from the last row read in the loop, whether or not
                // that row was kept.
                worksheet.get_Range("B" + i.ToString()).Value = FuncionesGlobales.sNombreCteProv;
                worksheet.get_Range("B" + i.ToString()).Font.Size = 11;
                i++;
                worksheet.get_Range("A" + i.ToString()).Value = "F E C H A :";

                worksheet.get_Range("A" + i.ToString()).Font.Size = 11;
                worksheet.get_Range("A" + i.ToString()).Font.Bold = true;
                // The text format "@" is set before the value, so a code such as 00123 keeps its
                // leading zeros instead of becoming the number 123.
                worksheet.get_Range("B" + i.ToString()).NumberFormat = "@";
                worksheet.get_Range("B" + i.ToString()).Value = FuncionesGlobales.sCodigoCte;
                worksheet.get_Range("B" + i.ToString()).Font.Size = 11;
                // The city line appears only when cTextoExtra, taken from position 19 of the last
                // row read, is non-empty.
                if (FuncionesGlobales.cTextoExtra != "")
                {
                    worksheet.get_Range("C" + i.ToString()).Value = "C I U D A D :";
                    worksheet.get_Range("C" + i.ToString()).Font.Size = 11;
                    worksheet.get_Range("C" + i.ToString()).Font.Bold = true;
                    worksheet.get_Range("D" + i.ToString()).NumberFormat = "@";
                    worksheet.get_Range("D" + i.ToString()).Value = FuncionesGlobales.cTextoExtra;
                    worksheet.get_Range("D" + i.ToString()).Font.Size = 11;
                }
                i++;
                worksheet.get_Range("A" + i.ToString()).Value = encabezado7;
                worksheet.get_Range("A" + i.ToString()).Font.Size = 11;

                i++;
                worksheet.get_Range("A" + i.ToString()).Value = encabezado8;
                worksheet.get_Range("A" + i.ToString()).Font.Size = 11;

                i++;
                // The observaciones flag decides whether this row shows the label and
                // FuncionesGlobales.observacionesReportes or is left blank. Either way the row is
                // used up by the i++ and i += 2 around it.
                if (observaciones)
                {
                    worksheet.get_Range("A" + i.ToString()).Value = "Observaciones: ";
                    worksheet.get_Range("A" + i.ToString()).Font.Size = 11;
                    worksheet.get_Range("A" + i.ToString()).Font.Bold = true;
                    worksheet.get_Range("B" + i.ToString()).Value = FuncionesGlobales.observacionesReportes;
                    worksheet.get_Range("B" + i.ToString()).Font.Size = 11;

                }
                else
                {
                    worksheet.get_Range("A" + i.ToString()).Value = "";
                }
                i += 2;
                // fechaFinal is overwritten with the current moment only for this label, after the
                // filters have already used the caller's value. ToShortDateString formats the date
                // with the current culture.
                fechaFinal = System.DateTime.Now;
                worksheet.get_Range("A" + i.ToString()).Value = "P E N D I E N T E   A L    " + fechaFinal.ToShortDateString();
                worksheet.get_Range("A" + i.ToString()).Font.Size = 11;
                worksheet.get_Range("A" + i.ToString()).Font.Bold = true;

                i += 2;

                // Starts true, so the first marked currency follows the pending line directly.
                // Each later block first skips 2 rows, leaving one blank row after the previous
                // total. Example: a total at row 23 puts the next header at row 25.
                bool yaExistenMonedas = true;

                // Blocks follow the row order of dtMonedas, not the order of the documents. Only
                // currency rows marked during collection produce a block.
                foreach (DataRow dr in dtMonedas.Rows)
                {


                    if (dr["Importe_dls"].ToString().Trim() == "Importe_dls")
                    {
                        if (!yaExistenMonedas)
                            i += 2; //si es el mismo cliente da un espacio más para separarlo.

                        yaExistenMonedas = false;
                        worksheet.get_Range("A" + i.ToString()).Value = "DOCUMENTO";
                        worksheet.get_Range("A" + i.ToString()).Font.Size = 10;
                        worksheet.get_Range("B" + i.ToString()).Value = "CONCEPTO";
                        worksheet.get_Range("B" + i.ToString()).Font.Size = 10;
                        worksheet.get_Range("C" + i.ToString()).Value = "SERIE-FOLIO";
                        worksheet.get_Range("C" + i.ToString()).Font.Size = 10;
                        worksheet.get_Range("D" + i.ToString()).Value = "TOTAL";
                        worksheet.get_Range("D" + i.ToString()).Font.Size = 10;
                        worksheet.get_Range("E" + i.ToString()).Value = "SALDO";
                        worksheet.get_Range("E" + i.ToString()).Font.Size = 10;
                        worksheet.get_Range("F" + i.ToString()).Value = "REFERENCIA";
                        worksheet.get_Range("F" + i.ToString()).Font.Size = 10;
                        worksheet.get_Range("G" + i.ToString()).Value = "FECHA D/M/A ";
                        worksheet.get_Range("G" + i.ToString()).Font.Size = 10;
                        worksheet.get_Range("H" + i.ToString()).Value = "F. VENCIMIENTO";
                        worksheet.get_Range("H" + i.ToString()).Font.Size = 10;

                        int camposExtras = 0;
                        if (HeaderColumna1 != null)
                        {
                            if (HeaderColumna1.Trim().Length > 0)
                            {
                                camposExtras++;
                            }
                        }
                        if (HeaderColumna2 != null)
                        {
                            if (HeaderColumna2.Trim().Length > 0)
                            {
                                camposExtras++;
                            }
                        }
                        if (HeaderColumna3 != null)
                        {
                            if (HeaderColumna3.Trim().Length > 0)
                            {
                                camposExtras++;
                            }
                        }

                        if (camposExtras == 3)
                        {
                            worksheet.get_Range("I" + i.ToString()).Value = HeaderColumna1;
                            worksheet.get_Range("J" + i.ToString()).Value = HeaderColumna2;
                            worksheet.get_Range("K" + i.ToString()).Value = HeaderColumna3;
                        }
                        else if (camposExtras == 2)
                        {
                            // This path is reached only when exactly two headers are non-blank.
                            // The null checks were already done while counting, and the first
                            // header is checked again here, but Trim() on the second still
                            // requires it to be non-null when the first is shown.
                            if (HeaderColumna1 != null && HeaderColumna1.Trim().Length > 0)
                            {
                                if (HeaderColumna2.Trim().Length > 0)
                                {
                                    worksheet.get_Range("I" + i.ToString()).Value = HeaderColumna1;
                                    worksheet.get_Range("J" + i.ToString()).Value = HeaderColumna2;
                                }
                                else
                                {
                                    worksheet.get_Range("I" + i.ToString()).Value = HeaderColumna1;
                                    worksheet.get_Range("J" + i.ToString()).Value = HeaderColumna3;

                                }
                            }
                            else
                            {
                                worksheet.get_Range("I" + i.ToString()).Value = HeaderColumna2;
                                worksheet.get_Range("J" + i.ToString()).Value = HeaderColumna3;
                            }

                        }
                        else if (camposExtras == 1)
                        {
                            // With one header set, the first non-blank header in order 1, 2, 3
                            // goes to column I.
                            if (HeaderColumna1 != null && HeaderColumna1.Trim().Length > 0)
                            {
                                worksheet.get_Range("I" + i.ToString()).Value = HeaderColumna1;
                            }
                            else if (HeaderColumna2 != null && HeaderColumna2.Trim().Length > 0)
                            {
                                worksheet.get_Range("I" + i.ToString()).Value = HeaderColumna2;
                            }
                            else if (HeaderColumna3.Trim().Length > 0)
                            {
                                worksheet.get_Range("I" + i.ToString()).Value = HeaderColumna3;
                            }
                        }

                        // Font size, alignment, fill and borders below use the same count, so
                        // styling covers exactly the header cells that were written.
                        if (camposExtras == 3)
                        {
                            worksheet.get_Range("I" + i.ToString()).Font.Size = 10;
                            worksheet.get_Range("J" + i.ToString()).Font.Size = 10;
                            worksheet.get_Range("K" + i.ToString()).Font.Size = 10;
                        }
                        else if (camposExtras == 2)
                        {
                            worksheet.get_Range("I" + i.ToString()).Font.Size = 10;
                            worksheet.get_Range("J" + i.ToString()).Font.Size = 10;

                        }
                        else if (camposExtras == 1)
                        {
                            worksheet.get_Range("I" + i.ToString()).Font.Size = 10;
                        }

                        //ALINEACIONES

                        worksheet.get_Range("A" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        worksheet.get_Range("A" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        worksheet.get_Range("B" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        worksheet.get_Range("B" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        worksheet.get_Range("C" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        worksheet.get_Range("C" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        worksheet.get_Range("D" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        worksheet.get_Range("D" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        worksheet.get_Range("E" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        worksheet.get_Range("E" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        worksheet.get_Range("F" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        worksheet.get_Range("F" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        worksheet.get_Range("G" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        worksheet.get_Range("G" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        worksheet.get_Range("H" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        worksheet.get_Range("H" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                        if (camposExtras == 3)
                        {
                            worksheet.get_Range("I" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            worksheet.get_Range("I" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            worksheet.get_Range("J" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            worksheet.get_Range("J" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            worksheet.get_Range("K" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            worksheet.get_Range("K" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        }
                        else if (camposExtras == 2)
                        {
                            worksheet.get_Range("I" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            worksheet.get_Range("I" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            worksheet.get_Range("J" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            worksheet.get_Range("J" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        }
                        else if (camposExtras == 1)
                        {
                            worksheet.get_Range("I" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            worksheet.get_Range("I" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        }

                        //COLOR, BORDES


                        if (camposExtras == 3)
                        {

                            // The gray fill runs from A to the last used column: H with no extra
                            // headers, and I, J or K with one, two or three.
                            worksheet.get_Range("A" + i.ToString() + ":K" + i.ToString()).Interior.Color = ColorTranslator.ToOle(Color.Gray);
                        }
                        else if (camposExtras == 2)
                        {

                            worksheet.get_Range("A" + i.ToString() + ":J" + i.ToString()).Interior.Color = ColorTranslator.ToOle(Color.Gray);
                        }
                        else if (camposExtras == 1)
                        {

                            worksheet.get_Range("A" + i.ToString() + ":I" + i.ToString()).Interior.Color = ColorTranslator.ToOle(Color.Gray);
                        }
                        else if (camposExtras == 0)
                        {

                            worksheet.get_Range("A" + i.ToString() + ":H" + i.ToString()).Interior.Color = ColorTranslator.ToOle(Color.Gray);
                        }

                        worksheet.get_Range("A" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                        worksheet.get_Range("B" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                        worksheet.get_Range("C" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                        worksheet.get_Range("D" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                        worksheet.get_Range("E" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                        worksheet.get_Range("F" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                        worksheet.get_Range("G" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                        worksheet.get_Range("H" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);


                        if (camposExtras == 3)
                        {

                            worksheet.get_Range("I" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                            worksheet.get_Range("J" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                            worksheet.get_Range("K" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                        }
                        else if (camposExtras == 2)
                        {

                            worksheet.get_Range("I" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                            worksheet.get_Range("J" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                        }
                        else if (camposExtras == 1)
                        {

                            worksheet.get_Range("I" + i.ToString()).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                        }

                        // i now points to the first document row of this block. Both range starts
                        // record that row for the number formats and the SUM formulas below.
                        i++;
                        int incioRangoCosts = i;
                        int incioRangoPagos = i;

                        // Every collected document is scanned for each currency block. A document
                        // appears only in the block whose CIDMONEDA equals its Moneda, and both
                        // are converted to Int16 for the comparison.
                        foreach (DataRow doc in dtConceptos.Rows)
                        {


                            if (Convert.ToInt16(dr["CIDMONEDA"]) == Convert.ToInt16(doc["Moneda"]))
                            {
                                // Currency 1 uses importeMin and every other currency uses
                                // importeMinExt, and only type 4 rows are held to that minimum.
                                // Example with importeMin 100: a type 4 row with Saldo 50 is
                                // skipped, while a type 3 row with Saldo 50 is written.
                                if (Convert.ToInt32(dr["CIDMONEDA"]) == 1)
                                {
                                    if (Convert.ToInt32(doc["doct"]) == 4 && Convert.ToDouble(doc["Saldo"]) < importeMin)
                                        continue;
                                }
                                else
                                {
                                    if (Convert.ToInt32(doc["doct"]) == 4 && Convert.ToDouble(doc["Saldo"]) < importeMinExt)
                                        continue;
                                }

                                // Non-4 types always pass this check. For type 4 it compares
                                // again against the minimum for the block's currency.
                                if (Convert.ToInt32(doc["doct"]) == 4 && Convert.ToDouble(doc["Saldo"]) >= (Convert.ToInt32(dr["CIDMONEDA"]) == 1 ? importeMin : importeMinExt) || Convert.ToInt32(doc["doct"]) != 4)
                                {

                                    // Type codes map to fixed labels, and codes 4 and 13 share
                                    // "FACTURA USD". A code not listed is still written, labelled
                                    // NOVALID.
                                    int doct = Convert.ToInt16(doc["doct"]);
                                    string sDoct = "";
                                    switch (doct)
                                    {
                                        case 3:
                                            sDoct = "FACTURA NACIONAL";
                                            break;

                                        case 4:
                                            sDoct = "FACTURA USD";
                                            break;

                                        case 5:
                                            sDoct = "NOTA DE CREDITO USD";
                                            break;

                                        case 7:
                                            sDoct = "NOTA DE CREDITO NACIONAL";
                                            break;

                                        case 13:
                                            sDoct = "FACTURA USD";
                                            break;

                                        default:
                                            sDoct = "NOVALID";
                                            break;
                                    }

                                    worksheet.get_Range("A" + i.ToString()).Value = sDoct;
                                    worksheet.get_Range("A" + i.ToString()).Font.Size = 10;
                                    // Column B joins the concept code and the concept name (stored
                                    // in Texto_Extra). Column C joins serie and folio; for
                                    // example, A and 1234 give "A,1234".
                                    worksheet.get_Range("B" + i.ToString()).Value = doc["Concepto_Codigo"].ToString() + "," + doc["Texto_Extra"].ToString();
                                    worksheet.get_Range("B" + i.ToString()).Font.Size = 10;
                                    worksheet.get_Range("C" + i.ToString()).Value = doc["Serie"].ToString() + "," + doc["N_Folio"].ToString();

                                    worksheet.get_Range("C" + i.ToString()).Font.Size = 10;

                                    // Both amounts are parsed back from the string columns they
                                    // were stored in.
                                    Double importe = Convert.ToDouble(doc["Importe"]);
                                    Double Saldo = Convert.ToDouble(doc["Saldo"]);
                                    // This negation undoes the one applied at collection in the
                                    // overdue modes. Columns D and E of these rows turn red.
                                    if (Convert.ToDecimal(doc["doct"]) == 5 || Convert.ToDecimal(doc["doct"]) == 7)
                                    {
                                        importe = importe * -1;
                                        Saldo = Saldo * -1;
                                        worksheet.get_Range("D" + i.ToString()).Font.Color = Color.Red;
                                        worksheet.get_Range("E" + i.ToString()).Font.Color = Color.Red;
                                    }


                                    worksheet.get_Range("D" + i.ToString()).Value = importe;
                                    worksheet.get_Range("D" + i.ToString()).Font.Size = 10;
                                    worksheet.get_Range("E" + i.ToString()).Value = Saldo;
                                    worksheet.get_Range("E" + i.ToString()).Font.Size = 10;
                                    worksheet.get_Range("F" + i.ToString()).Value = doc["Referencia de Producto"];
                                    worksheet.get_Range("F" + i.ToString()).Font.Size = 10;
                                    worksheet.get_Range("G" + i.ToString()).Value = doc["Fecha_Vencimiento"];
                                    worksheet.get_Range("G" + i.ToString()).Font.Size = 10;
                                    worksheet.get_Range("H" + i.ToString()).Value = doc["Fecha"];
                                    worksheet.get_Range("H" + i.ToString()).Font.Size = 10;


                                    // Extra values follow the same packing rule as the headers, so
                                    // each value sits under its own header.
                                    if (camposExtras == 3)
                                    {

                                        worksheet.get_Range("I" + i.ToString()).Value = doc["Campo1"]?.ToString() + "";
                                        worksheet.get_Range("J" + i.ToString()).Value = doc["Campo2"]?.ToString() + "";
                                        worksheet.get_Range("K" + i.ToString()).Value = doc["Campo3"]?.ToString() + "";
                                    }
                                    else if (camposExtras == 2)
                                    {
                                        if (HeaderColumna1 != null && HeaderColumna1.Trim().Length > 0)
                                        {
                                            if (HeaderColumna2.Trim().Length > 0)
                                            {
                                                worksheet.get_Range("I" + i.ToString()).Value = doc["Campo1"]?.ToString() + "";
                                                worksheet.get_Range("J" + i.ToString()).Value = doc["Campo2"]?.ToString() + "";

                                            }
                                            else
                                            {
                                                worksheet.get_Range("I" + i.ToString()).Value = doc["Campo1"]?.ToString() + "";
                                                worksheet.get_Range("J" + i.ToString()).Value = doc["Campo3"]?.ToString() + "";


                                            }
                                        }
                                        else
                                        {
                                            worksheet.get_Range("I" + i.ToString()).Value = doc["Campo2"]?.ToString() + "";
                                            worksheet.get_Range("J" + i.ToString()).Value = doc["Campo3"]?.ToString() + "";
                                        }
                                    }
                                    else if (camposExtras == 1)
                                    {
                                        if (HeaderColumna1 != null && HeaderColumna1.Trim().Length > 0)
                                        {
                                            worksheet.get_Range("I" + i.ToString()).Value = doc["Campo1"]?.ToString() + "";

                                        }
                                        else if (HeaderColumna2 != null && HeaderColumna2.Trim().Length > 0)
                                        {
                                            worksheet.get_Range("I" + i.ToString()).Value = doc["Campo2"]?.ToString() + "";
                                        }
                                        else if (HeaderColumna3.Trim().Length > 0)
                                        {
                                            worksheet.get_Range("I" + i.ToString()).Value = doc["Campo3"]?.ToString() + "";
                                        }

                                    }

                                    if (camposExtras == 3)
                                    {
                                        worksheet.get_Range("I" + i.ToString()).Font.Size = 10;
                                        worksheet.get_Range("J" + i.ToString()).Font.Size = 10;
                                        worksheet.get_Range("K" + i.ToString()).Font.Size = 10;
                                    }
                                    else if (camposExtras == 2)
                                    {
                                        worksheet.get_Range("I" + i.ToString()).Font.Size = 10;
                                        worksheet.get_Range("J" + i.ToString()).Font.Size = 10;


                                    }
                                    else if (camposExtras == 1)
                                    {
                                        worksheet.get_Range("I" + i.ToString()).Font.Size = 10;

                                    }






                                    //ALINEACIONES

                                    worksheet.get_Range("A" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    worksheet.get_Range("A" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    worksheet.get_Range("B" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    worksheet.get_Range("B" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    worksheet.get_Range("C" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    worksheet.get_Range("C" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    worksheet.get_Range("D" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    worksheet.get_Range("D" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    worksheet.get_Range("E" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    worksheet.get_Range("E" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    worksheet.get_Range("F" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    worksheet.get_Range("F" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    worksheet.get_Range("G" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    worksheet.get_Range("G" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    worksheet.get_Range("H" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    worksheet.get_Range("H" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    if (camposExtras == 3)
                                    {
                                        worksheet.get_Range("I" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                        worksheet.get_Range("I" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                        worksheet.get_Range("J" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                        worksheet.get_Range("J" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                        worksheet.get_Range("K" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                        worksheet.get_Range("K" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    }
                                    else if (camposExtras == 2)
                                    {
                                        worksheet.get_Range("I" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                        worksheet.get_Range("I" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                        worksheet.get_Range("J" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                        worksheet.get_Range("J" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    }
                                    else if (camposExtras == 1)
                                    {
                                        worksheet.get_Range("I" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                        worksheet.get_Range("I" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    }

                                    // i advances only for written rows, so skipped type 4 rows
                                    // leave no gap in the block.
                                    i++;
                                }
                            }


                        }

                        // After the last document row, i is one row below it. The i++ leaves that
                        // row blank and puts the total on the next row. SUM runs from the block
                        // start to i-2, the last document row. Example: documents in rows 19 to
                        // 21, row 22 blank, total in row 23 with =SUM(D19:D21).
                        if (Convert.ToInt32(dr["CIDMONEDA"]) == 1)
                        {
                            // The number format is applied to the data rows through the blank row
                            // here, and again through the total row once the total is written.
                            worksheet.get_Range("D" + incioRangoCosts.ToString() + ":D" + i.ToString()).NumberFormat = "###,##0.00";
                            worksheet.get_Range("E" + incioRangoPagos.ToString() + ":E" + i.ToString()).NumberFormat = "###,##0.00";

                            i++;

                            // Currency 1 is labelled "S A L D O: ". Its totals are right-aligned,
                            // and B to E of the total row are filled yellow.
                            worksheet.get_Range("B" + i.ToString()).Value = "S A L D O: ";
                            worksheet.get_Range("B" + i.ToString()).Font.Size = 12;
                            worksheet.get_Range("B" + i.ToString()).Font.Bold = true;
                            worksheet.get_Range("C" + i.ToString()).Value = "Total: ";
                            worksheet.get_Range("D" + i.ToString()).Formula = "=SUM(D" + incioRangoCosts + ":D" + (i - 2) + ")";
                            worksheet.get_Range("E" + i.ToString()).Formula = "=SUM(E" + incioRangoPagos + ":E" + (i - 2) + ")";
                            worksheet.get_Range("D" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            worksheet.get_Range("D" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            worksheet.get_Range("E" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            worksheet.get_Range("E" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            worksheet.get_Range("B" + i.ToString() + ":E" + i.ToString()).Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                            worksheet.get_Range("D" + incioRangoCosts.ToString() + ":D" + i.ToString()).NumberFormat = "###,##0.00";
                            worksheet.get_Range("E" + incioRangoPagos.ToString() + ":E" + i.ToString()).NumberFormat = "###,##0.00";



                        }
                        else
                        {
                            // The number format covers only up to the blank row, so the total row
                            // of other currencies keeps the default format.
                            worksheet.get_Range("D" + incioRangoCosts.ToString() + ":D" + (i).ToString()).NumberFormat = "###,##0.00";
                            worksheet.get_Range("E" + incioRangoPagos.ToString() + ":E" + (i).ToString()).NumberFormat = "###,##0.00";


                            i++;
                            // Other currencies are labelled with their CSIMBOLO in upper case. SUM
                            // runs to i-1, which includes the blank row. Example: documents in
                            // rows 19 to 21 give a total in row 23 with =SUM(D19:D22).
                            worksheet.get_Range("B" + i.ToString()).Value = dr["CSIMBOLO"].ToString().ToUpper().Trim();
                            worksheet.get_Range("B" + i.ToString()).Font.Size = 12;
                            worksheet.get_Range("B" + i.ToString()).Font.Bold = true;

                            worksheet.get_Range("C" + i.ToString()).Value = "Total: ";
                            worksheet.get_Range("D" + i.ToString()).Formula = "=SUM(D" + incioRangoCosts + ":D" + (i - 1) + ")";
                            worksheet.get_Range("E" + i.ToString()).Formula = "=SUM(E" + incioRangoPagos + ":E" + (i - 1) + ")";
                            worksheet.get_Range("D" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            worksheet.get_Range("D" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            worksheet.get_Range("E" + i.ToString()).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            worksheet.get_Range("E" + i.ToString()).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            // i is left on this total row. The next block's +2 and the next
                            // client's +3 are counted from here.
                            worksheet.get_Range("B" + i.ToString() + ":E" + i.ToString()).Interior.Color = ColorTranslator.ToOle(Color.Yellow);

                        }

                    }



                }

                // The "Reporte clientes" path saves to StartupPath\Remisiones\Remisiones.xls; the
                // Remisiones folder is not created here. It then closes without saving again,
                // quits, and kills the process recorded earlier so that no Excel instance stays
                // running.
                if (formOrigen.Equals("Reporte clientes"))
                {
                    workbook.SaveAs(System.Windows.Forms.Application.StartupPath + "\\Remisiones\\Remisiones.xls", Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    workbook.Close(0, Missing.Value, Missing.Value);
                    app.Quit();
                    Process process = Process.GetProcessById(iExcelProcessId);
                    process.Kill();
                }
                else
                {
                    if (ExcelUnico)
                    {


                        // final shows the workbook in Excel without saving it here. Earlier
                        // clients' sections are in it because it was reopened from the shared
                        // file.
                        if (final)
                        {
                            excel.Visible = true;
                        }
                        else
                        {

                            // A new workbook has an empty Path and needs SaveAs to the fixed path.
                            // A reopened one already points there, so Save is enough. The next
                            // call then reopens this file and appends to it.
                            if (primerCliente || workbook.Path.Length == 0)
                            {
                                workbook.SaveAs(System.Windows.Forms.Application.StartupPath + "\\Remisiones\\Remisiones.xls", Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                            }
                            workbook.Save();
                            workbook.Close(0, Missing.Value, Missing.Value);
                            app.Quit();
                            // The process is killed after Quit so the next call can open the file
                            // in a fresh instance without one still running.
                            Process process = Process.GetProcessById(iExcelProcessId);
                            process.Kill();
                        }

                    }
                    else
                    {
                        // Without ExcelUnico, the workbook is left open and unsaved in a visible
                        // Excel for the user.
                        excel.Visible = true;
                    }
                }
            }

        }
    }
}
