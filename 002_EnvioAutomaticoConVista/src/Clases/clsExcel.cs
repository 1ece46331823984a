/*
 * Builds a statement workbook through Excel COM interop and writes it to a fixed file on the
 * current user's desktop. CreaExcel starts a hidden Excel instance and records the process id
 * behind its window. It has newSheetNUEVOPRUEBA fill the single sheet, then saves, closes, quits
 * and ends that process by id. Both sheet writers read named DataTables from one list: a "tabla9"
 * entry supplies header data and up to three optional column titles, and a movements table
 * ("tabla8" in newSheet, "Estado de Cuenta" in newSheetNUEVOPRUEBA) is split by currency into
 * blocks with headers and totals. Errors in CreaExcel and newSheet are added to the shared
 * bitacora list and passed with pathError to logg._lg; newSheetNUEVOPRUEBA has no catch of its
 * own, so its exceptions land in CreaExcel's catch.
 */
using Microsoft.Office.Interop.Excel;
using sku_2;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using EnvioAutomaticoConVista.Modelos;
using System.Data.SqlClient;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using EnvioAutomaticoConVista.Funciones;

namespace EnvioAutomaticoConVista.Clases
{
    /// <summary>
    /// Each instance holds one bitacora list, one logg and one Funciones, so entries from one call
    /// can still be in bitacora when a later call on the same instance adds its own.
    /// </summary>
    class clsExcel
    {
        /// <summary>
        /// Shared by all instances; the static constructor sets it once to a Log path on the
        /// current user's desktop, and every catch hands it to logg._lg.
        /// </summary>
        static string pathError;
        /// <summary>
        /// Entries built in the catch blocks. Nothing here empties the list after logg._lg; only
        /// newSheet clears it, and only when a currency table has rows.
        /// </summary>
        List<_mdl> bitacora;
        _mn logg;
        /// <summary>
        /// Used only by newSheetNUEVOPRUEBA to read the table that maps currency codes to names.
        /// </summary>
        clsFunciones Funciones; 
        /// <summary>
        /// Runs once, before the first instance is created. If USERPROFILE is unset, the null
        /// concatenates as empty and the path becomes \Desktop\Log on the current drive.
        /// </summary>
        static clsExcel()
        {
            pathError = Environment.GetEnvironmentVariable("USERPROFILE") + @"\Desktop\Log";
        }
        /// <summary>
        /// Each instance starts with an empty bitacora and its own helpers.
        /// </summary>
        public clsExcel()
        {
            bitacora = new List<_mdl>();
            logg = new _mn();
            Funciones = new clsFunciones();
        }

        /// <summary>
        /// Produces Cobranza_con_Vista_1.xlsx in Desktop\AUTOMATIZADO_CON_VISTA and reports through
        /// excelCr: true only after the save, close, quit and process kill have all completed, and
        /// false after any exception. The sheet is filled by newSheetNUEVOPRUEBA with the report
        /// text fixed to "Ultimo Estado de Cuenta", so the caller's reporte value does not reach
        /// it. That call also appends a "monedas" entry to dataResults and closes conEmpresa, so
        /// the caller gets both back changed.
        /// </summary>
        public void CreaExcel(List<mdDataTable> dataResults, string rfc, string razon, string moneda1, string moneda2, string nmMon1, string nmMon2, string reporte, ref bool excelCr, string codCli, SqlConnection conEmpresa, bool ObservacionesReportes, string ConfigEnvioFormatoEdoCta)
        {
            // Outside the try, so that the catch can close what was opened.
            int pid = 0;
            Excel.Application objExcel = null;
            Excel.Workbook objLibro = null;
            try
            {
                int proc = 0;
                DataTable dtMoneda1 = new DataTable();
                DataTable dtMoneda2 = new DataTable();
                DataTable dtMoneda1Vc = new DataTable();
                DataTable dtMoneda2Vc = new DataTable();

                Excel.Worksheet objHoja;

                // Hidden and with alerts off, the instance never stops on a dialog. With
                // DisplayAlerts false, SaveAs replaces an existing file of the same name without
                // asking, so each run overwrites the previous output.
                objExcel = new Excel.Application();
                objExcel.Visible = false;
                objExcel.DisplayAlerts = false;

                // Type.Missing lets Excel create a workbook with its default sheets; only the
                // active sheet is renamed and filled.
                objLibro = objExcel.Workbooks.Add(Type.Missing);
                objHoja = (Excel.Worksheet)objLibro.ActiveSheet;
                objHoja.Name = "Last Edo. Cuenta";
                // Applied to every cell before anything is written, so all later text starts as
                // size 12 black unless changed afterwards.
                objHoja.Cells.Font.Size = 12;
                objHoja.Cells.Font.Color = Excel.XlRgbColor.rgbBlack;

                pid = 0;
                // pid is filled through the ref argument from the window handle of this Excel
                // instance, so this exact process can be ended later and no other Excel process is
                // touched.
                proc = clsKillProcess.GetWindowThreadProcessId(objExcel.Hwnd, ref pid);
                //llena datos
                //colocar texto y mostrar consultas
                List<MClientes> clientes = new List<MClientes>();
                // Writes everything onto objHoja. Because envio is true, the company header rows
                // are written. Because "Ultimo Estado de Cuenta" is not the [FULL] report text, no
                // OrdNum filter is applied to the movements.
                newSheetNUEVOPRUEBA(dataResults, ref objHoja, moneda1, moneda2, "Ultimo Estado de Cuenta", clientes, ObservacionesReportes, true, conEmpresa, ConfigEnvioFormatoEdoCta);
                //se crean carpetas
                if (!System.IO.Directory.Exists(Environment.GetEnvironmentVariable("USERPROFILE") + @"\Desktop\AUTOMATIZADO_CON_VISTA"))
                {
                    System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("USERPROFILE") + @"\Desktop\AUTOMATIZADO_CON_VISTA");
                }
                // Only the path and the access mode are given, and every other SaveAs option is
                // left to Excel's defaults.
                objLibro.SaveAs(Environment.GetEnvironmentVariable("USERPROFILE") + @"\Desktop\AUTOMATIZADO_CON_VISTA\Cobranza_con_Vista_1.xlsx", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // The workbook was just saved, so Close has no unsaved changes to ask about.
                objLibro.Close(Type.Missing, Type.Missing, Type.Missing);

                objExcel.Quit();

                // Quit asks Excel to exit, and Kill then ends the process with the recorded id
                // directly.
                Process processById = Process.GetProcessById(pid);
                processById.Kill();
                // Set only here, after every earlier step has completed without throwing.
                excelCr = true;
            }
            catch (Exception ex)
            {

                // With file info requested, the last frame of the exception's trace is the frame
                // of this method, where the exception was caught. GetFileLineNumber returns 0 when
                // no debug symbols are available.
                StackTrace st = new StackTrace(ex, true);
                StackFrame frame = st.GetFrame(st.FrameCount - 1);
                int line = frame.GetFileLineNumber();

                // _sc is 0 here and 1 in the matching catch of newSheet; the other values are the
                // same in both.
                bitacora.Add(new _mdl()
                {
                    _tl = "Envio de Correo",
                    _sc = 0,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("No. línea: [{0}], Mensaje del sistema: [{1}]", line, ex.Message)
                });
                // The whole bitacora list is passed, so entries left from earlier failures on this
                // instance are passed again.
                logg._lg(bitacora, pathError, "Event");
                // On any failure the workbook is closed unsaved and the Excel process ended, as
                // after a save; the flag and the log report the failure.
                try
                {
                    if (objLibro != null) objLibro.Close(false, Type.Missing, Type.Missing);
                    if (objExcel != null) objExcel.Quit();
                    // pid stays 0 when the failure came before the id was read, and then no
                    // process is looked up.
                    if (pid != 0) Process.GetProcessById(pid).Kill();
                }
                catch (Exception)
                {
                    // already closed or ended
                }
                excelCr = false;
            }
        }

