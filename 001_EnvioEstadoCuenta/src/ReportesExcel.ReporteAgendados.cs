/*
 * Builds an Excel workbook through COM Interop that lists invoices grouped by client and by
 * currency, then opens Excel for the user to see it. The rows of the `facturas` table are matched
 * to a client and a currency, and each match is written as one row. Each currency group whose
 * client flag is "Material" gets a coloured heading row and a SUBTOTAL row. A single running row
 * cursor places each block below the one before it. A 3×N array keeps running sums for each
 * currency across all clients, and these sums are written as grand totals after the last client.
 * The workbook is never saved or closed here: it is left visible in Excel.
 */
using System;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;
using Types = System.Type;
using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    partial class ReportesExcel
    {
        /// <summary>
        /// Column x of `clientes` describes one client: row 0 is the code matched against invoice
        /// column 13, row 1 is shown beside "Fecha de Impresion:", row 3 is an optional credit
        /// limit, and rows 4 onward hold one flag per currency, in the same order as `dtMonedas`.
        /// The first dimension must therefore be at least 4 plus the number of currencies.
        /// `dtMonedas` must have the columns "alcance" and "moneda". `facturas` is read by position
        /// (0–8, 13–15) and by the names "FechaFactura" and "HoraFactura".
        /// </summary>
        public static void generarReporteAgendados(string nomEmpresa, string empresa, string formatofecha, DataTable facturas, DataTable dtMonedas, string tipoReporte, string agente, string[,] clientes, string razonsocial)
        {
            clsFuncionesConexionSQL con = new clsFuncionesConexionSQL();
            clsFunciones clsFunciones = new clsFunciones();
            // `i` is the worksheet row cursor and only moves down. Each block writes at row `i`
            // and then advances it.
            int i = 0;
            // `j` is a currency counter that is 1-based inside the client loop, since it is
            // incremented before use. It is reset to 0 for each client, and the final totals loop
            // then reads it as a 0-based index.
            int j = 0;
            // `e` is the first data row of the most recent "Material" group. It stays 0 if no
            // group ever got a heading row, and the grand totals section checks for that.
            int e = 0;
            // Row 0 sums invoice column 6, row 1 sums column 6 minus column 7, and row 2 sums
            // column 7. There is one column per currency in `dtMonedas`, and the sums are kept
            // across every client.
            double[,] arrSumatorias = new double[3, dtMonedas.Rows.Count];

            Excel.Application excel = new Excel.Application(); //creo la instancia de excell		
            Excel.Workbook hoja_trabajo = null;
            Excel.Worksheet hoja = null;

            // A workbook is only built when at least one invoice row exists. With an empty table
            // the method writes nothing and shows nothing.
            if (facturas.Rows.Count > 0)
            {
                //Creo el libro de trabajo dentro de excel
                hoja_trabajo = excel.Workbooks.Add();
                //Sheets obtengo la referencia a las hojas
                //(Worksheet) le indico el tipo de hoja
                //hoja_trabajo.Worksheets[1] obtengo la primera hoja
                hoja = (Excel.Worksheet)hoja_trabajo.Worksheets[1];
                if (excel != null)
                {
                    //Llenamos a excell                
                    i = 4;

                    // Landscape orientation fits the twelve data columns B through M on a printed
                    // page.
                    hoja.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
                    hoja.Activate();
                    // `EntireColumn` makes the row in the address irrelevant. These lines only set
                    // the widths of columns B to M for the whole sheet.
                    hoja.Range["B" + i.ToString()].EntireColumn.ColumnWidth = 18;
                    hoja.Range["C" + i.ToString()].EntireColumn.ColumnWidth = 18;
                    hoja.Range["D" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    hoja.Range["E" + i.ToString()].EntireColumn.ColumnWidth = 12;
                    hoja.Range["F" + i.ToString()].EntireColumn.ColumnWidth = 12;
                    hoja.Range["G" + i.ToString()].EntireColumn.ColumnWidth = 12;
                    hoja.Range["H" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    hoja.Range["I" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    hoja.Range["J" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    hoja.Range["K" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    hoja.Range["L" + i.ToString()].EntireColumn.ColumnWidth = 15;
                    hoja.Range["M" + i.ToString()].EntireColumn.ColumnWidth = 15;

                    hoja.Range["B3", Types.Missing].Merge();
                    hoja.Range["B4", Types.Missing].Merge();
                    hoja.Range["B5", Types.Missing].Merge();

                    // Rows 3 to 5 of column B receive the company name, the report type text and
                    // the agent line, in 11-point bold.
                    hoja.Range["B3", Types.Missing].Value = nomEmpresa;
                    hoja.Range["B3", Types.Missing].Font.Size = 11;
                    hoja.Range["B3", Types.Missing].Font.Bold = true;

                    hoja.Range["B4", Types.Missing].Value = "Reporte de Facturas " + tipoReporte;
                    hoja.Range["B4", Types.Missing].Font.Size = 11;
                    hoja.Range["B4", Types.Missing].Font.Bold = true;

                    hoja.Range["B5", Types.Missing].Value = "Agente: " + agente;
                    hoja.Range["B5", Types.Missing].Font.Size = 11;
                    hoja.Range["B5", Types.Missing].Font.Bold = true;

                    hoja.Range["B3", Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    hoja.Range["B3", Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    hoja.Range["B4", Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    hoja.Range["B4", Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    hoja.Range["B5", Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    hoja.Range["B5", Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;

                    hoja.Range["B" + i.ToString(), Types.Missing].Value = "";
                    hoja.Range["B" + i.ToString(), Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    hoja.Range["B" + i.ToString(), Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                    // The client blocks start on row 5, right after the heading rows, and continue
                    // downward from there.
                    i++;

                    // `Length / GetLength(0)` equals the second dimension, which is the number of
                    // clients. For example, `clientes[6,2]` gives 12 / 6 = 2 iterations. The first
                    // dimension is the divisor, so it must not be zero.
                    for (int x = 0; x <= clientes.Length / clientes.GetLength(0) - 1; x++)
                    {
                        // The first line of each client block holds a bold label in B. Column C of
                        // the same row gets `razonsocial`, which is the same text for every
                        // client.
                        hoja.Range["B" + i.ToString(), Types.Missing].Value = "Código Cliente:";
                        hoja.Range["B" + i.ToString(), Types.Missing].Font.Size = 11;
                        hoja.Range["B" + i.ToString(), Types.Missing].Font.Bold = true;
                        hoja.Range["B" + i.ToString(), Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        hoja.Range["B" + i.ToString(), Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                        hoja.Range["C" + i, Types.Missing].Value = razonsocial;
                        hoja.Range["C" + i, Types.Missing].Font.Size = 11;

                        i++;

                        // The second line of the block holds the "Fecha de Impresion:" label, with
                        // the client's row-1 value beside it.
                        hoja.Range["B" + i.ToString(), Types.Missing].Value = "Fecha de Impresion:";
                        hoja.Range["B" + i.ToString(), Types.Missing].Font.Size = 11;
                        hoja.Range["B" + i.ToString(), Types.Missing].Font.Bold = true;
                        hoja.Range["B" + i.ToString(), Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        hoja.Range["B" + i.ToString(), Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                        // The "@" text format is applied before the value is assigned. This makes
                        // Excel keep the string as typed instead of converting it into a date or a
                        // number.
                        hoja.Range["C" + i, Types.Missing].NumberFormat = "@";
                        hoja.Range["C" + i, Types.Missing].Value = clientes[1, x];
                        hoja.Range["C" + i, Types.Missing].Font.Size = 11;

                        // The credit-limit pair in D/E is only written when row 3 of this client's
                        // column is a non-empty string. Otherwise those cells stay blank.
                        if (clientes[3, x] != "")
                        {
                            hoja.Range["D" + i, Types.Missing].Value = "Limite Crédito:";
                            hoja.Range["D" + i, Types.Missing].Font.Size = 11;
                            hoja.Range["D" + i, Types.Missing].Font.Bold = true;
                            hoja.Range["D" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                            hoja.Range["D" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                            // The text format again keeps the credit limit exactly as it appears
                            // in the string.
                            hoja.Range["E" + i, Types.Missing].NumberFormat = "@";
                            hoja.Range["E" + i, Types.Missing].Value = clientes[3, x];
                            hoja.Range["E" + i, Types.Missing].Font.Size = 11;
                        }

                        // The currency groups start on the row after the date and credit-limit
                        // line.
                        i++;

                        // Each currency in `dtMonedas` produces one group for this client, in
                        // table order. That same order decides which flag row and which sum column
                        // the group uses.
                        foreach (DataRow drMonedas in dtMonedas.Rows)
                        {
                            // `j` is incremented first, so the first currency reads flag row 4 (3
                            // + 1) and later stores its sums in array column j − 1 = 0.
                            j++;

                            // Only a flag equal to exactly "Material" (case-sensitive) draws a
                            // heading row and, after the invoices, a totals row. Matching invoices
                            // for other flags are still written, but with no heading and no
                            // subtotal.
                            if (clientes[3 + j, x] == "Material")
                            {
                                // The heading row labels columns B to M. B and C are written in
                                // red, and the rest use the default colour.
                                hoja.Range["B" + i.ToString(), Types.Missing].Value = "MATERIAL";
                                hoja.Range["B" + i.ToString(), Types.Missing].Font.Size = 10;
                                hoja.Range["B" + i.ToString(), Types.Missing].Font.Color = System.Drawing.Color.Red;
                                hoja.Range["C" + i, Types.Missing].Value = "CONCEPTO";
                                hoja.Range["C" + i, Types.Missing].Font.Size = 10;
                                hoja.Range["C" + i, Types.Missing].Font.Color = System.Drawing.Color.Red;
                                hoja.Range["D" + i, Types.Missing].Value = "BAR";
                                hoja.Range["D" + i, Types.Missing].Font.Size = 10;
                                hoja.Range["E" + i, Types.Missing].Value = "F. CONTABLE";
                                hoja.Range["E" + i, Types.Missing].Font.Size = 10;
                                hoja.Range["F" + i, Types.Missing].Value = "REF/IMP.";
                                hoja.Range["F" + i, Types.Missing].Font.Size = 10;
                                hoja.Range["G" + i, Types.Missing].Value = "FECHA";
                                hoja.Range["G" + i, Types.Missing].Font.Size = 10;
                                hoja.Range["H" + i, Types.Missing].Value = "VENCIMIENTO";
                                hoja.Range["H" + i, Types.Missing].Font.Size = 10;
                                hoja.Range["I" + i, Types.Missing].Value = "F.DOC";
                                hoja.Range["I" + i, Types.Missing].Font.Size = 10;
                                hoja.Range["J" + i, Types.Missing].Value = "IMPORTE";
                                hoja.Range["J" + i, Types.Missing].Font.Size = 10;
                                hoja.Range["K" + i, Types.Missing].Value = "PAGADO";
                                hoja.Range["K" + i, Types.Missing].Font.Size = 10;
                                hoja.Range["L" + i, Types.Missing].Value = "SALDO";
                                hoja.Range["L" + i, Types.Missing].Font.Size = 10;
                                hoja.Range["M" + i, Types.Missing].Value = "APLICADO";
                                hoja.Range["M" + i, Types.Missing].Font.Size = 10;

                                hoja.Range["B" + i.ToString(), Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["B" + i.ToString(), Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["C" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["C" + i, Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["D" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["D" + i, Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["E" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["E" + i, Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["F" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["F" + i, Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["G" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["G" + i, Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["H" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["H" + i, Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["I" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["I" + i, Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["J" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["J" + i, Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["K" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["K" + i, Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["L" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["L" + i, Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["M" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                hoja.Range["M" + i, Types.Missing].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;

                                // A single range from B to M gets the gray fill in one call. The
                                // borders below, by contrast, are drawn cell by cell.
                                hoja.Range["B" + i.ToString() + ":M" + i.ToString()].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);

                                // `BorderAround` on each single cell outlines every heading cell
                                // separately, which produces a full grid across the row.
                                hoja.Range["B" + i.ToString(), Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja.Range["C" + i, Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja.Range["D" + i, Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja.Range["E" + i, Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja.Range["F" + i, Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja.Range["G" + i, Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja.Range["H" + i, Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja.Range["I" + i, Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja.Range["J" + i, Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja.Range["K" + i, Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja.Range["L" + i, Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);
                                hoja.Range["M" + i, Types.Missing].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);

                                // The cursor moves past the heading, and `e` records the first
                                // data row. Both the number formats and the SUBTOTAL formulas of
                                // this group start at `e`.
                                i++;
                                e = i;
                            }

                            // Every invoice row is scanned once for each currency of each client,
                            // so the same table is read clients × currencies times.
                            foreach (DataRow drFacturas in facturas.Rows)
                            {
                                // An invoice belongs to this group when column 8 equals the
                                // currency's "alcance" as 16-bit integers and column 13, as text,
                                // equals the client code. `Convert.ToInt16` throws if either value
                                // is `DBNull`, is non-numeric, or falls outside the Int16 range.
                                if (Convert.ToInt16(drMonedas["alcance"]) == Convert.ToInt16(drFacturas[8]) && clientes[0, x] == drFacturas[13].ToString())
                                {
                                    // The columns are placed as follows: B←15th field (index 14),
                                    // C←index 15, D←0, E←1, F←2, H←3, I←4, J←5, K←6, and M←7.
                                    // Column G is built from the named date and time fields.
                                    hoja.Range["B" + i.ToString(), Types.Missing].Value = drFacturas[14];
                                    hoja.Range["B" + i.ToString(), Types.Missing].Font.Size = 10;
                                    hoja.Range["C" + i, Types.Missing].Value = drFacturas[15];
                                    hoja.Range["C" + i, Types.Missing].Font.Size = 10;
                                    hoja.Range["D" + i, Types.Missing].Value = drFacturas[0];
                                    hoja.Range["D" + i, Types.Missing].Font.Size = 10;
                                    hoja.Range["E" + i, Types.Missing].Value = drFacturas[1];
                                    hoja.Range["E" + i, Types.Missing].Font.Size = 10;
                                    hoja.Range["F" + i, Types.Missing].Value = drFacturas[2];
                                    hoja.Range["F" + i, Types.Missing].Font.Size = 10;
                                    // The date and the time are trimmed and joined with one space,
                                    // so the cell receives a single string such as "date time"
                                    // rather than an Excel date value.
                                    hoja.Range["G" + i, Types.Missing].Value = Convert.ToString(drFacturas["FechaFactura"]).Trim() + " " + Convert.ToString(drFacturas["HoraFactura"]).Trim();
                                    hoja.Range["G" + i, Types.Missing].Font.Size = 10;
                                    hoja.Range["H" + i, Types.Missing].Value = drFacturas[3];
                                    hoja.Range["H" + i, Types.Missing].Font.Size = 10;
                                    hoja.Range["I" + i, Types.Missing].Value = drFacturas[4];
                                    hoja.Range["I" + i, Types.Missing].Font.Size = 10;
                                    hoja.Range["J" + i, Types.Missing].Value = drFacturas[5];
                                    hoja.Range["J" + i, Types.Missing].Font.Size = 10;
                                    hoja.Range["K" + i, Types.Missing].Value = drFacturas[6];
                                    hoja.Range["K" + i, Types.Missing].Font.Size = 10;
                                    // Column L is column 6 minus column 7, computed in decimal.
                                    // For example, 100 and 30 give 70.
                                    hoja.Range["L" + i, Types.Missing].Value = (Convert.ToDecimal(drFacturas[6]) - Convert.ToDecimal(drFacturas[7]));
                                    hoja.Range["L" + i, Types.Missing].Font.Size = 10;
                                    hoja.Range["M" + i, Types.Missing].Value = drFacturas[7];
                                    hoja.Range["M" + i, Types.Missing].Font.Size = 10;

                                    // The text columns B to G are centered, and the value columns
                                    // H to M are right-aligned.
                                    hoja.Range["B" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja.Range["B" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    hoja.Range["C" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja.Range["C" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    hoja.Range["D" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja.Range["D" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    hoja.Range["E" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja.Range["E" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    hoja.Range["F" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja.Range["F" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    hoja.Range["G" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    hoja.Range["G" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    hoja.Range["H" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                    hoja.Range["H" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    hoja.Range["I" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                    hoja.Range["I" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    hoja.Range["J" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                    hoja.Range["J" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    hoja.Range["K" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                    hoja.Range["K" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    hoja.Range["L" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                    hoja.Range["L" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    hoja.Range["M" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                    hoja.Range["M" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                    // The cursor advances only when a row was actually written, so
                                    // unmatched invoices leave no gaps.
                                    i++;

                                    // These same amounts are parsed again as doubles with the
                                    // current culture. For example, 100 and 30 add 100, 70 and 30
                                    // to rows 0, 1 and 2 of this currency's column.
                                    arrSumatorias[0, j - 1] += double.Parse(drFacturas[6].ToString());
                                    arrSumatorias[1, j - 1] += double.Parse(drFacturas[6].ToString()) - double.Parse(drFacturas[7].ToString());
                                    arrSumatorias[2, j - 1] += double.Parse(drFacturas[7].ToString());
                                }
                            }

                            // The same flag test as above, so only groups that got a heading also
                            // get a totals row.
                            if (clientes[3 + j, x] == "Material")
                            {
                                // This leaves one blank row between the last invoice and the
                                // totals row.
                                i++;

                                // The number format covers from the first data row down to the
                                // totals row. It includes column G, but G holds text, so the
                                // format has no visible effect there.
                                hoja.Range["F" + e.ToString() + ":J" + i.ToString(), Types.Missing].NumberFormat = "#,##0.00";
                                hoja.Range["K" + e.ToString() + ":K" + i.ToString(), Types.Missing].NumberFormat = "#,##0.00";
                                hoja.Range["L" + e.ToString() + ":L" + i.ToString(), Types.Missing].NumberFormat = "#,##0.00";
                                hoja.Range["M" + e.ToString() + ":M" + i.ToString(), Types.Missing].NumberFormat = "#,##0.00";

                                // The totals row shows the currency name in I (upper-cased and
                                // trimmed), the "TOTALES:" label in J, and formulas in K to M.
                                hoja.Range["I" + i, Types.Missing].Value = drMonedas["moneda"].ToString().ToUpper().Trim();
                                hoja.Range["I" + i, Types.Missing].Font.Size = 12;
                                hoja.Range["I" + i, Types.Missing].Font.Bold = true;

                                hoja.Range["J" + i, Types.Missing].Value = "TOTALES:";

                                // Here is a worked example: heading on row 8, e = 9, and invoices
                                // on rows 9 and 10. The cursor is then 11, becomes 12 after the
                                // blank row, and K12 gets `=SUBTOTAL(9, K9:K11)`. Function 9 is a
                                // sum, and SUBTOTAL skips any other SUBTOTAL cells inside the
                                // range.
                                hoja.Range["K" + i, Types.Missing].Formula = "=SUBTOTAL(9, K" + e.ToString() + ":K" + (i - 1).ToString() + ")";
                                hoja.Range["L" + i, Types.Missing].Formula = "=SUBTOTAL(9, L" + e.ToString() + ":L" + (i - 1).ToString() + ")";
                                hoja.Range["M" + i, Types.Missing].Formula = "=SUBTOTAL(9, M" + e.ToString() + ":M" + (i - 1).ToString() + ")";

                                hoja.Range["K" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                hoja.Range["K" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                hoja.Range["L" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                hoja.Range["L" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                hoja.Range["M" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                hoja.Range["M" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                                hoja.Range["I" + i + ":M" + i, Types.Missing].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);

                                // The cursor moves past the totals row plus one blank row. In the
                                // example the next group starts at row 14.
                                i += 2;
                            }
                        }

                        // `j` is reset so that the next client again reads its flags from row 4
                        // and adds to array column 0 onward.
                        j = 0;
                    }

                    // This leaves a gap of blank rows between the last client block and the grand
                    // totals.
                    i += 2;
                    // If no "Material" group existed anywhere, `e` is moved to the first
                    // grand-total row. This keeps the format ranges below from starting at row 0.
                    if (e == 0) e = i;

                    // One grand-total row is written for each currency, in the same order as the
                    // sums were collected. `j` is 0 here because the client loop reset it.
                    foreach (DataRow drMonedas in dtMonedas.Rows)
                    {
                        // e points at the first data row of the last "Material" group, or at the
                        // first total row when there was none, so these formats cover from there
                        // down to the current total row.
                        hoja.Range["F" + e.ToString() + ":J" + i.ToString(), Types.Missing].NumberFormat = "#,##0.00";
                        hoja.Range["K" + e.ToString() + ":K" + i.ToString(), Types.Missing].NumberFormat = "#,##0.00";
                        hoja.Range["L" + e.ToString() + ":L" + i.ToString(), Types.Missing].NumberFormat = "#,##0.00";
                        hoja.Range["M" + e.ToString() + ":M" + i.ToString(), Types.Missing].NumberFormat = "#,##0.00";

                        hoja.Range["I" + i, Types.Missing].Value = drMonedas["moneda"].ToString().ToUpper().Trim();
                        hoja.Range["I" + i, Types.Missing].Font.Size = 12;
                        hoja.Range["I" + i, Types.Missing].Font.Bold = true;

                        hoja.Range["J" + i, Types.Missing].Value = "TOTALES:";

                        // Assigning a double to `Formula` stores the number as a constant. These
                        // cells show the sums collected in C#, not live formulas, and they include
                        // invoices from groups without a "Material" heading.
                        hoja.Range["K" + i, Types.Missing].Formula = arrSumatorias[0, j];
                        hoja.Range["L" + i, Types.Missing].Formula = arrSumatorias[1, j];
                        hoja.Range["M" + i, Types.Missing].Formula = arrSumatorias[2, j];

                        hoja.Range["K" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        hoja.Range["K" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        hoja.Range["L" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        hoja.Range["L" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        hoja.Range["M" + i, Types.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        hoja.Range["M" + i, Types.Missing].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                        hoja.Range["I" + i + ":M" + i, Types.Missing].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);

                        // The grand-total rows are spaced three rows apart.
                        i += 3;

                        // This moves to the next array column, so it matches the next currency
                        // row.
                        j++;
                    }

                    // Excel is made visible only after all cells are written, and control of the
                    // open workbook passes to the user.
                    excel.Visible = true;
                }
                else
                {
                    MessageBox.Show("Error al generar reporte. Intente mas tarde.", "Estado de cuenta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
