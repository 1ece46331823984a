/*
 * Builds an Excel worksheet that lays out a DataTable's rows as a calendar-style grid of bordered
 * cells, seven per grid row, under a block of heading and label rows. Excel is started through COM
 * interop on entry. With rows, the sheet is filled and Excel is left visible; with no rows, Excel
 * is quit at once. On any exception the workbook is closed unsaved and Excel is quit before
 * rethrowing. Cells whose text carries an amount are painted red and summed into per-row totals in
 * column O and a monthly total below the grid; other cells are gray.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    partial class ReportesExcel
    {
        /// <summary>
        /// Only the first column of each row in contBotones is read; nomEmpresa, mesAnio and moneda
        /// only feed the heading text.
        /// </summary>
        public static void generarMesCalendario(DataTable contBotones, string nomEmpresa = "", string mesAnio = "", string moneda = "", int numDias = 0)
        {
            string[] parcAux;
            // sumMonFil accumulates amounts for the grid row being filled and is reset once that
            // row's total is written; sumMon accumulates over every cell for the monthly total.
            double sumMonFil = 0, sumMon = 0;
            // Excel starts here, before the row check, so the empty-table branch below has to quit
            // it or an invisible instance would stay running.
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            // wb stays null until Workbooks.Add succeeds, which is how the catch block knows
            // whether there is a workbook to close.
            Workbook wb = null;
            Worksheet ws = null;
            try
            {
            if(contBotones.Rows.Count > 0)
            {
                wb=excel.Workbooks.Add();
                ws = wb.Worksheets[1];
                if (excel != null)
                {
                    // Widths alternate 1 and 14 from A to N (N gets 15), so the wide columns B, D,
                    // F, H, J, L and N hold the cells and the narrow ones act as gaps; only the
                    // column matters here, not the row in each address.
                    i = 5;
                    ws.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;                    ws.Activate();
                    ((Range)ws.Range["A"+ i.ToString()]).EntireColumn.ColumnWidth = 1;
                    ((Range)ws.Range["B"+ i.ToString()]).EntireColumn.ColumnWidth = 14;
                    ((Range)ws.Range["C"+ i.ToString()]).EntireColumn.ColumnWidth = 1;
                    ((Range)ws.Range["D"+ i.ToString()]).EntireColumn.ColumnWidth = 14;
                    ((Range)ws.Range["E"+ i.ToString()]).EntireColumn.ColumnWidth = 1;
                    ((Range)ws.Range["F"+ i.ToString()]).EntireColumn.ColumnWidth = 14;
                    ((Range)ws.Range["G"+ i.ToString()]).EntireColumn.ColumnWidth = 1;
                    ((Range)ws.Range["H"+ i.ToString()]).EntireColumn.ColumnWidth = 14;
                    ((Range)ws.Range["I"+ i.ToString()]).EntireColumn.ColumnWidth = 1;
                    ((Range)ws.Range["J"+ i.ToString()]).EntireColumn.ColumnWidth = 14;
                    ((Range)ws.Range["K"+ i.ToString()]).EntireColumn.ColumnWidth = 1;
                    ((Range)ws.Range["L"+ i.ToString()]).EntireColumn.ColumnWidth = 14;
                    ((Range)ws.Range["M"+ i.ToString()]).EntireColumn.ColumnWidth = 1;
                    ((Range)ws.Range["N"+ i.ToString()]).EntireColumn.ColumnWidth = 15;

                    //TITULO
                    ((Range)ws.Range["B4:N4"]).Merge();
                    ((Range)ws.Range["B6:N6"]).Merge();
                    ((Range)ws.Range["B7:N7"]).Merge();
                    ((Range)ws.Range["B8:N8"]).Merge();
                    ((Range)ws.Range["B4"]).Value = nomEmpresa;
                    ((Range)ws.Range["B4"]).Font.Size = 11;
                    ((Range)ws.Range["B4"]).Font.Bold = true;
                    ((Range)ws.Range["B4"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B4"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["B5"]).Value = mesAnio;
                    ((Range)ws.Range["B5"]).Font.Size = 11;
                    ((Range)ws.Range["B5"]).Font.Bold = true;
                    ((Range)ws.Range["B5"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B5"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["B6"]).Value = "Saldo de Cartera (en " + moneda + ")";
                    ((Range)ws.Range["B6"]).Font.Size = 11;
                    ((Range)ws.Range["B6"]).Font.Bold = true;
                    ((Range)ws.Range["B6"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B6"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["B7"]).Value = "Saldo en Rojo";
                    ((Range)ws.Range["B7"]).Font.Size = 11;
                    ((Range)ws.Range["B7"]).Font.Bold = true;
                    ((Range)ws.Range["B7"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B7"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["B8"]).Value = "Saldo en Gris";
                    ((Range)ws.Range["B8"]).Font.Size = 11;
                    ((Range)ws.Range["B8"]).Font.Bold = true;
                    ((Range)ws.Range["B8"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B8"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["B9"]).Value = "Saldo en Mora (en " + moneda + ")";
                    ((Range)ws.Range["B9"]).Font.Size = 11;
                    ((Range)ws.Range["B9"]).Font.Bold = true;
                    ((Range)ws.Range["B9"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B9"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["B10"]).Value = "Documentos Totales";
                    ((Range)ws.Range["B10"]).Font.Size = 11;
                    ((Range)ws.Range["B10"]).Font.Bold = true;
                    ((Range)ws.Range["B10"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B10"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["B11"]).Value = "Documentos Enviados";
                    ((Range)ws.Range["B11"]).Font.Size = 11;
                    ((Range)ws.Range["B11"]).Font.Bold = true;
                    ((Range)ws.Range["B11"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B11"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["B12"]).Value = "Documentos no Enviados";
                    ((Range)ws.Range["B12"]).Font.Size = 11;
                    ((Range)ws.Range["B12"]).Font.Bold = true;
                    ((Range)ws.Range["B12"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B12"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["B13"]).Value = "Documentos sin Datos de Contacto";
                    ((Range)ws.Range["B13"]).Font.Size = 11;
                    ((Range)ws.Range["B13"]).Font.Bold = true;
                    ((Range)ws.Range["B13"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B13"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["B14"]).Value = "Documentos Rebotados";
                    ((Range)ws.Range["B14"]).Font.Size = 11;
                    ((Range)ws.Range["B14"]).Font.Bold = true;
                    ((Range)ws.Range["B14"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B14"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["B15"]).Value = "Días en Envío";
                    ((Range)ws.Range["B15"]).Font.Size = 11;
                    ((Range)ws.Range["B15"]).Font.Bold = true;
                    ((Range)ws.Range["B15"]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["B15"]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    // The grid starts at row 17, leaving row 16 as the spacer above the first grid
                    // row.
                    i = 17;
                    // letra holds the character code of the column letter; 64 is two below 'B', so
                    // the first +2 gives 66 ('B'). Codes then step B, D, F, H, J, L, N (78).
                    int letra = 64;
                    string reference = "";
                    foreach (DataRow fila in contBotones.Rows)
                    {
                        // When the previous cell went into column N, the grid row is full. Its
                        // total is written in column O of that same row, the column resets to B,
                        // and the row moves down two, leaving one spacer row. Example: with eight
                        // table rows, the first seven fill B17 to N17 and the eighth lands in B19,
                        // with the total for row 17 in O17.
                        if (letra == 78) { 
                            if (sumMonFil != 0){
                                ((Range)ws.Range[("O"+i.ToString())]).Value = "Total de Fila:" + sumMonFil.ToString("N2");
                                ((Range)ws.Range[("O" + i.ToString())]).Font.Size = 10;
                                ((Range)ws.Range[("O" + i.ToString())]).Font.Bold = true;
                                ((Range)ws.Range[("O" + i.ToString())]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                                ((Range)ws.Range[("O" + i.ToString())]).VerticalAlignment = XlVAlign.xlVAlignCenter;
                                sumMonFil = 0;
                            }
                            letra = 66;
                            i = i + 2;
                            
                        }
                        else
                        {
                            letra = letra + 2;
                        }

                        //La llave en el excel esta columna y fila
                        reference = ((char)letra).ToString() + i.ToString();


                        ((Range)ws.Range[reference]).Value = fila[0].ToString();
                        ((Range)ws.Range[reference]).Font.Size = 10;
                        ((Range)ws.Range[reference]).Font.Bold = true;

                        //Si tiene el monto hay que pintarlo de rojo
                        if (fila[0].ToString().Length > 2)
                        {
                            // Texts longer than two characters are treated as carrying an amount.
                            // The third line, minus its first character, must parse as a double in
                            // the current culture; for example, one leading symbol followed by
                            // 150.25 adds 150.25 to both totals. Fewer than three lines or an
                            // unparseable value throws, which sends control to the catch below.
                            parcAux = fila[0].ToString().Split('\n');
                            parcAux[2] = parcAux[2].Substring(1);
                            sumMonFil += double.Parse(parcAux[2]);
                            sumMon += double.Parse(parcAux[2]);
                            ((Range)ws.Range[reference]).Font.Color = System.Drawing.Color.Red;
                        }
                        else
                        {
                            ((Range)ws.Range[reference]).Font.Color = System.Drawing.Color.Gray;
                        }
                        ((Range)ws.Range[reference]).Cells.RowHeight = 52;
                        ((Range)ws.Range[reference]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                        ((Range)ws.Range[reference]).VerticalAlignment = XlVAlign.xlVAlignCenter;
                        ((Range)ws.Range[reference]).Borders.Color = System.Drawing.Color.Gray;
                        ((Range)ws.Range[reference]).Borders.Weight = XlBorderWeight.xlThick;


                        // The row above each cell is set to height 9 so it forms the thin gap
                        // between grid rows of height 52; for the first grid row this is row 16.
                        reference = ((char)letra).ToString() + (i - 1).ToString();
                        ((Range)ws.Range[reference]).Cells.RowHeight = 9;
                    }
                    // The last grid row never reaches the wrap branch, so its total is written
                    // here on the row of the final cell. A row whose amounts sum to zero,
                    // including a row of gray cells only, gets no total.
                    if (sumMonFil != 0)
                    {
                        ((Range)ws.Range[("O" + i.ToString())]).Value = "Total de Fila:" + sumMonFil.ToString("N2");
                        ((Range)ws.Range[("O" + i.ToString())]).Font.Size = 10;
                        ((Range)ws.Range[("O" + i.ToString())]).Font.Bold = true;
                        ((Range)ws.Range[("O" + i.ToString())]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                        ((Range)ws.Range[("O" + i.ToString())]).VerticalAlignment = XlVAlign.xlVAlignCenter;
                    }
                    ((Range)ws.Range[("O" + i.ToString())]).EntireColumn.AutoFit();
                    ((Range)ws.Range["N" + (i + 1).ToString()]).Value = "Total Mensual:" + sumMon.ToString("N2");
                    ((Range)ws.Range["N" + (i + 1).ToString()]).Font.Size = 11;
                    ((Range)ws.Range["N" + (i + 1).ToString()]).Font.Bold = true;
                    ((Range)ws.Range["N" + (i + 1).ToString()]).HorizontalAlignment = XlVAlign.xlVAlignCenter;
                    ((Range)ws.Range["N" + (i + 1).ToString()]).VerticalAlignment = XlVAlign.xlVAlignCenter;

                    ((Range)ws.Range["A6:A15"]).Cells.RowHeight = 15;
                    // The workbook is neither saved nor closed, and Excel is made visible and left
                    // running so the user takes over the file.
                    excel.Visible = true;
                }
                else
                {
                    // Shows the configured Excel error message; no worksheet content is written in
                    // this branch.
                    MessageBox.Show(Constantes.Reporte.ERROR_MICROSOFT_EXCEL, Constantes.Encabezado.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // With no rows there is nothing to lay out, so the Excel instance started above is
                // quit without ever creating a workbook.
                excel.Quit();
            }
            }
            catch
            {
                // wb is still null when the failure happened before or during Workbooks.Add.
                // Otherwise the partly filled workbook is closed with false so its changes are
                // discarded without a save prompt.
                if (wb != null)
                {
                    wb.Close(false);
                }
                excel.Quit();
                // Rethrowing with a bare throw keeps the original exception and stack trace for
                // the caller after Excel has been shut down.
                throw;
            }
        }
    }
}
