/*
 * Builds a one-sheet Excel payment calendar through Office interop, saves it as an .xlsx in the
 * folder held in this instance's fullPath, and hands the saved path back to the caller through a
 * ref list. CalendarioExcel starts a hidden Excel instance and writes a header block. It then
 * walks calAux week by week, filling one worksheet row per week and one column per weekday, with a
 * running weekly total in column I. Days outside the month are grayed, and days with a positive
 * amount show the day, the document count and the amount on a green fill. After saving, it closes
 * the workbook, quits Excel and kills the Excel process by the id it recorded right after startup,
 * so that id has to be captured before Quit.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using System.IO;
using EnvioEstadoCuenta.Modelos;
using System.Drawing;
using System.Net.Mail;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Net.Http;

namespace EnvioEstadoCuenta.Clases
{
    internal partial class ClsGeneraEdoCuenta
    {
        /// <summary>
        /// Writes the header before any week data: the company in B1, the month in B3 and the
        /// currency in B5, all upper-cased, with the currency also trimmed. Weekday names go across
        /// row 8 from Sunday in B to Saturday in H, and "Total" goes in B9. ToUpper is called on
        /// empresa, mes and moneda, so a null in any of them throws before anything is saved. The
        /// worksheet stays open in a live Excel process until the end of the method.
        /// </summary>
        public void CalendarioExcel(List<MCalendario> calAux, string empresa, string mes, string moneda, ref List<string> pathsExcel)
        {
            // Receives, through the ref argument at the GetWindowThreadProcessId call, the value
            // that is later passed to Process.GetProcessById. Despite its name, it is used as the
            // Excel process id, not as a window handle.
            int hWnd = 0;
            // Holds the return value of the same call; the kill at the end uses hWnd, not this
            // value.
            int exproc = 0;
            // Each call starts its own Excel instance, so the process killed at the end is the one
            // created here.
            var excel = new Microsoft.Office.Interop.Excel.Application();
            excel.Visible = false;
            // With alerts off, Excel answers its own prompts with default choices, so an
            // unattended run does not stop on a dialog.
            excel.DisplayAlerts = false;
            // Type.Missing lets Excel create a default new workbook, whose active sheet becomes
            // the only sheet this method fills.
            var workbook = excel.Workbooks.Add(Type.Missing);

            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet;
            worksheet.Name = "Calendario de pagos";
            // The font settings apply to every cell of the sheet, including the header and
            // calendar cells written afterwards.
            worksheet.Cells.Font.Size = 12;
            worksheet.Cells.Font.Color = Color.Black;

            //Sirve para recuperar el id del proceso de Excel
            hWnd = 0;
            // Called right after Excel starts so the process id is known before the workbook is
            // built; the later Process.GetProcessById call depends on the value left in hWnd here.
            exproc = KillProcess.GetWindowThreadProcessId(excel.Hwnd, ref hWnd);

            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B2", Type.Missing].Merge(Type.Missing);
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B4", Type.Missing].Merge(Type.Missing);
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B6", Type.Missing].Merge(Type.Missing);
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B1", Type.Missing].Value = empresa.ToUpper();
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B3", Type.Missing].Value = mes.ToUpper();
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B5", Type.Missing].Value = moneda.ToUpper().Trim();
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B1", Type.Missing].EntireColumn.ColumnWidth = 3;
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["C1", Type.Missing].EntireColumn.ColumnWidth = 14;
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["D1", Type.Missing].EntireColumn.ColumnWidth = 3;
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["E1", Type.Missing].EntireColumn.ColumnWidth = 14;
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["G1", Type.Missing].EntireColumn.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["G1", Type.Missing].EntireColumn.Style.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["G1", Type.Missing].EntireRow.RowHeight = 65;

            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B7", Type.Missing].Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlSlantDashDot;
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B7", Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.Crimson);
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B7", Type.Missing].Font.Color = ColorTranslator.ToOle(Color.White);
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B7", Type.Missing].Font.Bold = true;

            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B9", Type.Missing].Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlSlantDashDot;
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B9", Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.DarkCyan);
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B9", Type.Missing].Font.Color = ColorTranslator.ToOle(Color.White);
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B8", Type.Missing].Value = "Domingo";
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["C8", Type.Missing].Value = "Lunes";
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["D8", Type.Missing].Value = "Martes";
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["E8", Type.Missing].Value = "Miércoles";
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["F8", Type.Missing].Value = "Jueves";
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["G8", Type.Missing].Value = "Viernes";
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["H8", Type.Missing].Value = "Sábado";
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range["B9", Type.Missing].Value = "Total";


            // Rows 10 to 15 of column B get the dashed border. That covers up to six week rows
            // starting at row 10.
            for (int i = 10; i <= 15; i++)
            {
                ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("B{0}:B{1}", i, i), Type.Missing].Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlSlantDashDot;
            }
            // Each item in calAux fills one worksheet row, starting at row 10. With five weeks, the
            // data goes in rows 10 to 14.
            int r = 10;
            // Each week reads only element 0 of dom, lun, mar, mie, jue, vie and sab, so every one
            // of those collections must hold at least one item or the indexing throws.
            foreach (var a in calAux)
            {
                double sumDay = 0;
                // The loop index maps through i - 1 to Sunday (0) up to Saturday (6), matching
                // columns B to H. For example, i = 3 selects case 2, which reads mar and writes
                // column D.
                for (int i = 1; i <= 7; i++)
                {
                    //Se extraen los datos necesarios
                    int day = 0;
                    int numDocs = 0;
                    double montoTotal = 0;
                    double numUnidades = 0;
                    bool isMonth = false;
                    // All seven cases follow the same pattern and differ only in the day
                    // collection they read and the column letter they write.
                    switch (i - 1)
                    {
                        case 0: //Domingo
                            isMonth = a.dom[0].month;
                            day = a.dom[0].dia;
                            numDocs = a.dom[0].numDocs;
                            montoTotal = a.dom[0].numtotal;
                            numUnidades = a.dom[0].numUnidades;
                            // A day outside the month gets a light gray fill and no text, but its
                            // montoTotal still feeds the weekly sum below.
                            if (!a.dom[0].month)
                                ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("B{0}:B{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                            else
                            {
                                // Only a positive amount produces the three-line cell, with the
                                // day, then "N docs", then the amount formatted with the C2
                                // currency format after a "$". For day 5 with 3 documents, the
                                // first two lines read "5" and "3 docs". A zero or negative amount
                                // leaves just the day number with no fill.
                                if (montoTotal > 0)
                                {
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("B{0}:B{0}", r), Type.Missing].Value = String.Format("{0}\n{1} docs\n{2}", day, numDocs, String.Format("${0:C2}", montoTotal));
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("B{0}:B{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGreen);
                                }
                                else
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("B{0}:B{0}", r), Type.Missing].Value = String.Format("{0}", day);
                            }
                            // The amount is added whether or not the day belongs to the month, so
                            // amounts on gray cells are counted in the week total.
                            sumDay += montoTotal;
                            break;
                        // Monday fills column C and follows the Sunday pattern.
                        case 1: //Lunes
                            isMonth = a.lun[0].month;
                            day = a.lun[0].dia;
                            numDocs = a.lun[0].numDocs;
                            montoTotal = a.lun[0].numtotal;
                            numUnidades = a.lun[0].numUnidades;
                            if (!a.lun[0].month)
                                ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("C{0}:C{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                            else
                            {
                                if (montoTotal > 0)
                                {
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("C{0}:C{0}", r), Type.Missing].Value = String.Format("{0}\n{1} docs\n{2}", day, numDocs, String.Format("${0:C2}", montoTotal));
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("C{0}:C{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGreen);
                                }
                                else
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("C{0}:C{0}", r), Type.Missing].Value = String.Format("{0}", day);
                            }
                            sumDay += montoTotal;
                            break;
                        // Tuesday fills column D.
                        case 2: //Martes
                            isMonth = a.mar[0].month;
                            day = a.mar[0].dia;
                            numDocs = a.mar[0].numDocs;
                            montoTotal = a.mar[0].numtotal;
                            numUnidades = a.mar[0].numUnidades;
                            if (!a.mar[0].month)
                                ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("D{0}:D{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                            else
                            {
                                if (montoTotal > 0)
                                {
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("D{0}:D{0}", r), Type.Missing].Value = String.Format("{0}\n{1} docs\n{2}", day, numDocs, String.Format("${0:C2}", montoTotal));
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("D{0}:D{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGreen);
                                }
                                else
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("D{0}:D{0}", r), Type.Missing].Value = String.Format("{0}", day);
                            }
                            sumDay += montoTotal;
                            break;
                        // Wednesday fills column E.
                        case 3: //Miercoles
                            isMonth = a.mie[0].month;
                            day = a.mie[0].dia;
                            numDocs = a.mie[0].numDocs;
                            montoTotal = a.mie[0].numtotal;
                            numUnidades = a.mie[0].numUnidades;
                            if (!a.mie[0].month)
                                ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("E{0}:E{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                            else
                            {
                                if (montoTotal > 0)
                                {
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("E{0}:E{0}", r), Type.Missing].Value = String.Format("{0}\n{1} docs\n{2}", day, numDocs, String.Format("${0:C2}", montoTotal));
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("E{0}:E{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGreen);
                                }
                                else
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("E{0}:E{0}", r), Type.Missing].Value = String.Format("{0}", day);
                            }
                            sumDay += montoTotal;
                            break;
                        // Thursday fills column F.
                        case 4: //Jueves
                            isMonth = a.jue[0].month;
                            day = a.jue[0].dia;
                            numDocs = a.jue[0].numDocs;
                            montoTotal = a.jue[0].numtotal;
                            numUnidades = a.jue[0].numUnidades;
                            if (!a.jue[0].month)
                                ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("F{0}:F{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                            else
                            {
                                if (montoTotal > 0)
                                {
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("F{0}:F{0}", r), Type.Missing].Value = String.Format("{0}\n{1} docs\n{2}", day, numDocs, String.Format("${0:C2}", montoTotal));
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("F{0}:F{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGreen);
                                }
                                else
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("F{0}:F{0}", r), Type.Missing].Value = String.Format("{0}", day);
                            }
                            sumDay += montoTotal;
                            break;
                        // Friday fills column G.
                        case 5: //Viernes
                            isMonth = a.vie[0].month;
                            day = a.vie[0].dia;
                            numDocs = a.vie[0].numDocs;
                            montoTotal = a.vie[0].numtotal;
                            numUnidades = a.vie[0].numUnidades;
                            if (!a.vie[0].month)
                                ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("G{0}:G{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                            else
                            {
                                if (montoTotal > 0)
                                {
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("G{0}:G{0}", r), Type.Missing].Value = String.Format("{0}\n{1} docs\n{2}", day, numDocs, String.Format("${0:C2}", montoTotal));
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("G{0}:G{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGreen);
                                }
                                else
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("G{0}:G{0}", r), Type.Missing].Value = String.Format("{0}", day);
                            }
                            sumDay += montoTotal;
                            break;
                        // Saturday fills column H, the last weekday column before the weekly total
                        // in column I.
                        case 6: //Sábado
                            isMonth = a.sab[0].month;
                            day = a.sab[0].dia;
                            numDocs = a.sab[0].numDocs;
                            montoTotal = a.sab[0].numtotal;
                            numUnidades = a.sab[0].numUnidades;
                            if (!a.sab[0].month)
                                ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("H{0}:H{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                            else
                            {
                                if (montoTotal > 0)
                                {
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("H{0}:H{0}", r), Type.Missing].Value = String.Format("{0}\n{1} docs\n{2}", day, numDocs, String.Format("${0:C2}", montoTotal));
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("H{0}:H{0}", r), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.LightGreen);
                                }
                                else
                                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("H{0}:H{0}", r), Type.Missing].Value = String.Format("{0}", day);
                            }
                            sumDay += montoTotal;
                            break;
                    }
                    if (sumDay > 0)
                    {
                        ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("I{0}:I{0}", r), Type.Missing].Value = String.Format("${0:C2}", sumDay) ?? "";
                        ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Range[String.Format("I{0}:I{0}", r), Type.Missing].Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlSlantDashDot;
                    }
                }
                // Moves to the next worksheet row so the following week lands directly below this
                // one.
                r++;
            }

            // The file name is fixed, so each call writes over the same file in fullPath and
            // appends the same path to pathsExcel again.
            string fileName = this.fullPath + "\\Calendario_de_Pagos.xlsx";
            // An existing file is deleted first, so SaveAs writes a new file in place of the old
            // one.
            if (File.Exists(fileName))
                File.Delete(fileName);
            // The path is appended before SaveAs runs; pathsExcel accumulates across calls because
            // the caller's list is passed by ref.
            pathsExcel.Add(fileName);
            ((Microsoft.Office.Interop.Excel._Workbook)workbook).SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            ((Microsoft.Office.Interop.Excel._Workbook)workbook).Close(Type.Missing, Type.Missing, Type.Missing);
            // Quit closes the instance, but the process can stay alive while interop references to
            // it remain, which is why the kill step follows.
            excel.Quit();
            // Uses the id captured right after startup. If that process has already exited by now,
            // GetProcessById throws an ArgumentException.
            System.Diagnostics.Process proc = System.Diagnostics.Process.GetProcessById(hWnd);
            // Forcibly ends the Excel process so that no hidden instance stays running after the
            // file is saved and closed.
            proc.Kill();
        }

    }
}
