/*
 * Builds a statement-of-account Excel workbook through Office interop, saves it to disk, and adds
 * the saved path to the caller's list. It always fills one sheet with newSheetSimple. When reporte
 * matches a second report key, it adds and fills another sheet. Empty sheets are then removed or
 * handled through a cached late-bound call. The finally block closes the workbook, quits Excel and
 * kills the Excel process by id, even if building or saving fails.
 */
namespace EnvioEstadoCuenta.Clases
{
    using EnvioEstadoCuenta.Modelos;
    using Microsoft.CSharp.RuntimeBinder;
    using Microsoft.Office.Interop.Excel;
    using sku_6;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal partial class ClsGeneraEdoCuenta
    {
        /// <summary>
        /// Late-bound call site built the first time the first sheet turns out empty, then reused
        /// by all later calls in the class.
        /// </summary>
        private static CallSite<Action<CallSite, object>> sheetMemberCallSite;

        public void CreaExcelSimple(List<_mdtl> dataResults, Dictionary<string, string> monedas, string reporte, List<MClientes> cliente, bool envio, bool unicoReporte, string nomCli, bool cabecera, ref List<string> pathsExcel, bool observaciones, int IdEmpresa)
        {
            int idProc = 0;
            int num2 = 0;
            System.Data.DataTable dtAbono = new System.Data.DataTable();
            System.Data.DataTable dtCargos = new System.Data.DataTable();
            System.Data.DataTable dtObserv = new System.Data.DataTable();
            System.Data.DataTable dtRecibos = new System.Data.DataTable();
            string path = "";
            // Excel is started hidden and with alerts off so no dialog
            // can block an unattended run.
            Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.Application();
            application.Visible = false;
            application.DisplayAlerts = false;
            Workbook workbook = application.Workbooks.Add(Type.Missing);
            Worksheet worksheet = (Worksheet) workbook.ActiveSheet;
            worksheet.Name = CadenasOcultas.Textos.Obtener(0x165bc);
            worksheet.Cells.Font.Size = 12;
            worksheet.Cells.Font.Color = System.Drawing.Color.Black;
            idProc = 0;
            // Gets the id of the Excel process that owns this application's window, so the finally
            // block can kill that exact process.
            num2 = KillProcess.GetWindowThreadProcessId(application.Hwnd, ref idProc);
            try
            {
            bool DataTableHaveData = true;
            // When not sending, the file goes under the existing fullPath, creating the folder if
            // needed. When sending, fullPath on this instance is replaced by the program's startup
            // folder, and later calls see that change.
            if (!envio)
            {
                if (!Directory.Exists(this.fullPath))
                {
                    Directory.CreateDirectory(this.fullPath);
                }
                if (unicoReporte)
                {
                    path = CadenasOcultas.Textos.Obtener(0x28b02);
                }
                else
                {
                    path = nomCli + CadenasOcultas.Textos.Obtener(0x5c10);
                }
            }
            else
            {
                this.fullPath = System.Windows.Forms.Application.StartupPath;
                path = CadenasOcultas.Textos.Obtener(0x28b3c);
            }
            // newSheetSimple fills the sheet and sets DataTableHaveData to false when it found
            // nothing to write.
            this.newSheetSimple(dataResults, ref worksheet, monedas, CadenasOcultas.Textos.Obtener(0x28cf0), cliente, envio, ref DataTableHaveData, unicoReporte, cabecera, observaciones, IdEmpresa);
            // Keeps the first sheet's result, because DataTableHaveData is reused for the second
            // sheet.
            bool flag2 = false;
            if (!DataTableHaveData)
            {
                flag2 = true;
            }
            if (reporte == CadenasOcultas.Textos.Obtener(0xd694))
            {
                // Reset so the flag reflects only the second sheet's data.
                DataTableHaveData = true;
                worksheet = (Worksheet) application.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                worksheet.Name = CadenasOcultas.Textos.Obtener(0x11710);
                worksheet.Cells.Font.Size = 12;
                worksheet.Cells.Font.Color = System.Drawing.Color.Black;
                this.newSheetSimple(dataResults, ref worksheet, monedas, CadenasOcultas.Textos.Obtener(0xd694), cliente, envio, ref DataTableHaveData, unicoReporte, cabecera, observaciones, IdEmpresa);
                // The second sheet is deleted only if it is empty and the first has data. If both
                // are empty, the second sheet stays and the first is handled below.
                if (!DataTableHaveData && !flag2)
                {
                    application.DisplayAlerts = false;
                    worksheet.Delete();
                    application.DisplayAlerts = true;
                }
                if (flag2)
                {
                    if (sheetMemberCallSite == null)
                    {
                        sheetMemberCallSite = CallSite<Action<CallSite, object>>.Create(Binder.InvokeMember(CSharpBinderFlags.ResultDiscarded, CadenasOcultas.Textos.Obtener(0x28d76), null, typeof(ClsGeneraEdoCuenta), new CSharpArgumentInfo[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }));
                    }
                    // Invokes, late-bound, the member named by the looked-up text on the first
                    // sheet, found by the name given at creation.
                    sheetMemberCallSite.Target(sheetMemberCallSite, workbook.Sheets[CadenasOcultas.Textos.Obtener(0x165bc)]);
                }
            }
            // Full file path: folder, separator text, then the file name chosen above.
            string path2 = this.fullPath + CadenasOcultas.Textos.Obtener(0x2504) + path;
            if (File.Exists(path2))
            {
                // Removes an earlier file with the same name so SaveAs writes a new one.
                File.Delete(path2);
            }
            // The path is recorded before saving, so it is in the list even when SaveAs throws.
            pathsExcel.Add(path2);
            workbook.SaveAs(path2, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
            // Closes without saving again, since the file was already saved.
            workbook.Close(false, Type.Missing, Type.Missing);
            application.Quit();
            Process processById = Process.GetProcessById(idProc);
            processById.Kill();
            }
        }
    }
}
