/*
 * Builds an Excel report of payment promises from the first result set's data table by driving a
 * hidden Excel instance through COM interop. Rows are read in order and a new group starts
 * whenever the value in column 40 or column 44 changes, so matching rows form one group only when
 * they are adjacent. Each group gets a four-row heading block, one line per data row and a yellow
 * subtotal line. The workbook is saved under fullPath with the date range in its name, Excel is
 * shut down and its process killed by the id captured after start-up, and the saved file is then
 * opened; any exception goes through the same shutdown before a message box reports it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;
using resultado_mdtl = sku_6._mdtl;

namespace EnvioEstadoCuenta.Clases
{
    internal partial class ClsGeneraEdoCuenta
    {
        /// <summary>
        /// empresa may be null and is then printed as empty text; inicio and fin go verbatim into
        /// both the title and the saved file name; an empty agente, the default, leaves out the
        /// agent label.
        /// </summary>
        public void ReporteGeneralPromesa(List<resultado_mdtl> results, string empresa, string inicio, string fin, string agente = "")
        {
            Excel.Application Exc = null;
            // Holds the Excel process id; zero means it has not been captured yet, which the catch
            // block checks before trying to capture it again.
            int process = 0;
            try
            {
                string rutaPlantillaEC = ObtenerRutaPlantillaEC();

                Exc = new Excel.Application();

                // Keeps Excel hidden and suppresses its prompts, so no dialog can stall the
                // automation.
                Exc.Visible = false;
                Exc.DisplayAlerts = false;

                Excel.Workbook tempWB = Exc.Workbooks.Add(System.Reflection.Missing.Value);
                Excel.Worksheet oSHCUENTAS = (Excel.Worksheet)tempWB.ActiveSheet;
                oSHCUENTAS.Name = "Cuentas";

                oSHCUENTAS.Cells.Font.Size = 11;
                oSHCUENTAS.Cells.Font.Color = System.Drawing.Color.Black;
                oSHCUENTAS.Cells.Font.Name = "Calibri";

                process = 0;
                // Fills process with the id of the process that owns Excel's main window, so that
                // process can be killed later even if Quit leaves it running.
                int processRs = KillProcess.GetWindowThreadProcessId(Exc.Hwnd, ref process);

                oSHCUENTAS.get_Range("A1:A2").Merge();
                oSHCUENTAS.get_Range("B1:C1").Merge();
                oSHCUENTAS.get_Range("B2:C2").Merge();

                oSHCUENTAS.get_Range("A1:L3").Interior.Color = ColorTranslator.ToOle(Color.White);

                oSHCUENTAS.Columns.EntireColumn.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                oSHCUENTAS.get_Range("B1").Value = empresa == null ? "" : empresa;
                oSHCUENTAS.get_Range("B2").Value = "Reporte General ( De " + inicio + " al " + fin + " )";

                Console.WriteLine("Reporte General :" + agente);

                // A null agente throws here and ends in the catch block's message box.
                if (!agente.Equals(""))

                    oSHCUENTAS.get_Range("C2").Value = "Agente: " + agente.ToUpper();

                oSHCUENTAS.get_Range("E1").EntireColumn.ColumnWidth = 13;
                oSHCUENTAS.get_Range("F1").EntireColumn.ColumnWidth = 20;
                oSHCUENTAS.get_Range("G1").EntireColumn.ColumnWidth = 16;
                oSHCUENTAS.get_Range("H1").EntireColumn.ColumnWidth = 16.5;
                oSHCUENTAS.get_Range("K1").EntireColumn.ColumnWidth = 14.5;
                oSHCUENTAS.get_Range("A1").EntireColumn.ColumnWidth = 22;
                oSHCUENTAS.get_Range("L1").EntireColumn.ColumnWidth = 12;
                oSHCUENTAS.get_Range("M1").EntireColumn.ColumnWidth = 12;
                oSHCUENTAS.get_Range("N1").EntireColumn.ColumnWidth = 12.5;
                oSHCUENTAS.get_Range("O1").EntireColumn.ColumnWidth = 13.5;
                oSHCUENTAS.get_Range("S1").EntireColumn.ColumnWidth = 13.5;
                oSHCUENTAS.get_Range("T1").EntireColumn.ColumnWidth = 13.5;

                // fila is the row written next; the header block uses rows 1 and 2, and the first
                // group's heading starts at row 4 after the increment further down.
                int fila = 3;
                // These totals are reset at every group footer, so each subtotal covers one group
                // only.
                Double TotalPromesa = 0;
                Double TotalCuenta = 0;
                Double TotalCuentaIva = 0;

                // Refbase and RefCliente hold the grouping keys of the current group and stay
                // empty until the first row is read.
                string Refbase = "";
                string RefCliente = "";
                string Id = "";
                int i;
                // Only results[0] is read; an empty list throws into the catch block, and a table
                // with no rows produces just a zero subtotal at row 3.
                for (i = 0; i < results[0].datos.Rows.Count; i++)
                {
                    if ((!Refbase.Equals(results[0].datos.Rows[i][40].ToString())) || (!RefCliente.Equals(results[0].datos.Rows[i][44].ToString())))
                    {
                        // Writes the previous group's footer; skipped on the first row because
                        // Refbase is still empty, and also skipped when the previous group's
                        // column-40 value was itself empty text.
                        if (!Refbase.Equals(""))
                        {
                            //impresion de pie de cliente
                            oSHCUENTAS.get_Range("A" + fila).Value = "SUBTOTAL";
                            oSHCUENTAS.get_Range("E" + fila).Value = TotalPromesa;
                            oSHCUENTAS.get_Range("F" + fila).Value = TotalCuenta;
                            oSHCUENTAS.get_Range("G" + fila).Value = TotalCuentaIva;

                            // Accounting format with thousands separators and two decimals,
                            // showing a dash for zero.
                            oSHCUENTAS.get_Range("E" + fila).NumberFormat = "_-* #,##0.00_-;-* #,##0.00_-;_-* \" - \"??_-;_-@_-";
                            oSHCUENTAS.get_Range("F" + fila).NumberFormat = "_-* #,##0.00_-;-* #,##0.00_-;_-* \" - \"??_-;_-@_-";
                            oSHCUENTAS.get_Range("G" + fila).NumberFormat = "_-* #,##0.00_-;-* #,##0.00_-;_-* \" - \"??_-;_-@_-";
                            // Marks column A of the group's last detail row and of the subtotal
                            // row.
                            oSHCUENTAS.get_Range("A" + (fila - 1) + ":A" + fila).Interior.Color = ColorTranslator.ToOle(Color.Yellow);

                            TotalPromesa = 0;
                            TotalCuenta = 0;
                            TotalCuentaIva = 0;
                            // Together with the increment below, this leaves one blank row between
                            // a footer and the next heading, e.g. a footer on row 20 puts the next
                            // heading on row 22.
                            fila++;
                        }
                        Refbase = results[0].datos.Rows[i][40].ToString();
                        // Worked example for the first group: fila goes from 3 to 4, then the
                        // reference line uses row 4, the client row 5, the promise row 6, the
                        // column headings row 7, and details start at row 8.
                        fila++;

                        //impresion de encabezado de cliente 

                        RefCliente = results[0].datos.Rows[i][44].ToString();
                        string NombreCliente = "PERIODO : " + RefCliente;

                        oSHCUENTAS.get_Range("A" + fila).Value = "REFERENCIA DE PAGO:";
                        oSHCUENTAS.get_Range("B" + fila).Value = NombreCliente;
                        oSHCUENTAS.get_Range("B" + fila + ":D" + fila).Merge();


                        fila++;
                        string Cliente = results[0].datos.Rows[i][43].ToString();

                        oSHCUENTAS.get_Range("A" + fila).Value = "CLIENTE :";
                        oSHCUENTAS.get_Range("B" + fila).Value = Cliente;
                        oSHCUENTAS.get_Range("B" + fila).Font.Bold = true;

                        oSHCUENTAS.get_Range("B" + fila + ":E" + fila).Merge();
                        oSHCUENTAS.get_Range("C" + fila + ":D" + fila).Merge();
                        oSHCUENTAS.get_Range("A" + (fila - 1) + ":A" + fila).Interior.Color = ColorTranslator.ToOle(Color.White);
                        oSHCUENTAS.get_Range("B" + fila).Interior.Color = ColorTranslator.ToOle(Color.YellowGreen);



                        fila++;
                        // Takes column 24 of the group's first row as the value shown beside the
                        // total promise label.
                        Id = results[0].datos.Rows[i][24].ToString();

                        oSHCUENTAS.get_Range("A" + fila).Value = "TOTAL PROMESA:";
                        oSHCUENTAS.get_Range("B" + fila).Value = Id;
                        oSHCUENTAS.get_Range("C" + fila).Value = "OBSERVACIONES:";
                        oSHCUENTAS.get_Range("C" + fila).Font.Color = ColorTranslator.ToOle(Color.Brown);
                        // Merges D to S on this row into a single area after the observations
                        // label; no value is written into it.
                        oSHCUENTAS.get_Range("D" + fila + ":S" + fila).Merge();

                        oSHCUENTAS.get_Range("A" + (fila - 1) + ":T" + (fila - 1)).Interior.Color = ColorTranslator.ToOle(Color.White);

                        fila++;
                        // Column headings for the detail rows that follow; columns G, K and P to R
                        // get no heading and no detail value.
                        oSHCUENTAS.get_Range("A" + fila).Value = "ID PAGO";
                        oSHCUENTAS.get_Range("B" + fila).Value = "NOMBRE";
                        oSHCUENTAS.get_Range("C" + fila).Value = "EMAIL";


                        oSHCUENTAS.get_Range("A" + fila + ":C" + fila).Interior.Color = ColorTranslator.ToOle(Color.LightGray);

                        oSHCUENTAS.get_Range("D" + fila).Value = "DESCRIPCION";
                        oSHCUENTAS.get_Range("E" + fila).Value = "RESP ENVIO";
                        oSHCUENTAS.get_Range("F" + fila).Value = "RESP CONC";
                        oSHCUENTAS.get_Range("H" + fila).Value = "ETAPA";
                        oSHCUENTAS.get_Range("I" + fila).Value = "ULT. FECHA M.";
                        oSHCUENTAS.get_Range("J" + fila).Value = "FECHA PROMESA";
                        oSHCUENTAS.get_Range("L" + fila).Value = "TOTAL CUENTA";
                        oSHCUENTAS.get_Range("M" + fila).Value = "TOTAL CUENTA + IVA";
                        oSHCUENTAS.get_Range("N" + fila).Value = "ESTATUS";
                        oSHCUENTAS.get_Range("O" + fila).Value = "FECHA ESTATUS";

                        oSHCUENTAS.get_Range("S" + fila).Value = "ENVIADO";
                        oSHCUENTAS.get_Range("T" + fila).Value = "CONFIRMADO";

                        oSHCUENTAS.get_Range("H" + (fila - 1) + ":N" + (fila - 1)).Interior.Color = ColorTranslator.ToOle(Color.LightGray);

                        fila++;
                    }

                    // Detail cells are read by column name and copied as they come, one sheet row
                    // per data row.
                    oSHCUENTAS.get_Range("A" + fila).Value = results[0].datos.Rows[i]["id"];
                    oSHCUENTAS.get_Range("B" + fila).Value = results[0].datos.Rows[i]["nombre"];
                    oSHCUENTAS.get_Range("C" + fila).Value = results[0].datos.Rows[i]["email"];

                    oSHCUENTAS.get_Range("D" + fila).Value = results[0].datos.Rows[i]["descripcion"];

                    oSHCUENTAS.get_Range("E" + fila).Value = results[0].datos.Rows[i]["resp_envio"];

                    oSHCUENTAS.get_Range("F" + fila).Value = results[0].datos.Rows[i]["resp_conciliacion"];
                    oSHCUENTAS.get_Range("H" + fila).Value = results[0].datos.Rows[i]["descrp_et"];  //descripcion etapa
                    oSHCUENTAS.get_Range("I" + fila).Value = results[0].datos.Rows[i]["fecha_movimiento"];
                    oSHCUENTAS.get_Range("J" + fila).Value = results[0].datos.Rows[i]["fecha_promesa"];  //fecha promesa

                    oSHCUENTAS.get_Range("L" + fila).Value = results[0].datos.Rows[i]["total_cuenta"];
                    oSHCUENTAS.get_Range("L" + fila).NumberFormat = "_-* #,##0.00_-;-* #,##0.00_-;_-* \" - \"??_-;_-@_-";

                    oSHCUENTAS.get_Range("M" + fila).Value = results[0].datos.Rows[i]["total_cuenta_iva"];
                    oSHCUENTAS.get_Range("M" + fila).NumberFormat = "_-* #,##0.00_-;-* #,##0.00_-;_-* \" - \"??_-;_-@_-";

                    oSHCUENTAS.get_Range("N" + fila).Value = results[0].datos.Rows[i]["estatus"];  //estatus
                    oSHCUENTAS.get_Range("O" + fila).Value = results[0].datos.Rows[i]["fecha_estatus"];  //fecha_estatus

                    oSHCUENTAS.get_Range("S" + fila).Value = results[0].datos.Rows[i]["enviado"];
                    oSHCUENTAS.get_Range("T" + fila).Value = results[0].datos.Rows[i]["confirmado"];

                    // trasparencia en filas
                    oSHCUENTAS.get_Range("A" + fila + ":C" + fila).Interior.Color = ColorTranslator.ToOle(Color.White);
                    fila++;

                    //suma para total de cuenta , promesa
                    TotalPromesa = TotalPromesa + Convert.ToDouble(results[0].datos.Rows[i]["total_cuenta"]);
                    TotalCuenta = TotalCuenta + Convert.ToDouble(results[0].datos.Rows[i]["total_cuenta_iva"]);
                    TotalCuentaIva = TotalCuentaIva + Convert.ToDouble(results[0].datos.Rows[i]["total_promesa"]);

                }

                //insercion de sub total 
                oSHCUENTAS.get_Range("A" + fila).Value = "SUBTOTAL";
                // Footers are only written when a new group begins inside the loop, so the last
                // group's subtotal is written here.
                oSHCUENTAS.get_Range("E" + fila).Value = TotalPromesa;
                oSHCUENTAS.get_Range("F" + fila).Value = TotalCuenta;
                oSHCUENTAS.get_Range("G" + fila).Value = TotalCuentaIva;

                oSHCUENTAS.get_Range("E" + fila).NumberFormat = "_-* #,##0.00_-;-* #,##0.00_-;_-* \" - \"??_-;_-@_-";
                oSHCUENTAS.get_Range("F" + fila).NumberFormat = "_-* #,##0.00_-;-* #,##0.00_-;_-* \" - \"??_-;_-@_-";
                oSHCUENTAS.get_Range("G" + fila).NumberFormat = "_-* #,##0.00_-;-* #,##0.00_-;_-* \" - \"??_-;_-@_-";
                oSHCUENTAS.get_Range("A" + (fila - 1) + ":A" + fila).Interior.Color = ColorTranslator.ToOle(Color.Yellow);

                // Built by plain concatenation, so fullPath is expected to end with a directory
                // separator.
                string Insfin = fullPath + "ReporteGeneralPromesa" + inicio + "_" + fin + ".xlsx";
                // Removes any earlier report for the same range before saving; if that file is
                // locked by another program, Delete throws into the catch block.
                if (System.IO.File.Exists(Insfin))
                {
                    System.IO.File.Delete(Insfin);
                }
                tempWB.SaveAs(Insfin, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                tempWB.Close(Type.Missing, Type.Missing, Type.Missing);
                // Quit alone may leave the process running while COM references are still held, so
                // it is also killed by the id captured earlier.
                Exc.Quit();


                // If the process has already exited, GetProcessById throws; Exc is still set at
                // that point, so the catch block tries Quit again.
                System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(process);
                p.Kill();
                Exc = null;

                // Opens the saved workbook with the program the shell associates with .xlsx files.
                System.Diagnostics.Process.Start(Insfin);
            }
            catch (Exception e)
            {
                // Cleanup runs only if Excel was started; otherwise only the message is shown.
                if (Exc != null)
                {
                    try
                    {
                        // Captures the process id when the failure happened before it was read
                        // after start-up.
                        if (process == 0)
                            KillProcess.GetWindowThreadProcessId(Exc.Hwnd, ref process);
                        Exc.Quit();
                    }
                    catch (Exception) { }
                    // A separate try, so a failing Quit does not prevent the kill.
                    try
                    {
                        if (process != 0)
                            System.Diagnostics.Process.GetProcessById(process).Kill();
                    }
                    catch (Exception) { }
                }
                // The error is not rethrown, so callers cannot tell that the report failed.
                MessageBox.Show("Ocurrio un error al generar el excel: " + e.Message);
            }
        }
    }
}
