/*
 * Builds one client's account-statement worksheet in Excel from a set of document rows.
 * GenerarGeneral first filters the rows into an in-memory DataTable, using the cancel flag, the
 * pending balance and either the days overdue or a due-date range, and marks in dtMonedas each
 * currency that has a kept row. It then starts Excel and picks a new workbook or one saved by an
 * earlier call. It writes a header block and one section per marked currency with its rows and sum
 * formulas, advancing the static row cursor ReportesExcel.i as it goes. Document values pass
 * through the static fields of FuncionesGlobales, while headers, minimum amounts and ExcelUnico
 * come from static members of ReportesExcel. In ExcelUnico mode, successive calls share one
 * workbook file under the application's startup folder, and i carries the next position from one
 * call to the next.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
	internal partial class ReportesExcel
	{
		/// <summary>
		/// Takes one client's document rows and either writes them into a new workbook or appends
		/// them to the shared file. dAtraso, diasAtrasoBool and doctosVigentes choose the filtering
		/// mode, and fechaInicio and fechaFinal bound the due date in the fallback mode.
		/// primerCliente and final mark the first and last call of an ExcelUnico run. A formOrigen
		/// equal to the text for 22998 saves the sheet to the file and closes Excel instead of
		/// showing it. dtMonedas is changed in place.
		/// </summary>
		public static void GenerarGeneral(string empresa, DateTime fechaInicio, DateTime fechaFinal, double dAtraso, string formatofecha, DataRow[] dtDocumentos, string formOrigen, bool primerCliente, bool final, bool diasAtrasoBool, System.Data.DataTable dtMonedas, bool doctosVigentes)
		{
			// The connection is obtained once per call and handed to DatosCliente for every
			// document row read below.
			clsFuncionesConexionSQL clsFuncionesConexionSQL = new clsFuncionesConexionSQL();
			clsFunciones clsFunciones = new clsFunciones();
			SqlConnection sqlConnection = clsFuncionesConexionSQL.doConexionSQLBDComercial(empresa);
			// incluir is the per-row decision flag; one of the three filter branches sets it, and
			// it is cleared at the bottom of every iteration.
			bool incluir = false;
			// total and pendiente are scratch values used only while writing a data row, where the
			// paid amount is derived from them.
			double total = 0.0;
			double pendiente = 0.0;
			// dtReporte collects the kept documents in 16 columns. Later code reads it both by
			// position and by these looked-up names, so the order must stay in step with the
			// Rows.Add call: 0 emission date, 1 due date, 2 dLimiteCredito, 3 series, 4 folio, 5
			// days overdue, 6 total, 7 pending, 8 currency id, 9 to 11 extra texts, 12 and 13 the
			// two document ids, 14 and 15 concept name and code.
			System.Data.DataTable dtReporte = new System.Data.DataTable();
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100468));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100500));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100536));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(37890));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(66974));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100566));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100600));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(24860));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100630));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100654));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100680));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100706));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100732));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100758));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100782));
			dtReporte.Columns.Add(CadenasOcultas.Textos.Obtener(100814));
			// Every currency row's mark column (text for 100396) is emptied first, so only
			// currencies that get at least one kept document in this call are marked below; the
			// currency sections later are written only for marked rows.
			if (dtMonedas != null)
			{
				foreach (DataRow monedaInicial in dtMonedas.Rows)
				{
					monedaInicial[CadenasOcultas.Textos.Obtener(100396)] = "";
				}
			}
			// The three extra texts are declared outside the loop and refreshed only for kept
			// rows, right before the row that uses them is added.
			string textoColumna1 = "";
			string textoColumna2 = "";
			string textoColumna3 = "";
			int indice = 0;
			if (dtDocumentos != null)
			{
				// Each pass copies one document into the shared FuncionesGlobales fields. After
				// the loop, some of those fields hold the last row read (name, extra text) and
				// others the last kept row (client code, series), and the header block below uses
				// them.
				while (indice < dtDocumentos.Length)
				{
					// Positions used from each ItemArray are 0 client id, 1 second document id, 2
					// pending, 3 cancel flag, 4 due date, 5 name, 6 first document id, 8 total and
					// 19 extra text. Kept rows also use 7 and 9 to 18. Every row needs at least 20
					// items, or indexing throws.
					FuncionesGlobales.lIdCteProv = Convert.ToInt32(dtDocumentos[indice].ItemArray[0]);
					FuncionesGlobales.dPendiente = Convert.ToDouble(dtDocumentos[indice].ItemArray[2]);
					FuncionesGlobales.iCancelado = Convert.ToInt32(dtDocumentos[indice].ItemArray[3]);
					FuncionesGlobales.sFechaVencimiento = dtDocumentos[indice].ItemArray[4].ToString();
					FuncionesGlobales.sNombreCteProv = dtDocumentos[indice].ItemArray[5].ToString();
					FuncionesGlobales.lIdDocumento01 = Convert.ToInt32(dtDocumentos[indice].ItemArray[6]);
					FuncionesGlobales.lIdDocumento02 = Convert.ToInt32(dtDocumentos[indice].ItemArray[1]);
					FuncionesGlobales.dTotal = Convert.ToDouble(dtDocumentos[indice].ItemArray[8]);
					FuncionesGlobales.cTextoExtra = dtDocumentos[indice].ItemArray[19].ToString();
					// DatosCliente runs for every row read, kept or not, with the same connection.
					ReportesExcel.DatosCliente(FuncionesGlobales.lIdCteProv, sqlConnection);
					// Nombre is overwritten per row, so it ends as the name of the last row in
					// dtDocumentos.
					ReportesExcel.Nombre = FuncionesGlobales.sNombreCteProv;
					// Only open documents are considered: cancel flag 0 and a pending balance
					// above zero. A row with pending exactly 0 or below is dropped before any mode
					// is checked.
					if (FuncionesGlobales.iCancelado == 0 && FuncionesGlobales.dPendiente > 0.0)
					{
						// The due-date text is parsed by Convert.ToDateTime under the current
						// culture; an unparsable value throws out of the method.
						DateTime fechaVencimiento = Convert.ToDateTime(FuncionesGlobales.sFechaVencimiento);
						DateTime ahora = DateTime.Now;
						// Days overdue is the whole-day part of now minus the due date, truncated
						// toward zero. Example: a due date at midnight ten days ago and now at
						// 15:00 give 10 days 15 hours, so 10. A due date at midnight three days
						// ahead gives -2 days 9 hours, so -2.
						TimeSpan diferencia = ahora - fechaVencimiento;
						double diasAtraso = (double)diferencia.Days;
						// Mode one, a positive threshold, keeps a row in three cases: it is at
						// least dAtraso days overdue, it is not yet overdue and doctosVigentes is
						// set, or its second document id is 5 or 7 whatever its age. When none
						// holds, the row is dropped without trying the date range.
						if (dAtraso > 0.0)
						{
							// Example with dAtraso 30: a row 45 days overdue is kept with 45, and
							// one 10 days overdue is dropped. A row due in two days (-2) is kept
							// only with doctosVigentes and shows 0. A type 5 document 10 days
							// overdue is kept with 10.
							if (diasAtraso >= dAtraso || (diasAtraso <= 0.0 && doctosVigentes) || FuncionesGlobales.lIdDocumento02 == 5 || FuncionesGlobales.lIdDocumento02 == 7)
							{
								// Negative counts are clamped to 0, so in this mode the sheet
								// shows no days before the due date.
								if (diasAtraso < 0.0)
								{
									diasAtraso = 0.0;
								}
								// For second document ids 5 and 7, the total and pending are
								// re-read from the row and negated, so dtReporte stores them as
								// negative amounts; the writer below flips the sign again for
								// these ids.
								if (FuncionesGlobales.lIdDocumento02 == 5 || FuncionesGlobales.lIdDocumento02 == 7)
								{
									FuncionesGlobales.dTotal = -Convert.ToDouble(dtDocumentos[indice].ItemArray[8]);
									FuncionesGlobales.dPendiente = -Convert.ToDouble(dtDocumentos[indice].ItemArray[2]);
								}
								incluir = true;
							}
						}
						else if (diasAtrasoBool && dAtraso == 0.0)
						{
							// Mode two, a threshold of zero with diasAtrasoBool set, keeps every
							// open document and clamps negative day counts to 0.
							if (diasAtraso < 0.0)
							{
								diasAtraso = 0.0;
							}
							if (FuncionesGlobales.lIdDocumento02 == 5 || FuncionesGlobales.lIdDocumento02 == 7)
							{
								// Ids 5 and 7 show 0 days in this mode and get the same negation
								// as in mode one.
								diasAtraso = 0.0;
								FuncionesGlobales.dTotal = -Convert.ToDouble(dtDocumentos[indice].ItemArray[8]);
								FuncionesGlobales.dPendiente = -Convert.ToDouble(dtDocumentos[indice].ItemArray[2]);
							}
							incluir = true;
						}
						else if (Convert.ToDateTime(fechaInicio) <= Convert.ToDateTime(fechaVencimiento) && Convert.ToDateTime(fechaFinal) >= Convert.ToDateTime(fechaVencimiento))
						{
							// Mode three applies when dAtraso is not positive and mode two does
							// not hold, which includes a negative dAtraso. A row is kept only if
							// its due date lies from fechaInicio to fechaFinal, both ends
							// inclusive and compared with time of day. The day count stays as
							// computed, so it can be negative, and amounts keep the sign read from
							// the row.
							incluir = true;
						}
						// The remaining fields are read only for kept rows, so folio, currency,
						// client code and series in FuncionesGlobales reflect the last kept
						// document.
						if (incluir)
						{
							FuncionesGlobales.lFolio = Convert.ToInt32(dtDocumentos[indice].ItemArray[7]);
							FuncionesGlobales.lIdTipoMoneda = Convert.ToInt32(dtDocumentos[indice].ItemArray[9]);
							FuncionesGlobales.dTotalProductos = Convert.ToDouble(dtDocumentos[indice].ItemArray[10]);
							FuncionesGlobales.sCodigoCte = dtDocumentos[indice].ItemArray[11].ToString();
							FuncionesGlobales.sSerie = dtDocumentos[indice].ItemArray[12].ToString();
							FuncionesGlobales.sFechaEmision = dtDocumentos[indice].ItemArray[13].ToString();
							textoColumna1 = dtDocumentos[indice].ItemArray[14].ToString();
							textoColumna2 = dtDocumentos[indice].ItemArray[15].ToString();
							textoColumna3 = dtDocumentos[indice].ItemArray[16].ToString();
							FuncionesGlobales.sConceptoNombre = dtDocumentos[indice].ItemArray[17].ToString();
							FuncionesGlobales.sConceptoCodigo = dtDocumentos[indice].ItemArray[18].ToString();
							// The matching currency row, compared on the id column looked up by
							// 1534, gets the mark text for 21660. A document whose currency id has
							// no row in dtMonedas is stored in dtReporte but is not written in any
							// section.
							if (dtMonedas != null)
							{
								foreach (DataRow monedaDocumento in dtMonedas.Rows)
								{
									if (FuncionesGlobales.lIdTipoMoneda == Convert.ToInt32(monedaDocumento[CadenasOcultas.Textos.Obtener(1534)]))
									{
										monedaDocumento[CadenasOcultas.Textos.Obtener(100396)] = CadenasOcultas.Textos.Obtener(21660);
									}
								}
							}
							// The columns were added without a type, so each value is stored as
							// its string form and read back later through Convert. dLimiteCredito,
							// series and folio pass through string.Concat and TrimEnd with an
							// empty array, which trims trailing white space.
							dtReporte.Rows.Add(new object[]
							{
								FuncionesGlobales.sFechaEmision,
								FuncionesGlobales.sFechaVencimiento,
								string.Concat(new object[]
								{
									FuncionesGlobales.dLimiteCredito
								}).TrimEnd(new char[0]),
								string.Concat(new object[]
								{
									FuncionesGlobales.sSerie
								}).TrimEnd(new char[0]),
								string.Concat(new object[]
								{
									FuncionesGlobales.lFolio
								}).TrimEnd(new char[0]),
								diasAtraso,
								FuncionesGlobales.dTotal,
								FuncionesGlobales.dPendiente,
								FuncionesGlobales.lIdTipoMoneda,
								textoColumna1,
								textoColumna2,
								textoColumna3,
								FuncionesGlobales.lIdDocumento01,
								FuncionesGlobales.lIdDocumento02,
								FuncionesGlobales.sConceptoNombre,
								FuncionesGlobales.sConceptoCodigo
							});
						}
					}
					// Clearing the flag here stops a kept row's decision from carrying into the
					// next; without it every open row after the first kept one would also be
					// added.
					incluir = false;
					indice++;
				}
			}
			// When an ExcelUnico run starts (primerCliente) outside the 22998 form, the shared
			// file is deleted first, even if this client yields no rows, so the run does not
			// append to a file left by an earlier run.
			if (ReportesExcel.ExcelUnico && primerCliente && !formOrigen.Equals(CadenasOcultas.Textos.Obtener(22998)) && File.Exists(System.Windows.Forms.Application.StartupPath + CadenasOcultas.Textos.Obtener(102382)))
			{
				File.Delete(System.Windows.Forms.Application.StartupPath + CadenasOcultas.Textos.Obtener(102382));
			}
			// With no kept rows nothing else happens: Excel is not started and the cursor i is
			// untouched. In ExcelUnico mode nothing is saved or shown by this call, even when
			// final is set.
			if (dtReporte.Rows.Count > 0)
			{
				int idProceso = 0;
				int idHilo = 0;
				// Excel is started by its typed constructor. Each call
				// starts its own Excel process, which the save paths kill at the end.
				Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.Application();
				// The branch below chooses workbook and worksheet, and the first worksheet of the
				// workbook is the one written.
				Workbook workbook = null;
				Worksheet worksheet = null;
				// Outside the 22998 form, ExcelUnico decides the workbook. In that form a new
				// hidden workbook is used, and later saved and closed.
				if (!formOrigen.Equals(CadenasOcultas.Textos.Obtener(22998)))
				{
					if (ReportesExcel.ExcelUnico)
					{
						// The first client of an ExcelUnico run gets a new workbook and starts
						// writing at row 7.
						if (primerCliente)
						{
							// The file is deleted again here, inside the rows branch, so the later
							// SaveAs writes to a free path.
							if (File.Exists(System.Windows.Forms.Application.StartupPath + CadenasOcultas.Textos.Obtener(102382)))
							{
								File.Delete(System.Windows.Forms.Application.StartupPath + CadenasOcultas.Textos.Obtener(102382));
							}
							workbook = application.Workbooks.Add(Missing.Value);
							worksheet = (Worksheet)workbook.Worksheets[1];
							ReportesExcel.i = 7;
						}
						else if (File.Exists(System.Windows.Forms.Application.StartupPath + CadenasOcultas.Textos.Obtener(102382)))
						{
							// A later client opens the file saved by the previous call and
							// continues three rows below the static cursor, which still points at
							// the previous client's last total row. Example: a total on row 40
							// makes this client start at row 43, leaving rows 41 and 42 empty.
							workbook = application.Workbooks.Open(System.Windows.Forms.Application.StartupPath + CadenasOcultas.Textos.Obtener(102382), Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
							worksheet = (Worksheet)workbook.Worksheets[1];
							ReportesExcel.i += 3;
						}
						else
						{
							// If the file is missing for a later client, a fresh workbook is
							// started at row 7, as for the first client.
							workbook = application.Workbooks.Add(Missing.Value);
							worksheet = (Worksheet)workbook.Worksheets[1];
							ReportesExcel.i = 7;
						}
					}
					else
					{
						// Without ExcelUnico each call has its own new workbook starting at row 7,
						// which is left open at the end.
						workbook = application.Workbooks.Add(Missing.Value);
						worksheet = (Worksheet)workbook.Worksheets[1];
						ReportesExcel.i = 7;
					}
					if (application == null)
					{
						MessageBox.Show(CadenasOcultas.Textos.Obtener(100846), CadenasOcultas.Textos.Obtener(8522), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					idProceso = 0;
					// GetWindowThreadProcessId fills idProceso with the process id that owns the
					// Excel window. The save paths below pass it to Process.GetProcessById and
					// kill that process after Quit.
					idHilo = KillProcess.GetWindowThreadProcessId(application.Hwnd, ref idProceso);
				}
				else
				{
					// In the 22998 form the cursor restarts at row 7 on every call, independent of
					// earlier calls.
					workbook = application.Workbooks.Add(Missing.Value);
					worksheet = (Worksheet)workbook.Worksheets[1];
					if (application == null)
					{
						MessageBox.Show(CadenasOcultas.Textos.Obtener(100846), CadenasOcultas.Textos.Obtener(8522), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					idProceso = 0;
					idHilo = KillProcess.GetWindowThreadProcessId(application.Hwnd, ref idProceso);
					// Excel stays hidden in this form, because the workbook is only saved to the
					// file and closed.
					application.Visible = false;
					ReportesExcel.i = 7;
				}
				// Page setup and column widths are applied on every call, including an appended
				// one. Widths go through EntireColumn, so the row number in each address does not
				// matter.
				worksheet.PageSetup.Orientation = XlPageOrientation.xlLandscape;
				worksheet.Activate();
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 18.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 18.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 15.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 12.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100918) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 12.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 12.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100930) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 15.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 15.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 15.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 15.0;
				// columnasExtra counts how many of HeaderColumna1 to HeaderColumna3 are non-blank
				// after trimming, and a null header counts as blank in this test. Set headers are
				// packed into the extra column slots in order, so the count alone decides how many
				// slots are widened, filled and bordered.
				int columnasExtra = 0;
				if (ReportesExcel.HeaderColumna1 != null)
				{
					if (ReportesExcel.HeaderColumna1.Trim().Length > 0)
					{
						columnasExtra++;
					}
				}
				if (ReportesExcel.HeaderColumna2 != null)
				{
					if (ReportesExcel.HeaderColumna2.Trim().Length > 0)
					{
						columnasExtra++;
					}
				}
				if (ReportesExcel.HeaderColumna3 != null)
				{
					if (ReportesExcel.HeaderColumna3.Trim().Length > 0)
					{
						columnasExtra++;
					}
				}
				// Only the first columnasExtra slots are widened, matching the slots that receive
				// data below.
				if (columnasExtra == 3)
				{
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 15.0;
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 15.0;
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100966) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 15.0;
				}
				if (columnasExtra == 2)
				{
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 15.0;
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 15.0;
				}
				if (columnasExtra == 1)
				{
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).EntireColumn.ColumnWidth = 15.0;
				}
				// The six encabezado values go to fixed cell addresses that do not depend on i, so
				// in an appended workbook each call writes them again in the same cells.
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(35936), Missing.Value).set_Value(Missing.Value, ReportesExcel.encabezado1);
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(35936), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(35936), Missing.Value).Font.Bold = true;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100972), Missing.Value).set_Value(Missing.Value, ReportesExcel.encabezado2);
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100972), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100972), Missing.Value).Font.Bold = true;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100980), Missing.Value).set_Value(Missing.Value, ReportesExcel.encabezado3);
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100980), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100980), Missing.Value).Font.Bold = true;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(35982), Missing.Value).set_Value(Missing.Value, ReportesExcel.encabezado4);
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(35982), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(35982), Missing.Value).Font.Bold = true;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100988), Missing.Value).set_Value(Missing.Value, ReportesExcel.encabezado5);
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100988), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100988), Missing.Value).Font.Bold = true;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(36028), Missing.Value).set_Value(Missing.Value, ReportesExcel.encabezado6);
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(36028), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(36028), Missing.Value).Font.Bold = true;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(35936), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(35936), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100972), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100972), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100980), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100980), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(35982), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(35982), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100988), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100988), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(36028), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(36028), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				// From here the block is written at the cursor. Starting at row 7: rows 7 and 8
				// are blank, 9 holds a bold label, 10 a label with the client name and 11 a label
				// with the client code. After a skipped row, 13 and 14 hold encabezado7 and
				// encabezado8, 15 the observations, 16 is blank and 17 has the date line, leaving
				// i at 19 for the first currency section.
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, "");
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				ReportesExcel.i++;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, "");
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				ReportesExcel.i++;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(100996));
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Bold = true;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				ReportesExcel.i++;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101028));
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Bold = true;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				// The client name comes from FuncionesGlobales.sNombreCteProv, which holds the
				// name of the last row read from dtDocumentos.
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, FuncionesGlobales.sNombreCteProv);
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
				ReportesExcel.i++;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101058));
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Bold = true;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				// The number format is set before the value, so the code is entered into a cell
				// that already carries that format.
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).NumberFormat = CadenasOcultas.Textos.Obtener(101092);
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, FuncionesGlobales.sCodigoCte);
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
				// When the last row read carried extra text, a bold label and that text are added
				// on the same row in the third and fourth columns. The text gets the same format
				// as the client code.
				if (FuncionesGlobales.cTextoExtra != "")
				{
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101098));
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).Font.Bold = true;
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).NumberFormat = CadenasOcultas.Textos.Obtener(101092);
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, FuncionesGlobales.cTextoExtra);
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
				}
				// One row is skipped after the client lines.
				ReportesExcel.i += 2;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.encabezado7);
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				ReportesExcel.i++;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.encabezado8);
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
				ReportesExcel.i++;
				// With observaciones set, the label and FuncionesGlobales.observacionesReportes
				// fill this row. Otherwise only the first cell is cleared, and the row is still
				// consumed.
				if (ReportesExcel.observaciones)
				{
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(4768));
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Bold = true;
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, FuncionesGlobales.observacionesReportes);
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
				}
				else
				{
					worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, "");
				}
				ReportesExcel.i++;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, "");
				ReportesExcel.i++;
				// fechaFinal is reused for the current date. The due-date filter has already used
				// the caller's value, so this changes only what is printed.
				fechaFinal = DateTime.Now;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101132) + fechaFinal.ToShortDateString());
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 11.0;
				worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Bold = true;
				// Leaves one empty row before the first currency section.
				ReportesExcel.i += 2;
				// Sections follow the row order of dtMonedas, one per marked currency;
				// primeraMoneda suppresses the gap only before the first one.
				bool primeraMoneda = true;
				foreach (DataRow moneda in dtMonedas.Rows)
				{
					// A currency is processed only when its mark column, trimmed, equals the mark
					// text set while filtering.
					if (moneda[CadenasOcultas.Textos.Obtener(100396)].ToString().Trim() == CadenasOcultas.Textos.Obtener(21660))
					{
						if (!primeraMoneda)
						{
							// Later sections start six rows below the previous total row, which is
							// where i was left. Example: a total on row 30 puts the next header on
							// row 36.
							ReportesExcel.i += 6;
						}
						primeraMoneda = false;
						// The header row gets the ten fixed labels at 10 point, then the extra
						// header texts.
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101186));
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101220));
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101258));
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(53414));
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100918) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(53320));
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100918) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(53350));
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100930) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101296));
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100930) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101326));
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101358));
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101374));
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
						// With all three headers set, each goes to its own slot in order.
						if (columnasExtra == 3)
						{
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna1);
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna2);
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100966) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna3);
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100966) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
						}
						else if (columnasExtra == 2)
						{
							// With two headers set, testing HeaderColumna1 and then HeaderColumna2
							// finds the blank one, and the other two are written in their own
							// order. Example: headers 1 and 3 set give slot one HeaderColumna1 and
							// slot two HeaderColumna3.
							if (ReportesExcel.HeaderColumna1.Trim().Length > 0)
							{
								if (ReportesExcel.HeaderColumna2.Trim().Length > 0)
								{
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna1);
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna2);
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								}
								else
								{
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna1);
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna3);
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								}
							}
							else
							{
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna2);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna3);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
							}
						}
						else if (columnasExtra == 1)
						{
							// With one header set, the first non-blank of the three goes into the
							// first slot.
							if (ReportesExcel.HeaderColumna1.Trim().Length > 0)
							{
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna1);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
							}
							else if (ReportesExcel.HeaderColumna2.Trim().Length > 0)
							{
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna2);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
							}
							else if (ReportesExcel.HeaderColumna3.Trim().Length > 0)
							{
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.HeaderColumna3);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
							}
						}
						// All used header cells are centred both ways.
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100918) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100918) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100930) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100930) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						if (columnasExtra == 3)
						{
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100966) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100966) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						}
						if (columnasExtra == 2)
						{
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						}
						if (columnasExtra == 1)
						{
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						}
						// The gray fill runs from the first column of the header row to an end
						// address picked by columnasExtra, one address for each count from 0 to 3.
						if (columnasExtra == 3)
						{
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString() + CadenasOcultas.Textos.Obtener(101400) + ReportesExcel.i.ToString(), Missing.Value).Interior.Color = ColorTranslator.ToOle(Color.Gray);
						}
						else if (columnasExtra == 2)
						{
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString() + CadenasOcultas.Textos.Obtener(101408) + ReportesExcel.i.ToString(), Missing.Value).Interior.Color = ColorTranslator.ToOle(Color.Gray);
						}
						else if (columnasExtra == 1)
						{
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString() + CadenasOcultas.Textos.Obtener(101416) + ReportesExcel.i.ToString(), Missing.Value).Interior.Color = ColorTranslator.ToOle(Color.Gray);
						}
						else if (columnasExtra == 0)
						{
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString() + CadenasOcultas.Textos.Obtener(101424) + ReportesExcel.i.ToString(), Missing.Value).Interior.Color = ColorTranslator.ToOle(Color.Gray);
						}
						// Each header cell gets its own thin border, and the extra slots get one
						// only when in use.
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100918) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100930) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						if (columnasExtra == 3)
						{
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100966) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						}
						else if (columnasExtra == 2)
						{
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						}
						else if (columnasExtra == 1)
						{
							worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
						}
						// filaInicio records the first data row of this section. The number
						// formats and sum formulas written after the rows start from it.
						ReportesExcel.i++;
						int filaInicio = ReportesExcel.i;
						// Every kept document is scanned for each marked currency. Only rows whose
						// currency id at position 8 equals the section's id are written, in
						// dtReporte order.
						foreach (DataRow documento in dtReporte.Rows)
						{
							// Both ids are converted to Int16 from their stored or table values
							// before comparing.
							if (Convert.ToInt16(documento[8]) == Convert.ToInt16(moneda[CadenasOcultas.Textos.Obtener(1534)]))
							{
								// Documents whose second id is 4 are dropped when their pending
								// amount is below a minimum: importeMin for currency id 1,
								// importeMinExt for any other. Example: importeMin 10 drops a type
								// 4 row of currency 1 pending 3.50 but keeps one pending 12. A
								// dropped row does not move i, so it leaves no gap and stays out
								// of the totals.
								if (Convert.ToInt16(moneda[CadenasOcultas.Textos.Obtener(1534)]) == 1)
								{
									if (Convert.ToInt32(documento[CadenasOcultas.Textos.Obtener(100758)]) == 4 && Convert.ToDouble(documento[7]) < ReportesExcel.importeMin)
									{
										continue;
									}
								}
								else if (Convert.ToInt32(documento[CadenasOcultas.Textos.Obtener(100758)]) == 4 && Convert.ToDouble(documento[7]) < ReportesExcel.importeMinExt)
								{
									continue;
								}
								// Both dates are converted from their stored text to DateTime, so
								// Excel receives date values and not text.
								ReportesExcel.fechaExcel = Convert.ToDateTime(documento[0]);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.fechaExcel);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								ReportesExcel.fechaExcel = Convert.ToDateTime(documento[1]);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, ReportesExcel.fechaExcel);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								// The third column gets the dLimiteCredito string stored at
								// position 2.
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[2]);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								// The fourth column joins the concept code and concept name with
								// the separator text for 101432.
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, string.Concat(new object[]
								{
									documento[CadenasOcultas.Textos.Obtener(100814)],
									CadenasOcultas.Textos.Obtener(101432),
									documento[CadenasOcultas.Textos.Obtener(100782)]
								}));
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								// The fifth to seventh columns get series, folio and days overdue,
								// from positions 3 to 5.
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100918) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[3]);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100918) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[4]);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100930) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[5]);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100930) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								// The ninth column gets total minus pending before any sign
								// change. Example: total 1000 and pending 400 give 600.
								total = Convert.ToDouble(documento[6]);
								pendiente = Convert.ToDouble(documento[7]);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, total - pendiente);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								// For second ids 5 and 7, total and pending are negated here and
								// the eighth and tenth cells turn red. Rows from modes one and two
								// were stored negative, so they print positive: stored -1000 and
								// -400 print as 1000 and 400 in red, while the ninth column has
								// already received -600.
								if (Convert.ToDecimal(documento[13]) == 5m || Convert.ToDecimal(documento[13]) == 7m)
								{
									total *= -1.0;
									pendiente *= -1.0;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).Font.Color = ColorTranslator.ToOle(Color.Red);
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).Font.Color = ColorTranslator.ToOle(Color.Red);
								}
								// The total goes to the eighth column and the pending to the
								// tenth, after any sign change.
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, total);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, pendiente);
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								// The extra slots take positions 9 to 11, each followed by the
								// text for 101442. They use the same packing as the header, so
								// each value stands under its own heading.
								if (columnasExtra == 3)
								{
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[9] + CadenasOcultas.Textos.Obtener(101442));
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[10] + CadenasOcultas.Textos.Obtener(101442));
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100966) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[11] + CadenasOcultas.Textos.Obtener(101442));
								}
								else if (columnasExtra == 2)
								{
									if (ReportesExcel.HeaderColumna1.Trim().Length > 0)
									{
										if (ReportesExcel.HeaderColumna2.Trim().Length > 0)
										{
											worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[9] + CadenasOcultas.Textos.Obtener(101442));
											worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[10] + CadenasOcultas.Textos.Obtener(101442));
										}
										else
										{
											worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[9] + CadenasOcultas.Textos.Obtener(101442));
											worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[11] + CadenasOcultas.Textos.Obtener(101442));
										}
									}
									else
									{
										worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[10] + CadenasOcultas.Textos.Obtener(101442));
										worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[11] + CadenasOcultas.Textos.Obtener(101442));
									}
								}
								else if (columnasExtra == 1)
								{
									if (ReportesExcel.HeaderColumna1.Trim().Length > 0)
									{
										worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[9] + CadenasOcultas.Textos.Obtener(101442));
									}
									else if (ReportesExcel.HeaderColumna2.Trim().Length > 0)
									{
										worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[10] + CadenasOcultas.Textos.Obtener(101442));
									}
									else if (ReportesExcel.HeaderColumna3.Trim().Length > 0)
									{
										worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, documento[11] + CadenasOcultas.Textos.Obtener(101442));
									}
								}
								if (columnasExtra == 3)
								{
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100966) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								}
								else if (columnasExtra == 2)
								{
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								}
								else if (columnasExtra == 1)
								{
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 10.0;
								}
								// The first six columns are centred, the four numeric ones
								// right-aligned, and the used extra slots left-aligned.
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100894) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100900) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100912) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100918) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100918) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100930) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignRight;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100930) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignRight;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignRight;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignRight;
								worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								if (columnasExtra == 3)
								{
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100966) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100966) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								}
								if (columnasExtra == 2)
								{
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100960) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								}
								if (columnasExtra == 1)
								{
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
									worksheet.get_Range(CadenasOcultas.Textos.Obtener(100954) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
								}
								// i moves to the next row only after a document is written.
								ReportesExcel.i++;
							}
						}
						// One empty row separates the last document from the total row. Example:
						// documents on rows 20 to 22 leave i at 23, which becomes 24 here.
						ReportesExcel.i++;
						// The number format for 101456 is applied from filaInicio down to the
						// total row, on the third column and on the amount columns, so the totals
						// share the format.
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100906) + filaInicio.ToString() + CadenasOcultas.Textos.Obtener(101448) + ReportesExcel.i.ToString(), Missing.Value).NumberFormat = CadenasOcultas.Textos.Obtener(101456);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + filaInicio.ToString() + CadenasOcultas.Textos.Obtener(101416) + ReportesExcel.i.ToString(), Missing.Value).NumberFormat = CadenasOcultas.Textos.Obtener(101456);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + filaInicio.ToString() + CadenasOcultas.Textos.Obtener(101400) + ReportesExcel.i.ToString(), Missing.Value).NumberFormat = CadenasOcultas.Textos.Obtener(101456);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + filaInicio.ToString() + CadenasOcultas.Textos.Obtener(101400) + ReportesExcel.i.ToString(), Missing.Value).NumberFormat = CadenasOcultas.Textos.Obtener(101456);
						// The total row shows the currency name from the column for 101516,
						// upper-cased and trimmed, followed by a label.
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, moneda[CadenasOcultas.Textos.Obtener(101516)].ToString().ToUpper().Trim());
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).Font.Size = 12.0;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString(), Missing.Value).Font.Bold = true;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100930) + ReportesExcel.i.ToString(), Missing.Value).set_Value(Missing.Value, CadenasOcultas.Textos.Obtener(101534));
						// Each total is a formula from filaInicio to i - 1, a range that includes
						// the blank row. In the example the formulas on row 24 cover rows 20 to
						// 23. A section whose rows were all dropped gets a formula over its blank
						// row alone.
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).Formula = CadenasOcultas.Textos.Obtener(101556) + filaInicio.ToString() + CadenasOcultas.Textos.Obtener(101500) + (ReportesExcel.i - 1).ToString() + CadenasOcultas.Textos.Obtener(7902);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).Formula = CadenasOcultas.Textos.Obtener(101572) + filaInicio.ToString() + CadenasOcultas.Textos.Obtener(101508) + (ReportesExcel.i - 1).ToString() + CadenasOcultas.Textos.Obtener(7902);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).Formula = CadenasOcultas.Textos.Obtener(101588) + filaInicio.ToString() + CadenasOcultas.Textos.Obtener(101424) + (ReportesExcel.i - 1).ToString() + CadenasOcultas.Textos.Obtener(7902);
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100936) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignRight;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignRight;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100942) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignRight;
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100948) + ReportesExcel.i.ToString(), Missing.Value).VerticalAlignment = XlVAlign.xlVAlignCenter;
						// A yellow fill marks the total row from the sixth column to the end
						// address for 101424.
						worksheet.get_Range(CadenasOcultas.Textos.Obtener(100924) + ReportesExcel.i.ToString() + CadenasOcultas.Textos.Obtener(101424) + ReportesExcel.i.ToString(), Missing.Value).Interior.Color = ColorTranslator.ToOle(Color.Yellow);
					}
				}
				// The 22998 form replaces the file with this sheet and closes the workbook without
				// saving again. It then quits Excel, kills its process by the id taken earlier,
				// and returns.
				if (formOrigen.Equals(CadenasOcultas.Textos.Obtener(22998)))
				{
					if (File.Exists(System.Windows.Forms.Application.StartupPath + CadenasOcultas.Textos.Obtener(102382)))
					{
						File.Delete(System.Windows.Forms.Application.StartupPath + CadenasOcultas.Textos.Obtener(102382));
					}
					// The file is deleted just before SaveAs, so the path is free when the
					// workbook is written.
					workbook.SaveAs(System.Windows.Forms.Application.StartupPath + CadenasOcultas.Textos.Obtener(102382), Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
					workbook.Close(0, Missing.Value, Missing.Value);
					application.Quit();
					Process proceso = Process.GetProcessById(idProceso);
					proceso.Kill();
					return;
				}
				// In ExcelUnico mode a non-final call saves the shared file, so the next call can
				// open and extend it.
				if (ReportesExcel.ExcelUnico)
				{
					// The final call only makes Excel visible and returns. The workbook with this
					// client's section stays open and unsaved, and its process is not killed.
					if (final)
					{
						application.Visible = true;
						return;
					}
					// A newly added workbook has an empty Path and needs SaveAs to get the file
					// name; one opened from the file already has it. The primerCliente test covers
					// the first call of a run.
					if (primerCliente || workbook.Path.Length == 0)
					{
						workbook.SaveAs(System.Windows.Forms.Application.StartupPath + CadenasOcultas.Textos.Obtener(102382), Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
					}
					// After Save, the workbook is closed, Excel quits, and its process is killed
					// by the id taken when it started.
					workbook.Save();
					workbook.Close(0, Missing.Value, Missing.Value);
					application.Quit();
					Process proceso2 = Process.GetProcessById(idProceso);
					proceso2.Kill();
					return;
				}
				else
				{
					// Without ExcelUnico the new workbook is shown unsaved, and Excel keeps
					// running.
					application.Visible = true;
				}
			}
		}
	}
}