        /// <summary>
        /// Writes a fixed-position statement layout. Company and bank fields go on rows 7 to 22
        /// from the first row of "tabla9". From row 24 down, one block is written per currency from
        /// "tabla8", each with a header row, movement rows and a four-row totals box. Any
        /// exception, such as a "tabla9" table with no rows, is caught here, added to bitacora and
        /// passed to logg._lg, so the caller sees no exception and the sheet may be left partly
        /// written.
        /// </summary>
        public void newSheet(List<mdDataTable> dataResults, ref Worksheet worksheet, string moneda1, string moneda2, string mon1, string mon2, string razon, string rfc, string codCli, string reporte)
        {
            try
            {
                DataTable dtMoneda1 = new DataTable();
                DataTable dtMoneda2 = new DataTable();
                DataTable dtMoneda1Vc = new DataTable();
                DataTable dtMoneda2Vc = new DataTable();
                // total1 is the row cursor and starts at header row 24. aux1 is the first row of
                // the current block and is used as the top of each SUM range.
                int total1 = 24;
                int aux1 = 24;
                // Each flag is set to 1 when the matching title in tabla9 (column 11, 12 or 13) is
                // non-blank. The flags decide both the header titles and which of the extra
                // columns K, L and M get values.
                int muestra1 = 0;
                int muestra2 = 0;
                int muestra3 = 0;
                // Column number of the last used column. 10 is J, and each shown extra column
                // moves it one to the right; the totals box puts values in this column and labels
                // in the one before it.
                int startPos = 10;
                int DataNums = 0;
                // parte11 is the right edge of the white fill and parte12 the right edge of the
                // header shading; both are replaced once tabla8 is processed.
                string parte11 = "J";
                string parte12 = "";
                // Header row numbers of each currency block, shaded after all blocks have been
                // written.
                List<int> lstPosiones = new List<int>();
                foreach (mdDataTable dt in dataResults)
                {
                    // tabla9 must come before tabla8 in dataResults. DataNums, startPos and the
                    // muestra flags are read while tabla8 is processed; if tabla8 comes first,
                    // they still hold 0, 10 and 0.
                    if (dt.nombre == "tabla9")
                    {
                        if (dt.datos != null)
                        {
                            // Only the first row is read. A table with no rows throws here, and
                            // the catch ends the whole method.
                            worksheet.Range["B7", Missing.Value].Value = dt.datos.Rows[0][2];
                            worksheet.Range["B8", Missing.Value].Value = "Estado de Cuenta";
                            worksheet.Range["E8", Missing.Value].Value = DateTime.Now.ToShortDateString();
                            worksheet.Range["B10", Missing.Value].Value = "Cliente:";
                            worksheet.Range["E10", Missing.Value].Value = reporte;
                            worksheet.Range["B13", Missing.Value].Value = "CUENTA No.";
                            worksheet.Range["B14", Missing.Value].Value = "BANCO";
                            worksheet.Range["B10", Missing.Value].Font.Color = Excel.XlRgbColor.rgbDarkGreen;
                            worksheet.Range["E10", Missing.Value].Font.Color = Excel.XlRgbColor.rgbDarkGreen;
                            worksheet.Range["B10", Missing.Value].Font.Bold = true;
                            worksheet.Range["E10", Missing.Value].Font.Bold = true;
                            worksheet.Range["F13", Missing.Value].Value = dt.datos.Rows[0][3];
                            worksheet.Range["F14", Missing.Value].Value = dt.datos.Rows[0][4];
                            worksheet.Range["F15", Missing.Value].Value = dt.datos.Rows[0][5];
                            worksheet.Range["F16", Missing.Value].Value = dt.datos.Rows[0][6];
                            worksheet.Range["F17", Missing.Value].Value = dt.datos.Rows[0][7];
                            worksheet.Range["B18", Missing.Value].Value = "DATOS FISCALES";
                            worksheet.Range["B19", Missing.Value].Value = "CLIENTE: " + razon;
                            worksheet.Range["B20", Missing.Value].Value = "RFC: " + rfc;
                            worksheet.Range["B21", Missing.Value].Value = "No DE CLIENTE: " + codCli;
                            worksheet.Range["E19", Missing.Value].Value = "Monedas por actualizar:";
                            worksheet.Range["F19", Missing.Value].Value = dt.datos.Rows[0][8];
                            worksheet.Range["F20", Missing.Value].Value = dt.datos.Rows[0][9];
                            worksheet.Range["F22", Missing.Value].Value = "CONSULTAS:";
                            // A non-blank title in column 11, 12 or 13 turns on the matching extra
                            // column. The title is written on row 24, the first header row below the
                            // fiscal data that ends on row 22, starting at column K.
                            muestra1 = dt.datos.Rows[0][11].ToString().Trim() != "" ? 1 : 0;
                            muestra2 = dt.datos.Rows[0][12].ToString().Trim() != "" ? 1 : 0;
                            muestra3 = dt.datos.Rows[0][13].ToString().Trim() != "" ? 1 : 0;
                            if (muestra1 == 1)
                            {
                                // Each shown title moves startPos one column to the right. For
                                // example, titles in 11 and 13 only land in K and L, and startPos
                                // ends at 12.
                                DataNums++;
                                startPos++;
                                worksheet.Cells[24, startPos] = dt.datos.Rows[0][11];
                            }
                            if (muestra2 == 1)
                            {
                                DataNums++;
                                startPos++;
                                worksheet.Cells[24, startPos] = dt.datos.Rows[0][12];
                            }
                            if (muestra3 == 1)
                            {
                                DataNums++;
                                startPos++;
                                worksheet.Cells[24, startPos] = dt.datos.Rows[0][13];
                            }
                        }
                    }
                    if (dt.nombre == "tabla8")
                    {
                        if (dt.datos != null)
                        {
                            // dtAux refers to the same table as dt.datos, so the RowFilter set
                            // next stays on the DefaultView of the caller's table.
                            DataTable dtAux = dt.datos;
                            if (reporte != "[FULL] ULTIMOS 10 MOVIMIENTOS")
                            {
                                // Reports other than [FULL] drop rows with OrdNum 1 or 2, and the
                                // [FULL] report keeps only OrdNum 1 to 10. Example: OrdNum values
                                // 1, 2, 3 and 11 leave 3 and 11 normally, and 1, 2 and 3 for
                                // [FULL].
                                dtAux.DefaultView.RowFilter = "OrdNum not In(1,2)";
                            }
                            else
                            {
                                dtAux.DefaultView.RowFilter = "OrdNum in(1,2,3,4,5,6,7,8,9,10)";
                            }
                            // ToTable copies the filtered rows into a new table. This is needed
                            // because setting another RowFilter replaces the previous one rather
                            // than adding to it, so the currency filters below then work on the
                            // reduced rows.
                            dtAux = dtAux.DefaultView.ToTable();
                            // When both keys are equal, only dtMoneda1 is filled and dtMoneda2
                            // stays an empty table, so a single block is written.
                            if (moneda1 != moneda2)
                            {
                                // moneda1 is concatenated into the filter expression, so it must
                                // be a literal that compares with Mon_Clave, such as a number.
                                dtAux.DefaultView.RowFilter = "Mon_Clave = " + moneda1;
                                dtMoneda1 = dtAux.DefaultView.ToTable();
                                dtAux.DefaultView.RowFilter = "Mon_Clave = " + moneda2;
                                dtMoneda2 = dtAux.DefaultView.ToTable();
                            }
                            else
                            {
                                dtAux.DefaultView.RowFilter = "Mon_Clave = " + moneda1;
                                dtMoneda1 = dtAux.DefaultView.ToTable();
                            }
                            List<mdDataTable> listAux = new List<mdDataTable>();
                            if (dtMoneda1 != null && dtMoneda1.Rows.Count > 0)
                            {
                                // Clearing here drops any entries already in bitacora, so a later
                                // logg._lg call from this instance passes only new ones.
                                bitacora.Clear();
                                listAux.Add(new mdDataTable()
                                {
                                    nombre = "tabla21",
                                    datos = dtMoneda1
                                });
                            }
                            if (dtMoneda2 != null && dtMoneda2.Rows.Count > 0)
                            {
                                bitacora.Clear();
                                listAux.Add(new mdDataTable()
                                {
                                    nombre = "tabla22",
                                    datos = dtMoneda2
                                });
                            }
                            // Maps the count of extra columns to column letters: parte12 is the
                            // last data column (J plus DataNums) and parte11 is the column after
                            // it. Example: DataNums 2 gives parte12 L and parte11 M, and 0 gives J
                            // and K.
                            switch (DataNums)
                            {
                                case 1:
                                    parte11 = "L";
                                    break;
                                case 2:
                                    parte11 = "M";
                                    break;
                                case 3:
                                    parte11 = "N";
                                    break;
                                default:
                                    parte11 = "K";
                                    break;
                            }
                            switch (DataNums)
                            {
                                case 1:
                                    parte12 = "K";
                                    break;
                                case 2:
                                    parte12 = "L";
                                    break;
                                case 3:
                                    parte12 = "M";
                                    break;
                                default:
                                    parte12 = "J";
                                    break;
                            }
                            // Blocks go one under the other in listAux order: first moneda1, then
                            // moneda2.
                            foreach (mdDataTable dtx in listAux)
                            {
                                if (dtx.datos != null && dtx.datos.Rows.Count > 0)
                                {
                                    // Writes the ten fixed column titles on the block's header
                                    // row, and the row is recorded for gray shading later.
                                    worksheet.Range["A" + total1, Missing.Value].Value = "MOVIMIENTO";
                                    worksheet.Range["B" + total1, Missing.Value].Value = "FECHA DE VENCIMIENTO";
                                    worksheet.Range["C" + total1, Missing.Value].Value = "TIPO DE CAMBIO";
                                    worksheet.Range["D" + total1, Missing.Value].Value = "REFERENCIA";
                                    worksheet.Range["E" + total1, Missing.Value].Value = "REVISION";
                                    worksheet.Range["F" + total1, Missing.Value].Value = "PARIDAD";
                                    worksheet.Range["G" + total1, Missing.Value].Value = "DÍAS DE ATRASO";
                                    worksheet.Range["H" + total1, Missing.Value].Value = "IMPORTE ORIGINAL";
                                    worksheet.Range["I" + total1, Missing.Value].Value = "IMPORTE VALUADO";
                                    worksheet.Range["J" + total1, Missing.Value].Value = "SALDO";
                                    lstPosiones.Add(total1);
                                    foreach (DataRow dr in dtx.datos.Rows)
                                    {
                                        // The cursor moves before each write, so the first
                                        // movement goes one row below the header and total1 ends
                                        // on the last movement row.
                                        total1++;
                                        // Days overdue count from dr[13], the same value written
                                        // as the date in column A, up to now. TimeSpan.Days drops
                                        // the fraction, so 10 days 20 hours gives 10, and a future
                                        // date gives a negative number.
                                        DateTime dtDate = Convert.ToDateTime(dr[13].ToString().Trim());
                                        DateTime dtNow = DateTime.Now;
                                        TimeSpan day = dtNow - dtDate;
                                        double dayRes = day.Days;
                                        double auxOrigen = Convert.ToDouble(dr[2]);
                                        double auxValuado = Convert.ToDouble(dr[9]);
                                        // The leading apostrophe makes Excel store the date as
                                        // text instead of converting it. The trailing apostrophe
                                        // stays in the cell text.
                                        worksheet.Range["A" + total1, Missing.Value].Value = "'" + Convert.ToDateTime(dr[13].ToString().Trim()).ToShortDateString() + "'";
                                        worksheet.Range["B" + total1, Missing.Value].Value = "'" + Convert.ToDateTime(dr[4].ToString().Trim()).ToShortDateString() + "'";
                                        worksheet.Range["C" + total1, Missing.Value].Value = dr[19].ToString().Trim();
                                        worksheet.Range["D" + total1, Missing.Value].Value = dr[17].ToString().Trim();
                                        worksheet.Range["E" + total1, Missing.Value].Value = dr[12].ToString().Trim();
                                        worksheet.Range["F" + total1, Missing.Value].Value = dr[8].ToString().Trim();
                                        worksheet.Range["G" + total1, Missing.Value].Value = dayRes;
                                        worksheet.Range["H" + total1, Missing.Value].Value = auxOrigen;
                                        worksheet.Range["H" + total1, Missing.Value].NumberFormat = "#,###,##0.00";
                                        //Calculo del importe valuado= importe original * tipo de cambio
                                        worksheet.Range["I" + total1, Missing.Value].Value = "=H" + total1 + "*" + "F" + total1;
                                        worksheet.Range["I" + total1, Missing.Value].NumberFormat = "#,###,##0.00";

                                        // Column J takes dr[9] as stored; it is not calculated.
                                        worksheet.Range["J" + total1, Missing.Value].Value = auxValuado;
                                        worksheet.Range["J" + total1, Missing.Value].NumberFormat = "#,###,##0.00";
                                        // Each flag writes to its own fixed column (K, L or M)
                                        // from dr[14], dr[15] or dr[16], with a light gray border.
                                        if (muestra1 == 1)
                                        {
                                            worksheet.Range["K" + total1 + ":K" + total1, Missing.Value].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                            worksheet.Range["K" + total1 + ":K" + total1, Missing.Value].Borders.Color = XlRgbColor.rgbLightGray;
                                            worksheet.Range["K" + total1, Missing.Value].Value = dr[14];
                                        }
                                        if (muestra2 == 1)
                                        {
                                            worksheet.Range["L" + total1 + ":L" + total1, Missing.Value].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                            worksheet.Range["L" + total1 + ":L" + total1, Missing.Value].Borders.Color = XlRgbColor.rgbLightGray;
                                            worksheet.Range["L" + total1, Missing.Value].Value = dr[15];
                                        }
                                        if (muestra3 == 1)
                                        {
                                            worksheet.Range["M" + total1 + ":M" + total1, Missing.Value].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                            worksheet.Range["M" + total1 + ":M" + total1, Missing.Value].Borders.Color = XlRgbColor.rgbLightGray;
                                            worksheet.Range["M" + total1, Missing.Value].Value = dr[16];
                                        }
                                    }
                                    worksheet.Cells[total1 + 2, startPos].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                    worksheet.Cells[total1 + 3, startPos].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                    worksheet.Cells[total1 + 4, startPos].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                    worksheet.Cells[total1 + 5, startPos].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                    worksheet.Cells[total1 + 2, startPos - 1].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                    worksheet.Cells[total1 + 3, startPos - 1].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                    worksheet.Cells[total1 + 4, startPos - 1].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                    worksheet.Cells[total1 + 5, startPos - 1].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                    worksheet.Cells[total1 + 2, startPos - 1] = "TOTAL";
                                    worksheet.Cells[total1 + 3, startPos - 1] = "VALUADO USD-MXN ";
                                    worksheet.Cells[total1 + 4, startPos - 1] = "DIFERENCIA CAMBIARIA";
                                    worksheet.Cells[total1 + 5, startPos - 1] = "MONEDA";
                                    // SUM ranges run from aux1, the block's header row, to the
                                    // last movement, and SUM ignores the header text. Example: a
                                    // header on row 24 and movements on rows 25 to 30 give
                                    // H24:H30, with the box on rows 32 to 35.
                                    worksheet.Cells[total1 + 2, startPos].Formula = "=SUM(H" + aux1 + ":H" + total1 + ")";
                                    worksheet.Cells[total1 + 3, startPos].Formula = "=SUM(I" + aux1 + ":I" + total1 + ")";
                                    worksheet.Cells[total1 + 4, startPos].Formula = "=SUM(J" + aux1 + ":J" + total1 + ")";
                                    worksheet.Cells[total1 + 2, startPos].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                                    worksheet.Cells[total1 + 3, startPos].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                                    worksheet.Cells[total1 + 4, startPos].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                                    // The MONEDA cell takes mon1 for the moneda1 block and mon2
                                    // for the moneda2 block, or stays blank when the value is
                                    // null.
                                    if (dtx.nombre == "tabla21")
                                    {
                                        worksheet.Cells[total1 + 5, startPos] = mon1 ?? "";
                                    }
                                    if (dtx.nombre == "tabla22")
                                    {
                                        worksheet.Cells[total1 + 5, startPos] = mon2 ?? "";
                                    }
                                    worksheet.Cells[total1 + 5, startPos - 1].Interior.Color = XlRgbColor.rgbOrangeRed;
                                    worksheet.Cells[total1 + 5, startPos].Interior.Color = XlRgbColor.rgbOrangeRed;
                                    worksheet.Cells[total1 + 5, startPos].Font.Bold = true;
                                    worksheet.Cells[total1 + 5, startPos - 1].Font.Bold = true;
                                    worksheet.Cells[total1 + 2, startPos].NumberFormat = "#,###,##0.00";
                                    worksheet.Cells[total1 + 3, startPos].NumberFormat = "#,###,##0.00";
                                    worksheet.Cells[total1 + 4, startPos].NumberFormat = "#,###,##0.00";
                                    // Skips past the box plus one blank row. Continuing the
                                    // example, total1 goes from 30 to 37, which becomes the next
                                    // block's header row, and aux1 follows it.
                                    total1 += 7;
                                    aux1 = total1;
                                }
                            }
                        }
                    }
                }
                worksheet.Range["G" + aux1 + ":" + "J" + total1, Missing.Value].NumberFormat = "#,###,##0.00";
                // Widths and merges are fixed, whatever the number of blocks or extra columns
                // written.
                worksheet.Range["B:B", Missing.Value].EntireColumn.ColumnWidth = 20;
                worksheet.Range["H:H", Missing.Value].EntireColumn.ColumnWidth = 20;
                worksheet.Range["L:L", Missing.Value].EntireColumn.ColumnWidth = 19;
                worksheet.Range["N:N", Missing.Value].EntireColumn.AutoFit();
                worksheet.Range["P:P", Missing.Value].EntireColumn.ColumnWidth = 10;
                worksheet.Range["O:O", Missing.Value].EntireColumn.ColumnWidth = 19;
                worksheet.Range["Q:Q", Missing.Value].EntireColumn.ColumnWidth = 18;
                worksheet.Range["R:R", Missing.Value].EntireColumn.ColumnWidth = 15;
                worksheet.Range["S:S", Missing.Value].EntireColumn.ColumnWidth = 15;
                worksheet.Range["T:T", Missing.Value].EntireColumn.ColumnWidth = 15;
                worksheet.Range["U:U", Missing.Value].Merge(Missing.Value);
                worksheet.Range["H:H", Missing.Value].Merge(Missing.Value);
                worksheet.Range["M:N", Missing.Value].Merge(Missing.Value);
                // Merges the label cells of the header rows so that each text spans several
                // columns.
                worksheet.Range["B7:D7", Missing.Value].Merge(Missing.Value);
                worksheet.Range["B8:D8", Missing.Value].Merge(Missing.Value);
                worksheet.Range["E8:H8", Missing.Value].Merge(Missing.Value);
                worksheet.Range["B10:D10", Missing.Value].Merge(Missing.Value);
                worksheet.Range["E10:H10", Missing.Value].Merge(Missing.Value);
                worksheet.Range["B13:E13", Missing.Value].Merge(Missing.Value);
                worksheet.Range["B14:E14", Missing.Value].Merge(Missing.Value);
                worksheet.Range["B18:E18", Missing.Value].Merge(Missing.Value);
                worksheet.Range["B19:E19", Missing.Value].Merge(Missing.Value);
                worksheet.Range["B20:E20", Missing.Value].Merge(Missing.Value);
                worksheet.Range["B21:E21", Missing.Value].Merge(Missing.Value);
                // The white fill covers A1 to the column after the last data column, down to one
                // row past total1. The WhiteSmoke bands then repaint the header areas on rows 5 to
                // 15 and 18 to 22.
                worksheet.Range["A1:" + parte11 + (total1 + 1), Missing.Value].Interior.Color = XlRgbColor.rgbWhite;
                worksheet.Range["B5:" + parte11 + "15", Missing.Value].Interior.Color = XlRgbColor.rgbWhiteSmoke;
                worksheet.Range["B18:" + parte11 + "22", Missing.Value].Interior.Color = XlRgbColor.rgbWhiteSmoke;
                // Each recorded header row is shaded gray and bordered from A to parte12, so the
                // band matches the columns in use.
                foreach (int posicion in lstPosiones)
                {
                    worksheet.Range["A" + posicion + ":" + parte12 + posicion, Missing.Value].Interior.Color = XlRgbColor.rgbGray;
                    worksheet.Range["A" + posicion + ":" + parte12 + posicion, Missing.Value].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                }
            }
            catch (Exception ex)
            {
                // Same line lookup as in CreaExcel. The exception ends here, and the sheet stays
                // as far as it got.
                StackTrace st = new StackTrace(ex, true);
                StackFrame frame = st.GetFrame(st.FrameCount - 1);
                int line = frame.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "Envio de Correo",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("No. línea: [{0}], Mensaje del sistema: [{1}]", line, ex.Message)
                });
                logg._lg(bitacora, pathError, "Event");
            }
        }
        /// <summary>
        /// Writes a per-client statement layout. It starts with optional company rows from
        /// "tabla9". Then, for each currency table from "Estado de Cuenta", it writes a fiscal
        /// block whenever the client (Razon) changes, a column header, movement rows and two
        /// summary rows. The row ranges to color are collected in dictionaries while writing and
        /// painted at the end, after which ConfigEnvioFormatoEdoCta can delete up to five movement
        /// columns. There is no try/catch here, so a bad row value, a repeated currency code or a
        /// short configuration string throws to the caller.
        /// </summary>
        public void newSheetNUEVOPRUEBA(List<mdDataTable> dataResults, ref Worksheet worksheet, string moneda1, string moneda2, string reporte, List<MClientes> clientes, bool observaciones, bool envio, SqlConnection ConEmpresa, string ConfigEnvioFormatoEdoCta)
        {
            // Each dictionary maps the first cell of a range to its last cell, for example "A12"
            // to "K12". The keys are unique within each dictionary because aux1 only grows, so Add
            // never sees the same row twice.
            List<MDiccionarioExcel> lstColoresCeldas = new List<MDiccionarioExcel>();
            Dictionary<string, string> celdas1 = new Dictionary<string, string>();
            Dictionary<string, string> celdas2 = new Dictionary<string, string>();
            Dictionary<string, string> celdas3 = new Dictionary<string, string>();
            Dictionary<string, string> celdas4 = new Dictionary<string, string>();
            Dictionary<string, string> celdas5 = new Dictionary<string, string>();
            DataTable dtMoneda1;
            DataTable dtMoneda2 = new DataTable();
            // ConsultaMonedas runs on ConEmpresa. Its result is appended to the caller's
            // dataResults and then read back below as the "monedas" entry.
            DataTable dtMonedas = Funciones.ConsultaMonedas(ConEmpresa);
            dataResults.Add(new mdDataTable() { nombre = "monedas", datos = dtMonedas });
            // The connection is closed here, so the caller gets it back closed and must reopen it
            // before any further use.
            ConEmpresa.Close();
            Dictionary<string, string> cvs = new Dictionary<string, string>();
            // Builds a map from currency code to name using columns 0 and 1. A code that appears
            // twice in the table makes Add throw, and so does a second "monedas" entry if this
            // method is called twice with the same list.
            foreach (mdDataTable item in dataResults)
            {
                if (item.nombre == "monedas")
                {
                    foreach (DataRow dr in item.datos.Rows)
                    {
                        cvs.Add(dr[0].ToString(), dr[1].ToString());
                    }
                }
            }
            // aux1 is the current row. The company section starts on row 1, and every later
            // section increments aux1 before writing.
            int aux1 = 1;
            int muestra1 = 0;
            int muestra2 = 0;
            int muestra3 = 0;
            int startPos = 10;
            int DataNums = 0;
            string parte11 = "J";
            string parte12 = "J";
            // Titles of the optional extra columns, repeated on each movement header row.
            string comentario1 = "";
            string comentario2 = "";
            string comentario3 = "";
            // Row of the most recent movement header; the column deletion at the end checks titles
            // on this row only.
            int filaEncabezado = 0;
            // Running signed sum of word[2] for the current client and currency, printed on the
            // DIFERENCIA CAMBIARIA row.
            double acumulado = 0;
            foreach (mdDataTable dt in dataResults)
            {
                if (dt.nombre == "tabla9")
                {
                    if (dt.datos != null)
                    {
                        // When envio is false, the company rows are skipped and aux1 stays 1, so
                        // the first fiscal block starts on row 2. When envio is true, the company
                        // rows fill rows 1 to 6 and the first block starts on row 7.
                        if (envio)
                        {
                            worksheet.Range["A" + aux1, Missing.Value].Value = dt.datos.Rows[0][2];
                            aux1++;
                            worksheet.Range["A" + aux1, Missing.Value].Value = dt.datos.Rows[0][3];
                            // The report date in K2 and the report title in K3 sit beside the
                            // company lines in column A.
                            worksheet.Range["J" + aux1, Missing.Value].Value = "Estado de Cuenta";
                            worksheet.Range["K" + aux1, Missing.Value].Value = DateTime.Now.ToShortDateString();
                            aux1++;
                            worksheet.Range["A" + aux1, Missing.Value].Value = dt.datos.Rows[0][4];
                            worksheet.Range["J" + aux1, Missing.Value].Value = "Cliente:";
                            worksheet.Range["K" + aux1, Missing.Value].Value = reporte;   
                            worksheet.Range["J" + aux1, Missing.Value].Font.Bold = true;
                            worksheet.Range["K" + aux1, Missing.Value].Font.Bold = true;
                            aux1++;
                            worksheet.Range["A" + aux1, Missing.Value].Value = dt.datos.Rows[0][5];
                            aux1++;
                            worksheet.Range["A" + aux1, Missing.Value].Value = dt.datos.Rows[0][6];
                            aux1++;
                            worksheet.Range["A" + aux1, Missing.Value].Value = dt.datos.Rows[0][7];
                        }
                        // The flags and titles come from the first row of tabla9. As in newSheet,
                        // tabla9 must come before "Estado de Cuenta" in the list for them to
                        // apply.
                        muestra1 = dt.datos.Rows[0][11].ToString().Trim() != "" ? 1 : 0;
                        muestra2 = dt.datos.Rows[0][12].ToString().Trim() != "" ? 1 : 0;
                        muestra3 = dt.datos.Rows[0][13].ToString().Trim() != "" ? 1 : 0;
                        if (muestra1 == 1)
                        {
                            DataNums++;
                            comentario1 = dt.datos.Rows[0][11].ToString();
                        }
                        if (muestra2 == 1)
                        {
                            DataNums++;
                            comentario2 = dt.datos.Rows[0][12].ToString();
                        }
                        if (muestra3 == 1)
                        {
                            DataNums++;
                            comentario3 = dt.datos.Rows[0][13].ToString();
                        }
                        // Same letter mapping as in newSheet: parte12 is J plus DataNums, the last
                        // header column, and parte11 is the column after it.
                        switch (DataNums)
                        {
                            case 1:
                                parte11 = "L";
                                break;
                            case 2:
                                parte11 = "M";
                                break;
                            case 3:
                                parte11 = "N";
                                break;
                            default:
                                parte11 = "K";
                                break;
                        }
                        switch (DataNums)
                        {
                            case 1:
                                parte12 = "K";
                                break;
                            case 2:
                                parte12 = "L";
                                break;
                            case 3:
                                parte12 = "M";
                                break;
                            default:
                                parte12 = "J";
                                break;
                        }
                    }
                }
                // Movement rows are read both by position and by column name (Razon, IDMONEDA,
                // FECHA, fechaVencimi, ID, TOTAL, UUID), and a missing column name makes the
                // DataRow indexer throw.
                if (dt.nombre == "Estado de Cuenta")
                {
                    if (dt.datos != null)
                    {
                        DataTable temp = new DataTable();
                        string numCli = "";
                        string tempFilterCli = "";
                        // For the [FULL] report only OrdNum 1 to 10 are kept; otherwise any filter
                        // left on this DefaultView is cleared. The filter is set on the caller's
                        // table, so it stays on its DefaultView after this method returns.
                        if (reporte != "[FULL] ULTIMOS 10 MOVIMIENTOS")
                        {
                            dt.datos.DefaultView.RowFilter = "";
                        }
                        else
                        {
                            dt.datos.DefaultView.RowFilter = "OrdNum in(1,2,3,4,5,6,7,8,9,10)";
                        }
                        // temp is a separate copy, so the currency filters below do not touch the
                        // caller's table.
                        temp = dt.datos.DefaultView.ToTable();
                        DataTable auxuno = new DataTable();
                        if (moneda1 != moneda2)
                        {
                            // The currency key is concatenated into a DataView filter expression,
                            // so moneda1 and moneda2 must form a valid comparison against
                            // IDMONEDA.
                            temp.DefaultView.RowFilter = "IDMONEDA = " + moneda1;
                            dtMoneda1 = temp.DefaultView.ToTable();
                            temp.DefaultView.RowFilter = "IDMONEDA = " + moneda2;
                            dtMoneda2 = temp.DefaultView.ToTable();
                        }
                        else
                        {
                            temp.DefaultView.RowFilter = "IDMONEDA = " + moneda1;
                            dtMoneda1 = temp.DefaultView.ToTable();
                        }
                        List<mdDataTable> listAux = new List<mdDataTable>();
                        // Both tables are always listed. When the currencies are equal, dtMoneda2
                        // is still the empty table it started as, and its pass writes nothing.
                        listAux.Add(new mdDataTable()
                        {
                            nombre = "tabla21",
                            datos = dtMoneda1
                        });
                        listAux.Add(new mdDataTable()
                        {
                            nombre = "tabla22",
                            datos = dtMoneda2
                        });
                        int auxPosMon1 = 0;
                        string monTemp = "";
                        foreach (mdDataTable dtx in listAux)
                        {
                            // Reset for each currency table, so each table gets its own movement
                            // header and its own currency name.
                            monTemp = "";
                            tempFilterCli = "";
                            if (dtx.datos != null && dtx.datos.Rows.Count > 0)
                            {
                                foreach (DataRow word in dtx.datos.Rows)
                                {
                                    // A client block (fiscal data header) starts whenever the Razon
                                    // changes, so rows must arrive grouped by client. numCli is
                                    // not reset between the two currency tables, so a client whose
                                    // rows continue in the second currency does not get a second
                                    // fiscal header.
                                    if (numCli != word["Razon"].ToString())
                                    {
                                        aux1++;
                                        acumulado = 0;
                                        numCli = word["Razon"].ToString();
                                        worksheet.Range["A" + aux1, Missing.Value].Value = "DATOS FISCALES";
                                        worksheet.Range["A" + aux1, Missing.Value].Font.Bold = true;
                                        aux1++;
                                        worksheet.Range["A" + aux1, Missing.Value].Value = $"CLIENTE: {word["Razon"]}";
                                        aux1++;
                                        worksheet.Range["A" + aux1, Missing.Value].Value = $"CLAVE: {word[5]}";
                                        aux1++;
                                        worksheet.Range["A" + aux1, Missing.Value].Value = $"REPORTE DEL: {DateTime.Now.ToShortDateString()}";
                                        aux1++;
                                        // With observaciones on, the UUID of the client's first
                                        // row is printed in brackets, and the block is one row
                                        // taller.
                                        if (observaciones)
                                        {
                                            worksheet.Range["A" + aux1, Missing.Value].Value = $"OBSERVACIONES: [{word["UUID"]}]";
                                            aux1++;
                                        }
                                    }
                                    // True only for the first row of each currency table. A client
                                    // change inside the same table writes a new fiscal block but
                                    // no new column header, so that client's rows continue under
                                    // the previous header.
                                    if (tempFilterCli != dtx.nombre)
                                    {
                                        foreach (KeyValuePair<string, string> item in cvs)
                                        {
                                            // The currency name comes from IDMONEDA of the first
                                            // row in the block, looked up in the code-to-name map.
                                            // It stays blank if the code is not in the map.
                                            if (item.Key == word["IDMONEDA"].ToString())
                                            {
                                                monTemp = item.Value;
                                            }
                                        }
                                        // Extra titles go right after J in the order of the set
                                        // flags. For example, with flags 1 and 3 set, comentario1
                                        // goes to K and comentario3 to L.
                                        startPos = 10;
                                        aux1++;
                                        tempFilterCli = dtx.nombre;
                                        worksheet.Range["A" + aux1, Missing.Value].Value = "MOVIMIENTO";
                                        worksheet.Range["B" + aux1, Missing.Value].Value = "FECHA DE VENCIMIENTO";
                                        worksheet.Range["C" + aux1, Missing.Value].Value = "TIPO DE CAMBIO";
                                        worksheet.Range["D" + aux1, Missing.Value].Value = "REFERENCIA";
                                        worksheet.Range["E" + aux1, Missing.Value].Value = "REVISION";
                                        worksheet.Range["F" + aux1, Missing.Value].Value = "PARIDAD";
                                        worksheet.Range["G" + aux1, Missing.Value].Value = "IMPORTE ORIGINAL";
                                        worksheet.Range["H" + aux1, Missing.Value].Value = "DÍAS DE ATRASO";
                                        worksheet.Range["I" + aux1, Missing.Value].Value = "IMPORTE VALUADO";
                                        worksheet.Range["J" + aux1, Missing.Value].Value = "SALDO";
                                        filaEncabezado = aux1;
                                        if (muestra1 == 1)
                                        {
                                            startPos++;
                                            worksheet.Cells[aux1, startPos] = comentario1;
                                        }
                                        if (muestra2 == 1)
                                        {
                                            startPos++;
                                            worksheet.Cells[aux1, startPos] = comentario2;
                                        }
                                        if (muestra3 == 1)
                                        {
                                            startPos++;
                                            worksheet.Cells[aux1, startPos] = comentario3;
                                        }
                                        // Records the header row from A to parte12 for gray fill
                                        // and borders.
                                        celdas1.Add("A" + aux1, parte12 + aux1);
                                        aux1++;
                                        auxPosMon1 = aux1;
                                    }
                                    // Restarted for every row so that the extra values line up
                                    // under the titles written by the header, starting again at K.
                                    startPos = 10;
                                    // Days overdue count from the due date here, while newSheet
                                    // counts from dr[13]. A DBNull value becomes an empty string,
                                    // and Convert.ToDateTime then throws FormatException.
                                    DateTime dtDate = Convert.ToDateTime(word["fechaVencimi"].ToString().Trim());
                                    DateTime dtNow = DateTime.Now;
                                    TimeSpan day = dtNow - dtDate;
                                    double dayRes = day.Days;
                                    // Example: TOTAL 1,150 and word[2] 1,000 give suma 150. dayAux
                                    // is auxValuado minus suma, which equals word[2], 1,000.
                                    double auxOrigen = Convert.ToDouble(word[2]);
                                    double auxValuado = Convert.ToDouble(word["TOTAL"]);
                                    double suma = auxValuado - auxOrigen;
                                    double dayAux = auxValuado - suma;
                                    
                                    worksheet.Range["A" + aux1, Missing.Value].Value = "'" + Convert.ToDateTime(word["FECHA"].ToString().Trim()).ToShortDateString() + "'";
                                    worksheet.Range["B" + aux1, Missing.Value].Value = "'" + Convert.ToDateTime(word["fechaVencimi"].ToString().Trim()).ToShortDateString() + "'";
                                    worksheet.Range["C" + aux1, Missing.Value].Value = word["IDMONEDA"].ToString().Trim();
                                    worksheet.Range["D" + aux1, Missing.Value].Value = word["ID"].ToString().Trim();
                                    worksheet.Range["E" + aux1, Missing.Value].Value = word[12].ToString().Trim();
                                    worksheet.Range["F" + aux1, Missing.Value].Value = word[8].ToString().Trim();
                                    worksheet.Range["G" + aux1, Missing.Value].Value = $"{auxValuado:#,###,##0.00}";
                                    worksheet.Range["H" + aux1, Missing.Value].Value = dayRes;
                                    worksheet.Range["I" + aux1, Missing.Value].Value = $"{suma:#,###,##0.00}";
                                    // Type codes 13, 4 and 3 in word[1] add word[2] to acumulado
                                    // and show J plain; every other code subtracts it and shows J
                                    // in parentheses. Example: 1,000 with code 4 and then 300 with
                                    // code 7 leave acumulado at 700 and show 1,000.00 and
                                    // (300.00).
                                    if (Convert.ToInt32(word[1]) == 13 || Convert.ToInt32(word[1]) == 4 || Convert.ToInt32(word[1]) == 3)
                                    {
                                        acumulado += auxOrigen;
                                        worksheet.Range["J" + aux1, Missing.Value].Value = $"{dayAux:#,###,##0.00}";
                                    }
                                    else
                                    {
                                        acumulado -= auxOrigen;
                                        worksheet.Range["J" + aux1, Missing.Value].Value = $"({dayAux:#,###,##0.00})";
                                    }
                                    worksheet.Range["A" + aux1 + ":" + "A" + aux1, Missing.Value].NumberFormat = "#,###,##0.00";
                                    // The extra values come from word[14], word[15] and word[16],
                                    // placed in the same compact order as their titles.
                                    if (muestra1 == 1)
                                    {
                                        startPos++;
                                        worksheet.Cells[aux1, startPos] = word[14];
                                    }
                                    if (muestra2 == 1)
                                    {
                                        startPos++;
                                        worksheet.Cells[aux1, startPos] = word[15];
                                    }
                                    if (muestra3 == 1)
                                    {
                                        startPos++;
                                        worksheet.Cells[aux1, startPos] = word[16];
                                    }
                                    // Records the movement row from A to parte12 for WhiteSmoke
                                    // fill and borders.
                                    celdas2.Add("A" + aux1, parte12 + aux1);
                                    aux1 = aux1 + 1;
                                }
                                if (tempFilterCli != "")//tempFilterCli = variable temporal usada para imprimir la conversion a moneda en bonito
                                {
                                    // acumulado was restarted at the last client change, so this
                                    // figure covers only the rows written since then in this
                                    // currency table.
                                    worksheet.Range["J" + aux1, Missing.Value].Value = $"{acumulado:#,###,##0.00}";
                                    worksheet.Range["J" + aux1, Missing.Value].NumberFormat = "#,###,##0.00";
                                    worksheet.Range["I" + aux1, Missing.Value].Value = "DIFERENCIA CAMBIARIA";
                                    worksheet.Range["A" + aux1 + ":" + "A" + aux1, Missing.Value].Cells.BorderAround(Missing.Value, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, ColorTranslator.ToOle(Color.FromArgb(255, 192, 0)));
                                    // Columns H to J of this row get WhiteSmoke fill without
                                    // borders; the conversion row below gets LightGreen fill with
                                    // borders.
                                    celdas4.Add("H" + aux1, "J" + aux1);
                                    worksheet.Range["I" + aux1 + ":" + "J" + aux1, Missing.Value].Font.Bold = true;
                                    aux1 = aux1 + 1;
                                    worksheet.Range["H" + aux1, Missing.Value].Value = "CONVERSION A " + monTemp;
                                    celdas5.Add("H" + aux1, "J" + aux1);
                                    worksheet.Range["A" + aux1 + ":" + "A" + aux1, Missing.Value].Merge(Missing.Value);
                                    aux1 = aux1 + 1;
                                    // Cleared so that the next currency table starts its sum at
                                    // zero, even when its first row belongs to the same client and
                                    // no fiscal block resets it.
                                    acumulado = 0;
                                }
                            }
                        }
                    }
                }
            }
            // The white fill runs from A1 to one column past the last data column, down to one row
            // past the last written row. It is applied before the colored ranges so that they
            // paint over it.
            worksheet.Range["A1:" + parte11 + (aux1 + 1), Missing.Value].Interior.Color = ColorTranslator.ToOle(Color.White);
            lstColoresCeldas.Add(new MDiccionarioExcel() { nombre = "Gray", coordenadas = celdas1 });
            lstColoresCeldas.Add(new MDiccionarioExcel() { nombre = "WhiteSmoke", coordenadas = celdas2 });
            lstColoresCeldas.Add(new MDiccionarioExcel() { nombre = "LightGray", coordenadas = celdas3 });
            lstColoresCeldas.Add(new MDiccionarioExcel() { nombre = "Total", coordenadas = celdas4 });
            lstColoresCeldas.Add(new MDiccionarioExcel() { nombre = "LightGreen", coordenadas = celdas5 });
            Color colorCelda = default(Color);
            // colorCelda is chosen by group name. "Total" shares WhiteSmoke with the movement rows
            // but gets no borders; every other group gets fill and continuous borders.
            foreach (MDiccionarioExcel celdas in lstColoresCeldas)
            {
                string inicio = "";
                string fin = "";
                if (celdas.nombre == "Gray")
                {
                    colorCelda = Color.Gray;
                }
                if (celdas.nombre == "WhiteSmoke" || celdas.nombre == "Total")
                {
                    colorCelda = Color.WhiteSmoke;
                }
                if (celdas.nombre == "LightGray")
                {
                    colorCelda = Color.LightGray;
                }
                if (celdas.nombre == "LightGreen")
                {
                    colorCelda = Color.LightGreen;
                }
                if (celdas.nombre == "Total")
                {
                    foreach (KeyValuePair<string, string> coordenada in celdas.coordenadas)
                    {
                        inicio = coordenada.Key;
                        fin = coordenada.Value;
                        worksheet.Range[inicio + ":" + fin, Missing.Value].Interior.Color = ColorTranslator.ToOle(colorCelda);
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, string> coordenada in celdas.coordenadas)
                    {
                        inicio = coordenada.Key;
                        fin = coordenada.Value;
                        worksheet.Range[inicio + ":" + fin, Missing.Value].Interior.Color = ColorTranslator.ToOle(colorCelda);
                        worksheet.Range[inicio + ":" + fin, Missing.Value].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    }
                }
            }
            // Column widths are fixed for A to J only; any extra columns K to M keep their default
            // width.
            worksheet.Range["A:A", Missing.Value].EntireColumn.ColumnWidth = 20;
            worksheet.Range["B:B", Missing.Value].EntireColumn.ColumnWidth = 20;
            worksheet.Range["C:C", Missing.Value].EntireColumn.ColumnWidth = 19;
            worksheet.Range["D:D", Missing.Value].EntireColumn.ColumnWidth = 20;
            worksheet.Range["E:E", Missing.Value].EntireColumn.ColumnWidth = 10;
            worksheet.Range["F:F", Missing.Value].EntireColumn.ColumnWidth = 10;
            worksheet.Range["G:G", Missing.Value].EntireColumn.ColumnWidth = 20;
            worksheet.Range["H:H", Missing.Value].EntireColumn.ColumnWidth = 20;
            worksheet.Range["I:I", Missing.Value].EntireColumn.ColumnWidth = 10;
            worksheet.Range["J:J", Missing.Value].EntireColumn.ColumnWidth = 20;
            worksheet.Range["A:A", Missing.Value].EntireColumn.Style.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            worksheet.Range["B:B", Missing.Value].EntireColumn.Style.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            worksheet.Range["C:C", Missing.Value].EntireColumn.Style.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            worksheet.Range["D:D", Missing.Value].EntireColumn.Style.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            worksheet.Range["E:E", Missing.Value].EntireColumn.Style.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            worksheet.Range["F:F", Missing.Value].EntireColumn.Style.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            worksheet.Range["G:G", Missing.Value].EntireColumn.Style.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            worksheet.Range["H:H", Missing.Value].EntireColumn.Style.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            worksheet.Range["I:I", Missing.Value].EntireColumn.Style.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            worksheet.Range["J:J", Missing.Value].EntireColumn.Style.HorizontalAlignment = XlHAlign.xlHAlignLeft;

            //Eliminación de Columnas

            if (!string.IsNullOrEmpty(ConfigEnvioFormatoEdoCta) && filaEncabezado > 0)
            {
                // The '|' separators are dropped, and each remaining character is one flag: '1'
                // keeps a column, any other character marks it for removal. Flags 0 to 4 stand for
                // FECHA DE VENCIMIENTO, TIPO DE CAMBIO, REFERENCIA, REVISION and IMPORTE ORIGINAL,
                // so at least five characters are needed or indexing throws. Example: "1|0|1|0|1"
                // keeps B, D and G and removes C and E.
                var auxOpcionEditar = string.Join("", ConfigEnvioFormatoEdoCta.Split('|'));
                var auxEditar = auxOpcionEditar.Select(c => c == '1').ToArray();

                // letra tracks where the next checked title sits now. Each EntireColumn.Delete
                // shifts every column to its right one place left, so the letter stays the same
                // after a deletion and moves on by one otherwise.
                string letra = "B";

                // filaEncabezado is the last movement header row written. If no movement was
                // written it stays 0, and there is no column to remove.
                Excel.Range letraCol1 = worksheet.Range[$"{letra}{filaEncabezado}", Missing.Value];
                // Counts the deletions so far. The count picks the letter for the next title and,
                // for IMPORTE ORIGINAL, how far it has moved from G.
                int quitaColumna = 0;

                // A column is removed only when its flag is off and the cell on filaEncabezado
                // still holds the expected title; otherwise it stays. Delete removes the whole
                // column across the sheet, so the company rows, every block and the summary rows
                // shift with it.
                if (auxEditar[0] == false && letraCol1.Value == "FECHA DE VENCIMIENTO")
                {
                    letraCol1.EntireColumn.Delete();
                    quitaColumna++;
                }
                else
                    letra = "C";

                Excel.Range letraCol2 = worksheet.Range[$"{letra}{filaEncabezado}", Missing.Value];

                // Example with "0|0|1|1|1": B (FECHA DE VENCIMIENTO) is deleted, TIPO DE CAMBIO
                // moves into B and is deleted too, so REFERENCIA now sits in B and REVISION is
                // looked for in C.
                if (auxEditar[1] == false && letraCol2.Value == "TIPO DE CAMBIO")
                {
                    letraCol2.EntireColumn.Delete();
                    quitaColumna++;
                }
                else if (quitaColumna > 0)
                    letra = "C";
                else
                    letra = "D";

                Excel.Range letraCol3 = worksheet.Range[$"{letra}{filaEncabezado}", Missing.Value];
                if (auxEditar[2] == false && letraCol3.Value == "REFERENCIA")
                {
                    letraCol3.EntireColumn.Delete();
                    quitaColumna++;
                }
                else if (quitaColumna > 1)
                    letra = "C";
                else if (quitaColumna > 0)
                    letra = "D";
                else
                    letra = "E";

                Excel.Range letraCol4 = worksheet.Range[$"{letra}{filaEncabezado}", Missing.Value];

                if (auxEditar[3] == false && letraCol4.Value == "REVISION")
                {
                    letraCol4.EntireColumn.Delete();
                    quitaColumna++;
                }

                // IMPORTE ORIGINAL starts in G and moves one column left per deletion: no
                // deletions look in G, two look in E and four look in C.
                switch (quitaColumna)
                {
                    case 1:
                        letra = "F";
                        break;
                    case 2:
                        letra = "E";
                        break;
                    case 3:
                        letra = "D";
                        break;
                    case 4:
                        letra = "C";
                        break;
                    default:
                        letra = "G";
                        break;
                }

                Excel.Range letraCol5 = worksheet.Range[$"{letra}{filaEncabezado}", Missing.Value];
                // The last flag is checked the same way. No counter update follows, because
                // nothing is checked after it.
                if (auxEditar[4] == false && letraCol5.Value == "IMPORTE ORIGINAL")
                { 
                
                        letraCol5.EntireColumn.Delete();
                }
            }
        }
    }
}
