/*
 * Builds a client's statement of account as an Excel worksheet through COM interop, then leaves
 * the Excel window open for the user. GenerarGeneralUnicoDocumentos first opens a database
 * connection for the company, but only to call DatosClienteShort with the client number. It then
 * writes a fixed header block, a client block and one table per row of dtMonedas. Each table lists
 * the matching rows of facturas and ends with a totals row built from SUM formulas. The row cursor
 * i is a class-level field shared across the partial class, as are the encabezado texts, the
 * optional titles HeaderColumna1 to HeaderColumna3, the observaciones flag and the importeMin and
 * importeMinExt thresholds; of these, this method only writes i.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    partial class ReportesExcel
    {
        /// <summary>
        /// cliente is read by index: [0] must parse as an int for DatosClienteShort, [1] is the
        /// phone, [2] the code shown beside Código: and [3] an optional mobile number. facturas
        /// rows are read by position 0 to 11 and by the named columns Fecha, Vencimiento,
        /// TipoApunte and Importe. dtMonedas rows must have NIFCliente and CodigoDivisa. Nothing is
        /// returned, and the workbook is not saved here.
        /// </summary>
        public static void GenerarGeneralUnicoDocumentos(string empresa, string formatofecha, DataTable facturas, DataTable dtMonedas, string[] cliente)
        {
            clsFuncionesConexionSQL conexion = new clsFuncionesConexionSQL();
            clsFunciones Funciones = new clsFunciones();
            // The connection is used only for the DatosClienteShort call and is closed before any
            // Excel work starts.
            System.Data.SqlClient.SqlConnection conn = conexion.doConexionSQLBDComercial(empresa);
            // int.Parse throws FormatException when cliente[0] is not a whole number, which
            // happens before Excel is started.
            DatosClienteShort(int.Parse(cliente[0]), conn);
            conexion.doCerrarConexionSQL(conn);


            // flag_Encabezado starts true and is tested only once, so the first branch below is
            // the one this method takes: a new workbook is added and the row cursor i is reset to
            // 7.
            bool flag_Encabezado = true;
            // Captured once, so every part of the sheet shows the same moment; only its date part
            // is written, on the Fecha line above the tables.
            DateTime Hoy = DateTime.Now; //Variable de control de Fecha-Hora Actual

            // A new Excel instance is started on every call, even when facturas turns out to be
            // empty; the instance is made visible at the end either way.
            Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook oWB = null;
            Microsoft.Office.Interop.Excel.Worksheet oSheet = null;

            // tablacabeceras is the same DataTable object as facturas, not a copy, so both names
            // read one set of rows.
            DataTable tablacabeceras = facturas;

            // With no rows in facturas, no workbook is added and nothing is written; only the
            // final Visible line runs, showing an empty Excel window.
            if (tablacabeceras.Rows.Count > 0)
            {
                int x = 0;

                if (flag_Encabezado == true)
                {
                    flag_Encabezado = false;
                    // Passing Missing.Value leaves Add's optional template argument unset, which
                    // gives a blank workbook. Worksheets[1] is its first sheet, because Excel
                    // collections count from 1.
                    oWB = oXL.Workbooks.Add(Missing.Value);
                    oSheet = oWB.Worksheets[1];
                    // Row 7 is where the cursor starts. The fixed header block above it is written
                    // by direct cell addresses, not through i.
                    i = 7;
                }
                else
                {
                    oSheet = oWB.Worksheets[1];
                    i = i + 3;
                }

                if (oXL == null)
                {
                    System.Windows.Forms.MessageBox.Show(encabezado23, encabezado24, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                x = 0;
                int h = 0;

                x = 0;
                h = KillProcess.GetWindowThreadProcessId(oXL.Hwnd, ref x);

                // Sets landscape printing for the sheet, then activates it so it is the sheet on
                // view once Excel is shown.
                oSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                oSheet.Activate();

                // Only the column letter matters here: EntireColumn sets the width of the whole
                // column, whatever row i names. C to L are the ten fixed table columns.
                oSheet.Range["C" + i.ToString()].EntireColumn.ColumnWidth = 18;
                oSheet.Range["D" + i.ToString()].EntireColumn.ColumnWidth = 18;
                oSheet.Range["E" + i.ToString()].EntireColumn.ColumnWidth = 15;
                oSheet.Range["F" + i.ToString()].EntireColumn.ColumnWidth = 12;
                oSheet.Range["G" + i.ToString()].EntireColumn.ColumnWidth = 12;
                oSheet.Range["H" + i.ToString()].EntireColumn.ColumnWidth = 12;
                oSheet.Range["I" + i.ToString()].EntireColumn.ColumnWidth = 15;
                oSheet.Range["J" + i.ToString()].EntireColumn.ColumnWidth = 15;
                oSheet.Range["K" + i.ToString()].EntireColumn.ColumnWidth = 15;
                oSheet.Range["L" + i.ToString()].EntireColumn.ColumnWidth = 15;

                // tamano counts how many of the three optional column titles are non-null and
                // non-blank after trimming, giving 0 to 3. It decides how many extra columns,
                // starting at M, every header row, data row, fill and border uses. Example: the
                // titles "Obra", null and "  " give tamano 1.
                int tamano = 0;
                if (HeaderColumna1 != null)
                {
                    if (HeaderColumna1.Trim().Length > 0)
                    {
                        tamano++;
                    }
                }

                if (HeaderColumna2 != null)
                {
                    if (HeaderColumna2.Trim().Length > 0)
                    {
                        tamano++;
                    }
                }

                if (HeaderColumna3 != null)
                {
                    if (HeaderColumna3.Trim().Length > 0)
                    {
                        tamano++;
                    }
                }

                // Widths go to the first tamano columns from M onward, not to the columns that
                // match the title numbers. With only HeaderColumna3 filled, column M is widened
                // and later holds that title.
                if (tamano == 3)
                {
                    oSheet.Range["M" + i.ToString()].EntireColumn.ColumnWidth = 15;//Columna1
                    oSheet.Range["N" + i.ToString()].EntireColumn.ColumnWidth = 15;//Columna2
                    oSheet.Range["O" + i.ToString()].EntireColumn.ColumnWidth = 15;//Columna3
                }

                if (tamano == 2)
                {
                    oSheet.Range["M" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    oSheet.Range["N" + i.ToString()].EntireColumn.ColumnWidth = 15;
                }

                if (tamano == 1)
                {
                    oSheet.Range["M" + i.ToString()].EntireColumn.ColumnWidth = 15;
                }

                // The fixed block from C2 to C7 takes encabezado1 to encabezado6, each bold at
                // size 11, at fixed addresses that do not depend on i.
                oSheet.Range["C2"].Value = encabezado1;
                oSheet.Range["C2"].Font.Size = 11;
                oSheet.Range["C2"].Font.Bold = true;

                oSheet.Range["C3"].Value = encabezado2;
                oSheet.Range["C3"].Font.Size = 11;
                oSheet.Range["C3"].Font.Bold = true;

                oSheet.Range["C4"].Value = encabezado3;
                oSheet.Range["C4"].Font.Size = 11;
                oSheet.Range["C4"].Font.Bold = true;

                oSheet.Range["C5"].Value = encabezado4;
                oSheet.Range["C5"].Font.Size = 11;
                oSheet.Range["C5"].Font.Bold = true;

                oSheet.Range["C6"].Value = encabezado5;
                oSheet.Range["C6"].Font.Size = 11;
                oSheet.Range["C6"].Font.Bold = true;

                oSheet.Range["C7"].Value = encabezado6;
                oSheet.Range["C7"].Font.Size = 11;
                oSheet.Range["C7"].Font.Bold = true;

                // Left and vertically centred alignment for the fixed block in C2 to C7.
                oSheet.Range["C2"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C2"].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                oSheet.Range["C3"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C3"].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                oSheet.Range["C4"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C4"].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                oSheet.Range["C5"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C5"].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                oSheet.Range["C6"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C6"].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                oSheet.Range["C7"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C7"].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                // i is 7 here, so this step and the next write to C7 and C8, and the client block
                // begins at row 9.
                oSheet.Range["C" + i.ToString()].Value = "";
                oSheet.Range["C" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                i = i + 1;
                oSheet.Range["C" + i.ToString()].Value = "";
                oSheet.Range["C" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;


                // Row trace from i = 7: Cuenta at 9, Código at 10, Teléfono at 11, encabezado7 at
                // 13, encabezado8 at 14, observations at 15, blank at 16, Fecha at 17, first
                // currency header at 19.
                i = i + 1;
                oSheet.Range["C" + i.ToString()].Value = "Cuenta:";
                oSheet.Range["C" + i.ToString()].Font.Size = 11;
                oSheet.Range["C" + i.ToString()].Font.Bold = true;
                oSheet.Range["C" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                i = i + 1;
                // The Código label goes in C, and cliente[2] is written beside it in D on the same
                // row.
                oSheet.Range["C" + i.ToString()].Value = "Código:";
                oSheet.Range["C" + i.ToString()].Font.Size = 11;
                oSheet.Range["C" + i.ToString()].Font.Bold = true;
                oSheet.Range["C" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                oSheet.Range["D" + i.ToString()].Value = cliente[2];
                oSheet.Range["D" + i.ToString()].Font.Size = 11;

                i = i + 1;
                oSheet.Range["C" + i.ToString()].Value = "Teléfono:";
                oSheet.Range["C" + i.ToString()].Font.Size = 11;
                oSheet.Range["C" + i.ToString()].Font.Bold = true;
                oSheet.Range["C" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                // The "@" text format is set before the value is written, so Excel stores the
                // phone as text and keeps leading zeros or symbols instead of turning it into a
                // number.
                oSheet.Range["D" + i.ToString()].NumberFormat = "@";
                oSheet.Range["D" + i.ToString()].Value = cliente[1];//Telefono
                oSheet.Range["D" + i.ToString()].Font.Size = 11;

                // The Móvil label and value go in E and F on the Teléfono row, and only when
                // cliente[3] is not the empty string. The value gets the same text format as the
                // phone.
                if (cliente[3] != "")
                {
                    oSheet.Range["E" + i.ToString()].Value = "Móvil:";
                    oSheet.Range["E" + i.ToString()].Font.Size = 11;
                    oSheet.Range["E" + i.ToString()].Font.Bold = true;
                    oSheet.Range["E" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    oSheet.Range["E" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    oSheet.Range["F" + i.ToString()].NumberFormat = "@";
                    oSheet.Range["F" + i.ToString()].Value = cliente[3];
                    oSheet.Range["F" + i.ToString()].Font.Size = 11;
                }
                // Steps two rows, which leaves one empty row between the Teléfono line and
                // encabezado7.
                i = i + 2;
                oSheet.Range["C" + i.ToString()].Value = encabezado7;
                oSheet.Range["C" + i.ToString()].Font.Size = 11;
                oSheet.Range["C" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                i = i + 1;
                oSheet.Range["C" + i.ToString()].Value = encabezado8;
                oSheet.Range["C" + i.ToString()].Font.Size = 11;
                oSheet.Range["C" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.Range["C" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                i = i + 1;
                // observaciones is a class-level flag. When it is set, the label comes from
                // FCN.Buscar with the key "ParaOBSLetraCambio" and the company, and the text comes
                // from FuncionesGlobales.observacionesReportes. Otherwise the row is left blank,
                // so the layout below moves by the same number of rows either way.
                if (observaciones == true)
                {
                    oSheet.Range["C" + i.ToString()].Value = FCN.Buscar("ParaOBSLetraCambio", empresa);
                    oSheet.Range["C" + i.ToString()].Font.Size = 11;
                    oSheet.Range["C" + i.ToString()].Font.Bold = true;
                    oSheet.Range["D" + i.ToString()].Value = FuncionesGlobales.observacionesReportes;
                    oSheet.Range["D" + i.ToString()].Font.Size = 11;
                }
                else
                {
                    oSheet.Range["C" + i.ToString()].Value = "";
                }

                i = i + 1;
                oSheet.Range["C" + i.ToString()].Value = "";
                i = i + 1;
                // ToShortDateString uses the current culture's short date pattern, so the text
                // depends on the machine's regional settings.
                oSheet.Range["C" + i.ToString()].Value = "Fecha [" + Hoy.ToShortDateString();
                oSheet.Range["C" + i.ToString()].Font.Size = 11;
                oSheet.Range["C" + i.ToString()].Font.Bold = true;

                // Two rows below the date line is where the first currency table header goes.
                i = i + 2;

                //Recorrer los pendientes de cada cliente

                bool flag_inicial = true;

                // Writes one table per dtMonedas row. A row is matched to invoices by its
                // NIFCliente value, and its CodigoDivisa only labels that table's totals row.
                foreach (DataRow OdrMonedas in dtMonedas.Rows)
                {
                    // From the second table on, i still points at the previous totals row, so the
                    // new header lands six rows below it. Example: totals on row 24 put the next
                    // header on row 30.
                    if (flag_inicial == false)
                    {
                        i = i + 6;
                    }
                    flag_inicial = false;

                    // Fixed titles for columns C to L, all at size 10, on the header row of this
                    // table.
                    oSheet.Range["C" + i.ToString()].Value = "DIVISA:";//Divisa de la Linea
                    oSheet.Range["C" + i.ToString()].Font.Size = 10;

                    oSheet.Range["D" + i.ToString()].Value = "Serie";
                    oSheet.Range["D" + i.ToString()].Font.Size = 10;

                    oSheet.Range["E" + i.ToString()].Value = "Factura";
                    oSheet.Range["E" + i.ToString()].Font.Size = 10;

                    oSheet.Range["F" + i.ToString()].Value = "Fecha";
                    oSheet.Range["F" + i.ToString()].Font.Size = 10;

                    oSheet.Range["G" + i.ToString()].Value = "Vencimiento";
                    oSheet.Range["G" + i.ToString()].Font.Size = 10;

                    oSheet.Range["H" + i.ToString()].Value = "Importe";
                    oSheet.Range["H" + i.ToString()].Font.Size = 10;

                    oSheet.Range["I" + i.ToString()].Value = "Cobrado";
                    oSheet.Range["I" + i.ToString()].Font.Size = 10;

                    oSheet.Range["J" + i.ToString()].Value = "Saldo";
                    oSheet.Range["J" + i.ToString()].Font.Size = 10;

                    oSheet.Range["K" + i.ToString()].Value = "Importe Letra";
                    oSheet.Range["K" + i.ToString()].Font.Size = 10;

                    oSheet.Range["L" + i.ToString()].Value = "Pendiente";
                    oSheet.Range["L" + i.ToString()].Font.Size = 10;

                    // The optional titles are packed from M onward: the non-blank ones keep their
                    // order and blank slots are dropped. Example: with HeaderColumna1 blank and
                    // the other two set, M gets HeaderColumna2 and N gets HeaderColumna3. The data
                    // rows below use the same mapping onto Odr[9], Odr[10] and Odr[11].
                    if (tamano == 3)
                    {
                        oSheet.Range["M" + i.ToString()].Value = HeaderColumna1;
                        oSheet.Range["N" + i.ToString()].Value = HeaderColumna2;
                        oSheet.Range["O" + i.ToString()].Value = HeaderColumna3;
                    }
                    else
                    {
                        if (tamano == 2)
                        {
                            // When tamano is 2 or 1 at least one header is non-null, but the other
                            // headers may still be null. A null header is read as an empty string
                            // and counted as blank.
                            if ((HeaderColumna1 ?? "").Trim().Length > 0)
                            {
                                // With tamano 2 and HeaderColumna1 set, the second filled title is
                                // HeaderColumna2 if it is non-blank; otherwise it must be
                                // HeaderColumna3.
                                if ((HeaderColumna2 ?? "").Trim().Length > 0)
                                {
                                    oSheet.Range["M" + i.ToString()].Value = HeaderColumna1;
                                    oSheet.Range["N" + i.ToString()].Value = HeaderColumna2;
                                }
                                else
                                {
                                    oSheet.Range["M" + i.ToString()].Value = HeaderColumna1;
                                    oSheet.Range["N" + i.ToString()].Value = HeaderColumna3;
                                }
                            }
                            else
                            {
                                // With tamano 2 and HeaderColumna1 blank, both HeaderColumna2 and
                                // HeaderColumna3 are the filled ones.
                                oSheet.Range["M" + i.ToString()].Value = HeaderColumna2;
                                oSheet.Range["N" + i.ToString()].Value = HeaderColumna3;
                            }
                        }
                        else
                        {
                            // With tamano 1, M takes the first non-blank title, checked in the
                            // order 1, 2, 3.
                            if (tamano == 1)
                            {
                                if ((HeaderColumna1 ?? "").Trim().Length > 0)
                                {
                                    oSheet.Range["M" + i.ToString()].Value = HeaderColumna1;
                                }
                                else
                                {
                                    if ((HeaderColumna2 ?? "").Trim().Length > 0)
                                    {
                                        oSheet.Range["M" + i.ToString()].Value = HeaderColumna2;
                                    }
                                    else
                                    {
                                        if ((HeaderColumna3 ?? "").Trim().Length > 0)
                                        {
                                            oSheet.Range["M" + i.ToString()].Value = HeaderColumna3;
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Header font size 10 for the same extra columns that received titles.
                    if (tamano == 3)
                    {
                        oSheet.Range["M" + i.ToString()].Font.Size = 10;
                        oSheet.Range["N" + i.ToString()].Font.Size = 10;
                        oSheet.Range["O" + i.ToString()].Font.Size = 10;
                    }
                    else
                    {
                        if (tamano == 2)
                        {
                            oSheet.Range["M" + i.ToString()].Font.Size = 10;
                            oSheet.Range["N" + i.ToString()].Font.Size = 10;
                        }
                        else
                        {
                            if (tamano == 1)
                            {
                                oSheet.Range["M" + i.ToString()].Font.Size = 10;
                            }
                        }
                    }



                    // Header cells are centred both ways, C to L first, then the extra columns
                    // according to tamano.
                    oSheet.Range["C" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Range["C" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    oSheet.Range["D" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Range["D" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    oSheet.Range["E" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Range["E" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    oSheet.Range["F" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Range["F" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    oSheet.Range["G" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Range["G" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    oSheet.Range["H" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Range["H" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    oSheet.Range["I" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Range["I" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    oSheet.Range["J" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Range["J" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    oSheet.Range["K" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Range["K" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    oSheet.Range["L" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Range["L" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;



                    if (tamano == 3)
                    {
                        oSheet.Range["M" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                        oSheet.Range["M" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        oSheet.Range["N" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                        oSheet.Range["N" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        oSheet.Range["O" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                        oSheet.Range["O" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    }
                    else
                    {
                        if (tamano == 2)
                        {
                            oSheet.Range["M" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            oSheet.Range["M" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            oSheet.Range["N" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            oSheet.Range["N" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        }
                        else
                        {
                            if (tamano == 1)
                            {
                                oSheet.Range["M" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                oSheet.Range["M" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            }
                        }
                    }



                    // The gray fill runs from C to the last column in use, which is L plus tamano
                    // columns: O for 3, N for 2, M for 1 and L for 0. tamano is always between 0
                    // and 3, so one of these four branches always applies.
                    if (tamano == 3)
                    {
                        oSheet.Range["C" + i.ToString() + ":O" + i.ToString()].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                    }
                    else
                    {
                        if (tamano == 2)
                        {
                            oSheet.Range["C" + i.ToString() + ":N" + i.ToString()].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                        }
                        else
                        {
                            if (tamano == 1)
                            {
                                oSheet.Range["C" + i.ToString() + ":M" + i.ToString()].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                            }
                            else
                            {
                                if (tamano == 0)
                                {
                                    oSheet.Range["C" + i.ToString() + ":L" + i.ToString()].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                                }
                            }
                        }
                    }

                    // Each header cell gets its own thin border, so the cells are separated from
                    // each other and not just outlined as one block.
                    oSheet.Range["C" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                    oSheet.Range["D" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                    oSheet.Range["E" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                    oSheet.Range["F" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                    oSheet.Range["G" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                    oSheet.Range["H" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                    oSheet.Range["I" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                    oSheet.Range["J" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                    oSheet.Range["K" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                    oSheet.Range["L" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                    // Borders for the extra header columns follow the same tamano rule as the
                    // fill.
                    if (tamano == 3)
                    {
                        oSheet.Range["M" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                        oSheet.Range["N" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                        oSheet.Range["O" + i.ToString()].BorderAround(
                        Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                        Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                        Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);
                    }
                    else
                    {
                        if (tamano == 2)
                        {
                            oSheet.Range["M" + i.ToString()].BorderAround(
                            Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                            Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);

                            oSheet.Range["N" + i.ToString()].BorderAround(
                            Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                            Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);
                        }
                        else
                        {
                            if (tamano == 1)
                            {
                                oSheet.Range["M" + i.ToString()].BorderAround(
                                Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                                Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                                Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                                Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);
                            }
                        }
                    }


                    // q keeps the first data row of this table; the number formats and SUM
                    // formulas below start from q.
                    i = i + 1;
                    int q = i;
                    // Every facturas row is checked for every dtMonedas row, and matching rows are
                    // written in facturas order.
                    foreach (DataRow Odr in tablacabeceras.Rows)
                    {
                        // Matches column 8 of the invoice against NIFCliente. Both go through
                        // Convert.ToInt16, which throws on DBNull, on non-numeric text, or on
                        // values outside -32768 to 32767.
                        if (Convert.ToInt16(OdrMonedas["NIFCliente"]) == Convert.ToInt16(Odr[8]))
                        {
                            // A NIFCliente of 1 uses importeMin; any other value uses
                            // importeMinExt. A row is skipped only when its TipoApunte is 4 and
                            // its Importe is at or below that threshold. A skipped row leaves no
                            // gap because i does not advance. Example: with importeMin 5, a row
                            // with TipoApunte 4 and Importe 5.00 is skipped, but Importe 5.01 is
                            // written.
                            if (Convert.ToInt16(OdrMonedas["NIFCliente"]) == 1)
                            {
                                if (Convert.ToInt32(Odr["TipoApunte"]) == 4 && Convert.ToDouble(Odr["Importe"]) <= importeMin)//Omitimos los apuntes y los importes menores
                                    continue;
                            }
                            else
                            {
                                if (Convert.ToInt32(Odr["TipoApunte"]) == 4 && Convert.ToDouble(Odr["Importe"]) <= importeMinExt)//Omitimos los apuntes y los importes menores
                                    continue;
                            }

                            // Invoice columns 0 to 7 go by position into C to L, except F, which
                            // is built from the named Fecha and Vencimiento columns.
                            oSheet.Range["C" + i.ToString()].Value = Odr[0];
                            oSheet.Range["C" + i.ToString()].Font.Size = 10;

                            oSheet.Range["D" + i.ToString()].Value = Odr[1];
                            oSheet.Range["D" + i.ToString()].Font.Size = 10;

                            oSheet.Range["E" + i.ToString()].Value = Odr[2];
                            oSheet.Range["E" + i.ToString()].Font.Size = 10;

                            // Both dates are written as their trimmed text joined by " / ", so the
                            // cell holds text, not an Excel date.
                            oSheet.Range["F" + i.ToString()].Value = Odr["Fecha"].ToString().Trim() + " / " + Odr["Vencimiento"].ToString().Trim();
                            oSheet.Range["F" + i.ToString()].Font.Size = 10;

                            oSheet.Range["G" + i.ToString()].Value = Odr[3];
                            oSheet.Range["G" + i.ToString()].Font.Size = 10;

                            oSheet.Range["H" + i.ToString()].Value = Odr[4];
                            oSheet.Range["H" + i.ToString()].Font.Size = 10;

                            oSheet.Range["I" + i.ToString()].Value = Odr[5];
                            oSheet.Range["I" + i.ToString()].Font.Size = 10;

                            oSheet.Range["J" + i.ToString()].Value = Odr[6];
                            oSheet.Range["J" + i.ToString()].Font.Size = 10;

                            // K is column 6 minus column 7, computed in decimal. Example: 1500.00
                            // and 400.00 give 1100.00. A DBNull in either column makes
                            // Convert.ToDecimal throw.
                            oSheet.Range["K" + i.ToString()].Value = (Convert.ToDecimal(Odr[6]) - Convert.ToDecimal(Odr[7]));
                            oSheet.Range["K" + i.ToString()].Font.Size = 10;

                            oSheet.Range["L" + i.ToString()].Value = Odr[7];
                            oSheet.Range["L" + i.ToString()].Font.Size = 10;

                            // Data font size 10 for the extra columns in use.
                            if (tamano == 3)
                            {
                                oSheet.Range["M" + i.ToString()].Font.Size = 10;
                                oSheet.Range["N" + i.ToString()].Font.Size = 10;
                                oSheet.Range["O" + i.ToString()].Font.Size = 10;
                            }
                            else
                            {
                                if (tamano == 2)
                                {
                                    oSheet.Range["M" + i.ToString()].Font.Size = 10;
                                    oSheet.Range["N" + i.ToString()].Font.Size = 10;
                                }
                                else
                                {
                                    if (tamano == 1)
                                    {
                                        oSheet.Range["M" + i.ToString()].Font.Size = 10;
                                    }
                                }
                            }

                            // Each extra value is turned into a string and gets "." appended. A
                            // DBNull becomes an empty string in the concatenation, so that cell
                            // shows only a dot. Which of Odr[9] to Odr[11] goes into M, N and O
                            // follows the same packing as the titles.
                            if (tamano == 3)
                            {
                                oSheet.Range["M" + i.ToString()].Value = Odr[9] + ".";
                                oSheet.Range["N" + i.ToString()].Value = Odr[10] + ".";
                                oSheet.Range["O" + i.ToString()].Value = Odr[11] + ".";
                            }
                            else
                            {
                                if (tamano == 2)
                                {
                                    if ((HeaderColumna1 ?? "").Trim().Length > 0)
                                    {
                                        if ((HeaderColumna2 ?? "").Trim().Length > 0)
                                        {
                                            oSheet.Range["M" + i.ToString()].Value = Odr[9] + ".";
                                            oSheet.Range["N" + i.ToString()].Value = Odr[10] + ".";
                                        }
                                        else
                                        {
                                            oSheet.Range["M" + i.ToString()].Value = Odr[9] + ".";
                                            oSheet.Range["N" + i.ToString()].Value = Odr[11] + ".";
                                        }
                                    }
                                    else
                                    {
                                        oSheet.Range["M" + i.ToString()].Value = Odr[10] + ".";
                                        oSheet.Range["N" + i.ToString()].Value = Odr[11] + ".";
                                    }
                                }
                                else
                                {
                                    if (tamano == 1)
                                    {
                                        if ((HeaderColumna1 ?? "").Trim().Length > 0)
                                        {
                                            oSheet.Range["M" + i.ToString()].Value = Odr[9] + ".";
                                        }
                                        else
                                        {
                                            if ((HeaderColumna2 ?? "").Trim().Length > 0)
                                            {
                                                oSheet.Range["M" + i.ToString()].Value = Odr[10] + ".";
                                            }
                                            else
                                            {
                                                if ((HeaderColumna3 ?? "").Trim().Length > 0)
                                                {
                                                    oSheet.Range["M" + i.ToString()].Value = Odr[11] + ".";
                                                }
                                            }
                                        }
                                    }
                                }
                            }


                            oSheet.Range["C" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            oSheet.Range["C" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            oSheet.Range["D" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            oSheet.Range["D" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            oSheet.Range["E" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            oSheet.Range["E" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            oSheet.Range["F" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            oSheet.Range["F" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            oSheet.Range["G" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            oSheet.Range["G" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            oSheet.Range["H" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            oSheet.Range["H" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            oSheet.Range["I" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                            oSheet.Range["I" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            oSheet.Range["J" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                            oSheet.Range["J" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            oSheet.Range["K" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                            oSheet.Range["K" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            oSheet.Range["L" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                            oSheet.Range["L" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;



                            if (tamano == 3)
                            {
                                oSheet.Range["M" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                                oSheet.Range["M" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                                oSheet.Range["N" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                                oSheet.Range["N" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                                oSheet.Range["O" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                                oSheet.Range["O" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            }
                            else
                            {
                                if (tamano == 2)
                                {
                                    oSheet.Range["M" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                                    oSheet.Range["M" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                                    oSheet.Range["N" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                                    oSheet.Range["N" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                                }
                                else
                                {
                                    if (tamano == 1)
                                    {
                                        oSheet.Range["M" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                                        oSheet.Range["M" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                                    }
                                }
                            }
                            // Advances only after a row is written, so the data rows stay
                            // contiguous from q.
                            i++;
                        }
                    }
                    // After the loop, i is the row after the last invoice. This extra step leaves
                    // one empty row before the totals, and that row falls inside the SUM ranges.
                    // Example: q = 20 with rows 20 to 22 written gives totals on row 24 and
                    // SUM(J20:J23). With no matching rows, the totals go on row q + 1 and each SUM
                    // covers only the blank row q, which gives 0.
                    i++;
                    // The "#,##0.00" format is applied to E, J, K and L from q through the totals
                    // row. The other columns keep whatever format Excel chooses for their values.
                    oSheet.Range["E" + q.ToString() + ":E" + i.ToString()].NumberFormat = "#,##0.00";
                    oSheet.Range["J" + q.ToString() + ":J" + i.ToString()].NumberFormat = "#,##0.00";
                    oSheet.Range["K" + q.ToString() + ":K" + i.ToString()].NumberFormat = "#,##0.00";
                    oSheet.Range["L" + q.ToString() + ":L" + i.ToString()].NumberFormat = "#,##0.00";
                    // The totals row is labelled in H with the currency code, uppercased and
                    // trimmed.
                    oSheet.Range["H" + i.ToString()].Value = OdrMonedas["CodigoDivisa"].ToString().ToUpper().Trim();//Divisa de la Linea
                    oSheet.Range["H" + i.ToString()].Font.Size = 12;
                    oSheet.Range["H" + i.ToString()].Font.Bold = true;

                    oSheet.Range["I" + i.ToString()].Value = "Saldo Final:";
                    // Formulas are used instead of computed values, so the totals follow any later
                    // edits to the rows above in the open workbook.
                    oSheet.Range["J" + i.ToString()].Formula = "=SUM(J" + (q.ToString()) + ":J" + (i - 1).ToString() + ")";
                    oSheet.Range["K" + i.ToString()].Formula = "=SUM(K" + (q.ToString()) + ":K" + (i - 1).ToString() + ")";
                    oSheet.Range["L" + i.ToString()].Formula = "=SUM(L" + (q.ToString()) + ":L" + (i - 1).ToString() + ")";
                    oSheet.Range["J" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                    oSheet.Range["J" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    oSheet.Range["K" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                    oSheet.Range["K" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    oSheet.Range["L" + i.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                    oSheet.Range["L" + i.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                    // A yellow fill over H to L marks the totals row.
                    oSheet.Range["H" + i.ToString() + ":L" + i.ToString()].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                }
            }
            // Shows the Excel instance to the user; the workbook stays open and unsaved.
            oXL.Visible = true;

        }
    }
}
