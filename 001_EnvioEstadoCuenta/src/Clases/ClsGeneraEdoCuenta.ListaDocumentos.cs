/*
 * Builds an Excel workbook through Office interop from the rows of a DataTable, then saves it as
 * edocuenta.xlsx under fullPath and opens it. The sheet gets a header block, one line per row
 * starting at row 5, and a TOTAL label with a SUM formula just below the data. Right after Excel
 * starts, the code captures the value later used as Excel's process id, so that hidden instance
 * can be killed after Quit. Failures while saving, closing, killing or opening show a warning
 * dialog instead of propagating.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using Microsoft.Office.Interop.Excel;

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsGeneraEdoCuenta
    {
        /// <summary>
        /// Every row of dt must have the columns CASA, NOM1, TEL1, EMAIL1, NUMCLIENTE, PRODUCTOS,
        /// ESTATUS, MONTO and PONDERADO. A missing column throws from the DataRow indexer before
        /// the try block is reached.
        /// </summary>
        public void ListaDocumentosExcel(System.Data.DataTable dt, string fecha, string NomEmpresa)
        {
            int te = 0;
            int threadId = 0;
            var excel_app = new Microsoft.Office.Interop.Excel.Application();
            excel_app.Visible = false;
            excel_app.DisplayAlerts = false;
            Microsoft.Office.Interop.Excel.Workbook workbook = excel_app.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel.Worksheet WorkSheet = ((Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet);
            WorkSheet.Name = "REPORTE";
            WorkSheet.Cells.Font.Size = 12;
            WorkSheet.Cells.Font.Color = System.Drawing.Color.Black;
            // After this call, te holds the value passed to Process.GetProcessById below, which
            // ends this Excel instance.
            threadId = KillProcess.GetWindowThreadProcessId(excel_app.Hwnd, ref te);

            //* ENCABEZADO
            WorkSheet.Range["A2"].Style.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            WorkSheet.Range["A2"].Style.VerticalAlignment = XlVAlign.xlVAlignCenter;
            WorkSheet.Range["A2"].Value = fecha;
            WorkSheet.Range["H3"].Value = "EMPRESA:  " + NomEmpresa;
            WorkSheet.Range["H3"].Merge();
            WorkSheet.Range["H4"].Merge();
            WorkSheet.Range["A2"].EntireColumn.ColumnWidth = 13;
            WorkSheet.Range["B2"].EntireColumn.ColumnWidth = 13;
            WorkSheet.Range["C2"].EntireColumn.ColumnWidth = 30;
            WorkSheet.Range["D2"].EntireColumn.ColumnWidth = 50;
            WorkSheet.Range["E2"].EntireColumn.ColumnWidth = 20;
            WorkSheet.Range["H2"].EntireColumn.ColumnWidth = 13;
            WorkSheet.Range["S2"].EntireColumn.ColumnWidth = 13;
            WorkSheet.Range["T2"].EntireColumn.ColumnWidth = 13;
            WorkSheet.Range["U2"].EntireColumn.ColumnWidth = 13;
            WorkSheet.Range["V2"].EntireColumn.ColumnWidth = 13;
            WorkSheet.Range["W2"].EntireColumn.ColumnWidth = 3;
            WorkSheet.Range["A3"].Value = "CASA";
            WorkSheet.Range["H4"].Value = "CTE1 DES/AH";
            WorkSheet.Range["I4"].Value = "NUMERO CTE";
            WorkSheet.Range["J4"].Value = "NOMBRE CTE";
            WorkSheet.Range["K4"].Value = "PRODUCTO";
            WorkSheet.Range["L4"].Value = "NUMERO CUENTA";
            WorkSheet.Range["M4"].Value = "TOTAL ADEUDO";
            WorkSheet.Range["N4"].Value = "CTE2 DEB/CHQ";
            WorkSheet.Range["O4"].Value = "NUMERO CTE";

            //* DATOS QUE SE COMPLETAN EN EL EXCEL
            int contenido = 5;
            // Each DataRow fills one sheet row, and contenido advances once per row. If dt is
            // empty, contenido stays at 5.
            foreach (DataRow consulta in dt.Rows)
            {
                WorkSheet.Range[$"A{contenido}"].Value = consulta["CASA"];
                WorkSheet.Range[$"D{contenido}"].Value = consulta["NOM1"];
                WorkSheet.Range[$"E{contenido}"].Value = consulta["TEL1"];
                WorkSheet.Range[$"F{contenido}"].Value = consulta["EMAIL1"];
                WorkSheet.Range[$"G{contenido}"].Value = consulta["NUMCLIENTE"];
                WorkSheet.Range[$"J{contenido}"].Value = consulta["PRODUCTOS"];
                WorkSheet.Range[$"K{contenido}"].Value = consulta["ESTATUS"];
                WorkSheet.Range[$"L{contenido}"].Value = consulta["MONTO"];
                WorkSheet.Range[$"L{contenido}"].NumberFormat = "0.00";
                WorkSheet.Range[$"M{contenido}"].Value = consulta["PONDERADO"];
                contenido++;
            }
            // Example: three rows fill sheet rows 5 to 7 and leave contenido at 8, so TOTAL goes
            // in L9 and =SUM(L5:L8) goes in M9. With an empty table, M6 gets =SUM(L5:L5).
            WorkSheet.Range[$"L{contenido + 1}"].Value = "TOTAL";
            WorkSheet.Range[$"M{contenido + 1}"].Value = $"=SUM(L5:L{contenido})";
            WorkSheet.Range[$"B{contenido + 2}"].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
            WorkSheet.Range["A3"].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
            WorkSheet.Range[$"M{contenido + 1}:M{contenido + 1}"].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);

            //* CREACION DE NUEVO EXCEL
            string save_pathxls = fullPath + @"\edocuenta.xlsx";
            // Removing an older file first makes SaveAs write a new file at the same path.
            // File.Delete runs outside the try, so a locked file throws to the caller.
            if (File.Exists(save_pathxls))
            {
                File.Delete(save_pathxls);
            }
            try
            {
                workbook.SaveAs(save_pathxls, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                excel_app.Quit();
                // The process is killed after Quit so that no hidden Excel process is left
                // running. If the process has already exited, GetProcessById throws, the catch
                // shows the warning, and the file is not opened.
                Process proceso = Process.GetProcessById(te);
                proceso.Kill();
                // Opens the saved workbook with the application registered for .xlsx.
                Process.Start(save_pathxls);
            }
            catch (Exception)
            {
                MessageBox.Show("Es necesario tener abierto el Excel para continuar con el conteo", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
