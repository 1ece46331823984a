/*
 * Writes one client's document rows into a new Excel workbook through COM interop, grouped into
 * one block per currency with a totals row for each, then saves it as EnvioEstadosCuenta.xlsx in
 * the executable's folder. The method first looks the client up by id. It then fills fixed header
 * rows 5 to 10 and a client block from static members of the partial class, and walks dtMonedas,
 * pulling the matching rows of facturas into each block. The static row field is the shared
 * cursor: each section writes at row and then advances it. The Excel process id is read right
 * after start-up so that process can be killed once the file is saved and Excel has quit.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

namespace EnvioEstadoCuenta
{
    partial class ReportesExcel
    {
        /// <summary>
        /// cliente must hold at least four entries: [0] a numeric client id, [1] the number, [2]
        /// the name and [3] an RFC/C.P. value that is left out when it is an empty string. facturas
        /// rows are read by position (0 to 11) and by the names idDocumento, NombreServicio and
        /// CveServico. dtMonedas rows need idMonedaDetalle and Moneda. When facturas has no rows,
        /// the method ends after the client lookup without starting Excel or touching the output
        /// file.
        /// </summary>
        public static void GenerarGeneralDocumentos(String empresa, string formatofecha, DataTable facturas, DataTable dtMonedas, String[] cliente)
        {
            clsFuncionesConexionSQL conn = new clsFuncionesConexionSQL();
            clsFunciones funciones = new clsFunciones();

            // The connection is opened only for DatosClienteShort and is closed right after,
            // before any Excel work starts. Int32.Parse throws on a non-numeric cliente[0], so a
            // bad id fails here, before any workbook exists.
            SqlConnection cnnBDComercialv30 = conn.doConexionSQLBDComercial(empresa);
            DatosClienteShort(Int32.Parse(cliente[0]), cnnBDComercialv30);
            conn.doCerrarConexionSQL(cnnBDComercialv30);
            
            // mensaje is fixed to "Correo". That value selects the branch that builds a fresh
            // hidden workbook and, at the end, the save, quit and kill step.
            String mensaje = "Correo";

            // The time is captured once, so the print date shown on the sheet is the moment this
            // call started.
            DateTime dateTime = DateTime.Now;

            DataTable dt = facturas;
            // An empty facturas table starts no Excel instance, even when dtMonedas has rows.
            if (dt.Rows.Count > 0)
            {

                // lExcelPID receives the id of the Excel process that owns the application window.
                // It is the process that Process.Kill targets at the end.
                int lExcelPID = 0;
                int iRetValue = 0;

                // Starts a new Excel process through COM. It stays hidden and is ended explicitly
                // at the end of the method.
                Excel.Application excelApp = new Excel.Application();

                Excel.Workbook excelWorkBook = null;
                Excel.Worksheet excelWorkSheet = null;

                if (!mensaje.Equals("Correo"))
                {
                    if (ExcelUnico)
                    {
                        if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\EnvioEstadosCuenta.xlsx"))
                        {
                            File.Delete(System.Windows.Forms.Application.StartupPath + "\\EnvioEstadosCuenta.xlsx");
                        }

                        excelWorkBook = excelApp.Workbooks.Add(Missing.Value);
                        excelWorkSheet = excelWorkBook.Worksheets[1];
                        row = 7;
                    }

                    if (excelApp == null)
                    {
                        MessageBox.Show("Error al generar el reporte.", "Salida a Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    lExcelPID = 0;
                    iRetValue = KillProcess.GetWindowThreadProcessId(excelApp.Hwnd, ref lExcelPID);
                }
                else
                {
                    // Adds a blank workbook and takes its first worksheet. Every cell written
                    // later goes to this one sheet.
                    excelWorkBook = excelApp.Workbooks.Add(Missing.Value);
                    excelWorkSheet = excelWorkBook.Worksheets[1];

                    if (excelApp == null)
                    {
                        MessageBox.Show("Error al generar el reporte.", "Salida a Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }


                    lExcelPID = 0;
                    // GetWindowThreadProcessId maps Excel's main window handle (Hwnd) to its
                    // process id and writes that id into lExcelPID by reference.
                    iRetValue = KillProcess.GetWindowThreadProcessId(excelApp.Hwnd, ref lExcelPID);

                    // Keeps the Excel window hidden while the sheet is filled and saved.
                    excelApp.Visible = false;
                    // Row 11 is where the blank lines and the client block begin, just under the
                    // header lines written to rows 5-10.
                    row = 11;
                }

                // Landscape page setup for a table of ten fixed columns, A to J, plus up to three
                // optional ones, K to M.
                excelWorkSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;

                excelWorkSheet.Activate();

                // EntireColumn applies the width to the whole column, so the row number in the
                // address has no effect. A and B get 18, C gets 15, D to F get 12, and G to J get
                // 15.
                excelWorkSheet.Range["A" + row.ToString()].EntireColumn.ColumnWidth = 18;
                excelWorkSheet.Range["B" + row.ToString()].EntireColumn.ColumnWidth = 18;
                excelWorkSheet.Range["C" + row.ToString()].EntireColumn.ColumnWidth = 15;
                excelWorkSheet.Range["D" + row.ToString()].EntireColumn.ColumnWidth = 12;
                excelWorkSheet.Range["E" + row.ToString()].EntireColumn.ColumnWidth = 12;
                excelWorkSheet.Range["F" + row.ToString()].EntireColumn.ColumnWidth = 12;
                excelWorkSheet.Range["G" + row.ToString()].EntireColumn.ColumnWidth = 15;
                excelWorkSheet.Range["H" + row.ToString()].EntireColumn.ColumnWidth = 15;
                excelWorkSheet.Range["I" + row.ToString()].EntireColumn.ColumnWidth = 15;
                excelWorkSheet.Range["J" + row.ToString()].EntireColumn.ColumnWidth = 15;

                // headercolumnas counts how many of the three optional heading names are non-null
                // and not blank, from 0 to 3. A count of 1 adds column K, 2 adds K and L, and 3
                // adds K to M. The count alone decides widths, fill and borders. Which names are
                // set decides how names and values are mapped into those columns.
                int headercolumnas = 0;

                if (HeaderColumna1 != null)
                {
                    if (HeaderColumna1.Trim().Length > 0)
                    {
                        headercolumnas = headercolumnas + 1;
                    }
                }

                if (HeaderColumna2 != null)
                {
                    if (HeaderColumna2.Trim().Length > 0)
                    {
                        headercolumnas = headercolumnas + 1;
                    }
                }

                if (HeaderColumna3 != null)
                {
                    if (HeaderColumna3.Trim().Length > 0)
                    {
                        headercolumnas = headercolumnas + 1;
                    }
                }

                // Only the optional columns that will hold headings are widened to 15; unused ones
                // keep Excel's default width.
                if (headercolumnas == 3)
                {
                    excelWorkSheet.Range["K" + row.ToString()].EntireColumn.ColumnWidth = 15;
                    excelWorkSheet.Range["L" + row.ToString()].EntireColumn.ColumnWidth = 15;
                    excelWorkSheet.Range["M" + row.ToString()].EntireColumn.ColumnWidth = 15;
                }
                if (headercolumnas == 2)
                {
                    excelWorkSheet.Range["K" + row.ToString()].EntireColumn.ColumnWidth = 15;
                    excelWorkSheet.Range["L" + row.ToString()].EntireColumn.ColumnWidth = 15;
                }
                if (headercolumnas == 1)
                {
                    excelWorkSheet.Range["K" + row.ToString()].EntireColumn.ColumnWidth = 15;
                }




                // The six header lines fill column A at fixed rows, regardless of row, in reverse
                // order: encabezado1 lands at row 10 and encabezado6 at row 5. They are bold, size
                // 11.
                excelWorkSheet.Cells[10, 1].Value = encabezado1;
                excelWorkSheet.Cells[10, 1].Font.Size = 11;
                excelWorkSheet.Cells[10, 1].Font.Bold = true;
                excelWorkSheet.Cells[9, 1].Value = encabezado2;
                excelWorkSheet.Cells[9, 1].Font.Size = 11;
                excelWorkSheet.Cells[9, 1].Font.Bold = true;
                excelWorkSheet.Cells[8, 1].Value = encabezado3;
                excelWorkSheet.Cells[8, 1].Font.Size = 11;
                excelWorkSheet.Cells[8, 1].Font.Bold = true;
                excelWorkSheet.Cells[7, 1].Value = encabezado4;
                excelWorkSheet.Cells[7, 1].Font.Size = 11;
                excelWorkSheet.Cells[7, 1].Font.Bold = true;
                excelWorkSheet.Cells[6, 1].Value = encabezado5;
                excelWorkSheet.Cells[6, 1].Font.Size = 11;
                excelWorkSheet.Cells[6, 1].Font.Bold = true;
                excelWorkSheet.Cells[5, 1].Value = encabezado6;
                excelWorkSheet.Cells[5, 1].Font.Size = 11;
                excelWorkSheet.Cells[5, 1].Font.Bold = true;


                // Left alignment and vertical centering for the six header lines, matching the
                // client block below.
                excelWorkSheet.Cells[10, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[10, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                excelWorkSheet.Cells[9, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[9, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                excelWorkSheet.Cells[8, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[8, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                excelWorkSheet.Cells[7, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[7, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                excelWorkSheet.Cells[6, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[6, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                excelWorkSheet.Cells[5, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[5, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;



                // Two empty rows, 11 and 12 when row starts at 11, separate the header lines from
                // the client block.
                excelWorkSheet.Cells[row, 1].Value = "";
                excelWorkSheet.Cells[row, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[row, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                row = row + 1;
                excelWorkSheet.Cells[row, 1].Value = "";
                excelWorkSheet.Cells[row, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[row, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                row = row + 1;

                // Row trace from 11: CLIENTE is at 13, the name at 14, the number at 15,
                // encabezado7 at 17, encabezado8 at 18, observations at 19, a blank at 20, the
                // print date at 21, and the first currency heading row at 23.
                excelWorkSheet.Cells[row, 1].Value = "CLIENTE: ";
                excelWorkSheet.Cells[row, 1].Font.Size = 11;
                excelWorkSheet.Cells[row, 1].Font.Bold = true;
                excelWorkSheet.Cells[row, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[row, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                row = row + 1;

                // The bold label goes in column A and the client's name, cliente[2], in column B
                // of the same row.
                excelWorkSheet.Cells[row, 1].Value = "NOMBRE/RASON SOCIAL: ";
                excelWorkSheet.Cells[row, 1].Font.Size = 11;
                excelWorkSheet.Cells[row, 1].Font.Bold = true;
                excelWorkSheet.Cells[row, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[row, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                excelWorkSheet.Cells[row, 2].Value = cliente[2];
                excelWorkSheet.Cells[row, 2].Font.Size = 11;

                row = row + 1;

                excelWorkSheet.Cells[row, 1].Value = "NUMERO: ";
                excelWorkSheet.Cells[row, 1].Font.Size = 11;
                excelWorkSheet.Cells[row, 1].Font.Bold = true;
                excelWorkSheet.Cells[row, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[row, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                // The text format "@" is set before the value is written, so Excel stores
                // cliente[1] as text instead of converting it to a number, which would drop
                // leading zeros.
                excelWorkSheet.Cells[row, 2].NumberFormat = "@";
                excelWorkSheet.Cells[row, 2].Value = cliente[1];
                excelWorkSheet.Cells[row, 2].Font.Size = 11;

                // The RFC/C.P. label and value go in columns C and D of the number row only when
                // cliente[3] differs from the empty string. The value also gets the "@" text
                // format first.
                if (cliente[3] != "")
                {
                    excelWorkSheet.Cells[row, 3].Value = "RFC/C.P.: ";
                    excelWorkSheet.Cells[row, 3].Font.Size = 11;
                    excelWorkSheet.Cells[row, 3].Font.Bold = true;
                    excelWorkSheet.Cells[row, 3].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    excelWorkSheet.Cells[row, 3].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 4].NumberFormat = "@";
                    excelWorkSheet.Cells[row, 4].Value = cliente[3];
                    excelWorkSheet.Cells[row, 4].Font.Size = 11;
                }

                // Skipping two rows leaves one blank row between the client number and
                // encabezado7.
                row = row + 2;

                excelWorkSheet.Cells[row, 1].Value = encabezado7;
                excelWorkSheet.Cells[row, 1].Font.Size = 11;
                excelWorkSheet.Cells[row, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[row, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                row = row + 1;

                excelWorkSheet.Cells[row, 1].Value = encabezado8;
                excelWorkSheet.Cells[row, 1].Font.Size = 11;
                excelWorkSheet.Cells[row, 1].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                excelWorkSheet.Cells[row, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                row = row + 1;

                // When observaciones is off, the row stays empty but is still used up. Everything
                // below therefore sits at the same rows either way.
                if (observaciones)
                {
                    excelWorkSheet.Cells[row, 1].Value = "Observaciones: ";
                    excelWorkSheet.Cells[row, 1].Font.Size = 11;
                    excelWorkSheet.Cells[row, 1].Font.Bold = true;
                    // The observation text comes from a static member of FuncionesGlobales and is
                    // written in column B, next to the bold label.
                    excelWorkSheet.Cells[row, 2].Value = FuncionesGlobales.observacionesReportes;
                    excelWorkSheet.Cells[row, 2].Font.Size = 11;
                }
                else
                {
                    excelWorkSheet.Cells[row, 1].Value = "";
                }

                row = row + 1;

                excelWorkSheet.Cells[row, 1].Value = "";
                row = row + 1;

                // ToShortDateString uses the current culture's short date pattern, so the printed
                // date format follows the machine's regional settings.
                excelWorkSheet.Cells[row, 1].Value = "FECHA DE IMPRESIÓN: " + dateTime.ToShortDateString();
                excelWorkSheet.Cells[row, 1].Font.Size = 11;
                excelWorkSheet.Cells[row, 1].Font.Bold = true;

                // Moving two rows down leaves a blank row before the first currency heading row.
                row = row + 2;
                
                // primero marks the first currency block, which starts at the current row. Each
                // later block starts six rows below the previous totals row, leaving five empty
                // rows between blocks.
                bool primero = true;

                // Builds one block per dtMonedas row, in table order: a gray heading row, the
                // matching documents, one blank row, and a yellow totals row.
                foreach (DataRow dtRow in dtMonedas.Rows)
                {
                    if (primero == false)
                        row = row +6;
                    primero = false;

                    // The ten fixed headings take columns A to J in every block. Optional headings
                    // follow from K onward.
                    excelWorkSheet.Cells[row, 1].Value = "MONEDA: ";
                    excelWorkSheet.Cells[row, 1].Font.Size = 10;
                    excelWorkSheet.Cells[row, 2].Value = "DESCRIPCION:";
                    excelWorkSheet.Cells[row, 2].Font.Size = 10;
                    excelWorkSheet.Cells[row, 3].Value = "FECHA OPERACIÓN :";
                    excelWorkSheet.Cells[row, 3].Font.Size = 10;
                    excelWorkSheet.Cells[row, 4].Value = "FECHA VENCIMIENTO :";
                    excelWorkSheet.Cells[row, 4].Font.Size = 10;
                    excelWorkSheet.Cells[row, 5].Value = "TOTAL :";
                    excelWorkSheet.Cells[row, 5].Font.Size = 10;
                    excelWorkSheet.Cells[row, 6].Value = "SALDO :";
                    excelWorkSheet.Cells[row, 6].Font.Size = 10;
                    excelWorkSheet.Cells[row, 7].Value = "VENC. :";
                    excelWorkSheet.Cells[row, 7].Font.Size = 10;
                    excelWorkSheet.Cells[row, 8].Value = "DOCUMENTO :";
                    excelWorkSheet.Cells[row, 8].Font.Size = 10;
                    excelWorkSheet.Cells[row, 9].Value = "B.O.C. :";
                    excelWorkSheet.Cells[row, 9].Font.Size = 10;
                    excelWorkSheet.Cells[row, 10].Value = "OBSERVACIONES :";
                    excelWorkSheet.Cells[row, 10].Font.Size = 10;

                    // Optional headings are packed left into K, L and M in the order 1, 2, 3,
                    // skipping blank ones. For example, with HeaderColumna1 blank and the other
                    // two set, K shows HeaderColumna2 and L shows HeaderColumna3. The data rows
                    // below use the same packing.
                    if (headercolumnas == 3)
                    {
                        excelWorkSheet.Cells[row, 11].Value = HeaderColumna1;
                        excelWorkSheet.Cells[row, 11].Font.Size = 10;
                        excelWorkSheet.Cells[row, 12].Value = HeaderColumna2;
                        excelWorkSheet.Cells[row, 12].Font.Size = 10;
                        excelWorkSheet.Cells[row, 13].Value = HeaderColumna3;
                        excelWorkSheet.Cells[row, 13].Font.Size = 10;
                    }
                    else
                    {
                        // With two headings set, the possible pairs are 1+2, 1+3 and 2+3. The
                        // nested tests pick the pair and keep that order.
                        if (headercolumnas == 2)
                        {
                            if (HeaderColumna1 != null && HeaderColumna1.Trim().Length > 0)
                            {
                                if (HeaderColumna2 != null && HeaderColumna2.Trim().Length > 0)
                                {
                                    excelWorkSheet.Cells[row, 11].Value = HeaderColumna1;
                                    excelWorkSheet.Cells[row, 11].Font.Size = 10;
                                    excelWorkSheet.Cells[row, 12].Value = HeaderColumna2;
                                    excelWorkSheet.Cells[row, 12].Font.Size = 10;
                                }
                                else
                                {
                                    excelWorkSheet.Cells[row, 11].Value = HeaderColumna1;
                                    excelWorkSheet.Cells[row, 11].Font.Size = 10;
                                    excelWorkSheet.Cells[row, 12].Value = HeaderColumna3;
                                    excelWorkSheet.Cells[row, 12].Font.Size = 10;
                                }
                            }
                            else
                            {
                                excelWorkSheet.Cells[row, 11].Value = HeaderColumna2;
                                excelWorkSheet.Cells[row, 11].Font.Size = 10;
                                excelWorkSheet.Cells[row, 12].Value = HeaderColumna3;
                                excelWorkSheet.Cells[row, 12].Font.Size = 10;
                            }
                        }
                        else
                        {
                            // With one heading set, the first non-blank of HeaderColumna1, 2 and 3
                            // goes to K.
                            if (headercolumnas == 1)
                            {
                                if (HeaderColumna1.Trim().Length > 0)
                                {
                                    excelWorkSheet.Cells[row, 11].Value = HeaderColumna1;
                                    excelWorkSheet.Cells[row, 11].Font.Size = 10;
                                }
                                else
                                {
                                    if (HeaderColumna2.Trim().Length > 0)
                                    {
                                        excelWorkSheet.Cells[row, 11].Value = HeaderColumna2;
                                        excelWorkSheet.Cells[row, 11].Font.Size = 10;
                                    }
                                    else
                                    {
                                        if (HeaderColumna3.Trim().Length > 0)
                                        {
                                            excelWorkSheet.Cells[row, 11].Value = HeaderColumna3;
                                            excelWorkSheet.Cells[row, 11].Font.Size = 10;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Heading cells are centered both ways. Optional columns get the same
                    // treatment only when they are in use.
                    excelWorkSheet.Cells[row, 1].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excelWorkSheet.Cells[row, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 2].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excelWorkSheet.Cells[row, 2].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 3].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excelWorkSheet.Cells[row, 3].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 4].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excelWorkSheet.Cells[row, 4].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 5].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excelWorkSheet.Cells[row, 5].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 6].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excelWorkSheet.Cells[row, 6].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 7].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excelWorkSheet.Cells[row, 7].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 8].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excelWorkSheet.Cells[row, 8].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 9].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excelWorkSheet.Cells[row, 9].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 10].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excelWorkSheet.Cells[row, 10].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    // Aligns only as many optional heading cells as headercolumnas counts.
                    if (headercolumnas == 3)
                    {
                        excelWorkSheet.Cells[row, 11].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        excelWorkSheet.Cells[row, 11].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                        excelWorkSheet.Cells[row, 12].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        excelWorkSheet.Cells[row, 12].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                        excelWorkSheet.Cells[row, 13].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        excelWorkSheet.Cells[row, 13].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        
                    }
                    if (headercolumnas == 2)
                    {
                        excelWorkSheet.Cells[row, 11].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        excelWorkSheet.Cells[row, 11].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                        excelWorkSheet.Cells[row, 12].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        excelWorkSheet.Cells[row, 12].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    }
                    if (headercolumnas == 1)
                    {
                        excelWorkSheet.Cells[row, 11].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        excelWorkSheet.Cells[row, 11].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    }


                    // The gray fill spans from A to the last column in use: J, K, L or M for 0, 1,
                    // 2 or 3 optional headings.
                    if (headercolumnas == 3)
                    {
                        excelWorkSheet.Range["A" + row.ToString() + ":M" + row.ToString()].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
                    }
                    if (headercolumnas == 2)
                    {
                        excelWorkSheet.Range["A" + row.ToString() + ":L" + row.ToString()].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
                    }
                    if (headercolumnas == 1)
                    {
                        excelWorkSheet.Range["A" + row.ToString() + ":K" + row.ToString()].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
                    }
                    if (headercolumnas == 0)
                    {
                        excelWorkSheet.Range["A" + row.ToString() + ":J" + row.ToString()].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
                    }


                    // Each heading cell gets its own thin continuous outline, because BorderAround
                    // on a single cell outlines just that cell.
                    excelWorkSheet.Range["A" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    excelWorkSheet.Range["B" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    excelWorkSheet.Range["C" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    excelWorkSheet.Range["D" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    excelWorkSheet.Range["E" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    excelWorkSheet.Range["F" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    excelWorkSheet.Range["G" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    excelWorkSheet.Range["H" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    excelWorkSheet.Range["I" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    excelWorkSheet.Range["J" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    // Borders for K to M follow the same count as the fill, so the outlined cells
                    // match the gray range.
                    if (headercolumnas == 3)
                    {
                        excelWorkSheet.Range["K" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                        excelWorkSheet.Range["L" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                        excelWorkSheet.Range["M" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                        
                    }
                    else
                    {
                        if (headercolumnas == 2)
                        {
                            excelWorkSheet.Range["K" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                            excelWorkSheet.Range["L" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                        }
                        else
                        {
                            if (headercolumnas == 1)
                            {
                                excelWorkSheet.Range["K" + row.ToString()].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                            }
                        }
                    }
                    

                    row = row + 1;




                    // rInicio is the first document row of this block. The totals formulas and
                    // number formats below start from it.
                    int rInicio = row;
                    // Every currency block rescans all of facturas. So a document whose currency
                    // id matches no dtMonedas row is never written, and a currency listed twice in
                    // dtMonedas repeats its documents.
                    foreach (DataRow factura in dt.Rows)
                    {



                        // Column 8 of a document is compared with the block's idMonedaDetalle.
                        // Both go through Convert.ToInt16, which throws OverflowException for
                        // values outside -32768 to 32767.
                        if (Convert.ToInt16(factura[8]) == Convert.ToInt16(dtRow["idMonedaDetalle"]))
                        {

                            // Rows with idDocumento 4 are dropped when factura[7] is below a
                            // minimum: importeMin for currency id 1, importeMinExt for any other
                            // currency. For example, if importeMin were 10, a type-4 row in
                            // currency 1 with factura[7] = 5 is skipped and one with 12 is
                            // written. Other document types are written at any amount.
                            if (Convert.ToInt16(dtRow["idMonedaDetalle"]) == 1)
                            {
                                if (Convert.ToInt32(factura["idDocumento"]) == 4 && Convert.ToDouble(factura[7]) < importeMin)
                                    continue;
                            }
                            else
                            {
                                if (Convert.ToInt32(factura["idDocumento"]) == 4 && Convert.ToDouble(factura[7]) < importeMinExt)
                                    continue;
                            }

                            excelWorkSheet.Cells[row, 1].Value = factura[0];
                            excelWorkSheet.Cells[row, 1].Font.Size = 10;
                            excelWorkSheet.Cells[row, 2].Value = factura[1];
                            excelWorkSheet.Cells[row, 2].Font.Size = 10;
                            excelWorkSheet.Cells[row, 3].Value = factura[2];
                            excelWorkSheet.Cells[row, 3].Font.Size = 10;
                            // DBNull.ToString() gives an empty string, so a missing service name
                            // or key leaves only the surrounding text in the cell.
                            excelWorkSheet.Cells[row, 4].Value = factura["NombreServicio"]?.ToString().Trim() + " (" + factura["CveServico"]?.ToString().Trim();
                            excelWorkSheet.Cells[row, 4].Font.Size = 10;
                            excelWorkSheet.Cells[row, 5].Value = factura[3];
                            excelWorkSheet.Cells[row, 5].Font.Size = 10;
                            excelWorkSheet.Cells[row, 6].Value = factura[4];
                            excelWorkSheet.Cells[row, 6].Font.Size = 10;
                            excelWorkSheet.Cells[row, 7].Value = factura[5];
                            excelWorkSheet.Cells[row, 7].Font.Size = 10;
                            excelWorkSheet.Cells[row, 8].Value = factura[6];
                            excelWorkSheet.Cells[row, 8].Font.Size = 10;
                            excelWorkSheet.Cells[row, 9].Value = Convert.ToDecimal(factura[6]) - Convert.ToDecimal(factura[7]);
                            excelWorkSheet.Cells[row, 9].Font.Size = 10;
                            excelWorkSheet.Cells[row, 10].Value = factura[7];
                            excelWorkSheet.Cells[row, 10].Font.Size = 10;

                            // factura[9], [10] and [11] belong to HeaderColumna1, 2 and 3 and are
                            // packed into K onward, just as the headings are. Each is written as
                            // its string form plus a trailing space; a null value gives just the
                            // space.
                            if (headercolumnas == 3)
                            {
                                excelWorkSheet.Cells[row, 11].Value = factura[9]?.ToString() + " ";
                                excelWorkSheet.Cells[row, 12].Value = factura[10]?.ToString() + " ";
                                excelWorkSheet.Cells[row, 13].Value = factura[11]?.ToString() + " ";
                            }
                            else
                            {
                                if (headercolumnas == 2)
                                {
                                    // Uses the same pair selection as the heading row: 1+2 takes
                                    // [9] and [10], 1+3 takes [9] and [11], and 2+3 takes [10] and
                                    // [11]. This keeps each value under its heading.
                                    if (HeaderColumna1 != null && HeaderColumna1.Trim().Length > 0)
                                    {


                                        if (HeaderColumna2 != null && HeaderColumna2.Trim().Length > 0)
                                        {
                                            excelWorkSheet.Cells[row, 11].Value = factura[9]?.ToString() + " ";
                                            excelWorkSheet.Cells[row, 12].Value = factura[10]?.ToString() + " ";
                                        }
                                        else
                                        {
                                            excelWorkSheet.Cells[row, 11].Value = factura[9]?.ToString() + " ";
                                            excelWorkSheet.Cells[row, 12].Value = factura[11]?.ToString() + " ";
                                        }
                                    }
                                    else
                                    {
                                        excelWorkSheet.Cells[row, 11].Value = factura[10]?.ToString() + " ";
                                        excelWorkSheet.Cells[row, 12].Value = factura[11]?.ToString() + " ";
                                    }
                                }
                                else
                                {
                                    // With one heading set, the first non-blank heading picks
                                    // which of factura[9], [10] or [11] goes to K, in the same
                                    // order as the heading row.
                                    if (headercolumnas == 1)
                                    {
                                        if (HeaderColumna1.Trim().Length > 0)
                                        {
                                            excelWorkSheet.Cells[row, 11].Value = factura[9]?.ToString() + " ";
                                        }
                                        else
                                        {
                                            if (HeaderColumna2.Trim().Length > 0)
                                            {
                                                excelWorkSheet.Cells[row, 11].Value = factura[10]?.ToString() + " ";
                                            }
                                            else
                                            {
                                                if (HeaderColumna3.Trim().Length > 0)
                                                {
                                                    excelWorkSheet.Cells[row, 11].Value = factura[11]?.ToString() + " ";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Font size for the optional cells is set separately, once the values
                            // are in place.
                            if (headercolumnas == 3)
                            {
                                excelWorkSheet.Cells[row, 11].Font.Size = 10;
                                excelWorkSheet.Cells[row, 12].Font.Size = 10;
                                excelWorkSheet.Cells[row, 13].Font.Size = 10;
                            }
                            if (headercolumnas == 2)
                            {
                                excelWorkSheet.Cells[row, 11].Font.Size = 10;
                                excelWorkSheet.Cells[row, 12].Font.Size = 10;
                            }
                            if (headercolumnas == 1)
                            {
                                excelWorkSheet.Cells[row, 11].Font.Size = 10;
                            }






                            // Data cells A to F are centered, G to J are right-aligned, and the
                            // optional columns K to M are left-aligned.
                            excelWorkSheet.Cells[row, 1].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            excelWorkSheet.Cells[row, 1].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                            excelWorkSheet.Cells[row, 2].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            excelWorkSheet.Cells[row, 2].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                            excelWorkSheet.Cells[row, 3].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            excelWorkSheet.Cells[row, 3].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                            excelWorkSheet.Cells[row, 4].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            excelWorkSheet.Cells[row, 4].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                            excelWorkSheet.Cells[row, 5].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            excelWorkSheet.Cells[row, 5].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                            excelWorkSheet.Cells[row, 6].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            excelWorkSheet.Cells[row, 6].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                            excelWorkSheet.Cells[row, 7].HorizontalAlignment = XlHAlign.xlHAlignRight;
                            excelWorkSheet.Cells[row, 7].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                            excelWorkSheet.Cells[row, 8].HorizontalAlignment = XlHAlign.xlHAlignRight;
                            excelWorkSheet.Cells[row, 8].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                            excelWorkSheet.Cells[row, 9].HorizontalAlignment = XlHAlign.xlHAlignRight;
                            excelWorkSheet.Cells[row, 9].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                            excelWorkSheet.Cells[row, 10].HorizontalAlignment = XlHAlign.xlHAlignRight;
                            excelWorkSheet.Cells[row, 10].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                            if (headercolumnas == 3)
                            {
                                excelWorkSheet.Cells[row, 11].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                                excelWorkSheet.Cells[row, 11].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                                excelWorkSheet.Cells[row, 12].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                                excelWorkSheet.Cells[row, 12].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                                excelWorkSheet.Cells[row, 13].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                                excelWorkSheet.Cells[row, 13].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            }
                            if (headercolumnas == 2)
                            {
                                excelWorkSheet.Cells[row, 11].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                                excelWorkSheet.Cells[row, 11].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                                excelWorkSheet.Cells[row, 12].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                                excelWorkSheet.Cells[row, 12].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;


                            }
                            if (headercolumnas == 1)
                            {
                                excelWorkSheet.Cells[row, 11].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                                excelWorkSheet.Cells[row, 11].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                            }



                            // row advances only after a written row, so skipped documents leave no
                            // gaps in the block.
                            row = row + 1;
                        }
                    }

                    // Leaves one blank row after the last document and puts the totals on the next
                    // row. The SUM ranges run from rInicio to row-1, so they include that blank
                    // row, which adds nothing. Example: with rInicio 24 and documents in rows 24
                    // to 26, the loop ends at 27, the totals go on 28, and H28 sums H24:H27. With
                    // no documents, the totals go on 25 and each sum is 0.
                    row = row + 1;
                    //Para la sumatoria
                    excelWorkSheet.Range["C" + rInicio.ToString() + ":I" + (row).ToString()].NumberFormat = "#,##0.00";
                    // The overlapping ranges together give columns C to M, from rInicio through
                    // the totals row, two decimals with thousands separators.
                    excelWorkSheet.Range["H" + rInicio.ToString() + ":K" + (row).ToString()].NumberFormat = "#,##0.00";
                    excelWorkSheet.Range["I" + rInicio.ToString() + ":M" + (row).ToString()].NumberFormat = "#,##0.00";
                    excelWorkSheet.Range["J" + rInicio.ToString() + ":M" + (row).ToString()].NumberFormat = "#,##0.00";
                    // The currency name, upper-cased and trimmed, labels the totals row in bold
                    // size 12 in column F, with "TOTAL: " in G.
                    excelWorkSheet.Cells[row, 6].Value = dtRow["Moneda"].ToString().ToUpper().Trim();
                    excelWorkSheet.Cells[row, 6].Font.Size = 12;
                    excelWorkSheet.Cells[row, 6].Font.Bold = true;
                    excelWorkSheet.Cells[row, 7].Value = "TOTAL: ";
                    excelWorkSheet.Cells[row, 8].Formula = "=SUM(H" + rInicio.ToString() + ":H" + (row - 1).ToString() + ")";
                    excelWorkSheet.Cells[row, 9].Formula = "=SUM(I" + rInicio.ToString() + ":I" + (row - 1).ToString() + ")";
                    excelWorkSheet.Cells[row, 10].Formula = "=SUM(J" + rInicio.ToString() + ":J" + (row - 1).ToString() + ")";
                    excelWorkSheet.Cells[row, 8].HorizontalAlignment = XlHAlign.xlHAlignRight;
                    excelWorkSheet.Cells[row, 10].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 9].HorizontalAlignment = XlHAlign.xlHAlignRight;
                    excelWorkSheet.Cells[row, 9].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    excelWorkSheet.Cells[row, 10].HorizontalAlignment = XlHAlign.xlHAlignRight;
                    excelWorkSheet.Cells[row, 10].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;



                    

                    // A yellow fill on F to J marks the totals row. The next block's heading row
                    // lands six rows below it.
                    excelWorkSheet.Range["F" + row.ToString() + ":J" + row.ToString()].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);



                }

                // The workbook always goes to the same file in the executable's folder. Any
                // existing file is deleted first so SaveAs finds nothing at that path, which means
                // each call replaces the file written by the previous call.
                if (mensaje.Equals("Correo"))
                {
                    if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\EnvioEstadosCuenta.xlsx"))
                    {
                        File.Delete(System.Windows.Forms.Application.StartupPath + "\\EnvioEstadosCuenta.xlsx");
                    }
                    // xlNoChange keeps the current access mode. The other SaveAs options are
                    // passed as Type.Missing, so they take their defaults.
                    excelWorkBook.SaveAs(System.Windows.Forms.Application.StartupPath + "\\EnvioEstadosCuenta.xlsx", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // Closing with 0 (false) skips a second save, because SaveAs has already
                    // written the file.
                    excelWorkBook.Close(0, Type.Missing, Type.Missing);
                    // Quit asks Excel to exit. COM references still held by this method can keep
                    // the process running, so the process found at start-up is then ended
                    // directly.
                    excelApp.Quit();

                    // The id is the one captured in lExcelPID right after Excel started.
                    // GetProcessById throws ArgumentException when no running process has that id.
                    Process process = Process.GetProcessById(lExcelPID);
                    process.Kill();
                }
            }
        }
    }
}
