/*
 * Shows a company's mass-send log in a read-only grid, lets the user narrow it by date range and
 * by text, and exports the bound rows to an Excel workbook. The constructor stores the company id,
 * date format and company name that the queries and the export depend on, and Load then reads all
 * of that company's rows. The cambioFecha flag ties the date pickers to the search button:
 * changing a picker sets it and a date-bounded query clears it, so a search only goes back to the
 * database when the range changed. Typing filters the bound DataTable's view in memory, and the
 * export reads that same bound table through Excel interop.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;

using Excel = Microsoft.Office.Interop.Excel;

using System.Runtime.InteropServices;

namespace EnvioEstadoCuenta
{
    public partial class frmBitacora : Form
    {
        clsFuncionesComercial objFuncionesComercial = new clsFuncionesComercial();
        clsFunciones objFunciones = new clsFunciones();
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();

        /// <summary>
        /// The INI path is the executable's own folder plus a fixed file name.
        /// </summary>
        private Cuenta.clsAccesoINI objINI = new Cuenta.clsAccesoINI(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\ZatcaEmpresa.ini");
        /// <summary>
        /// The drive root of the executable's folder plus a fixed name; the export appends its file
        /// name directly to this, with no separator between them.
        /// </summary>
        private string fullPath = System.IO.Path.GetPathRoot(System.IO.Path.GetDirectoryName(Application.ExecutablePath)) + "ExcelBitBanner";

        private int idEmpresa;
        /// <summary>
        /// Used with DateTime.ToString to build the query's date bounds, so it must give a date
        /// text the database accepts once a time is appended.
        /// </summary>
        private string formatoFecha;
        
        private SqlConnection conexion = new SqlConnection();
        DataTable dtBitacora = new DataTable();

        /// <summary>
        /// Starts true, so the first search always queries the pickers' range.
        /// </summary>
        bool cambioFecha = true;

        /// <summary>
        /// Empty until a search that finds rows stores the picker dates; the export uses that
        /// emptiness to decide whether to derive its header range from the data.
        /// </summary>
        string FiltroInicio="", FiltroFinal="";
        /// <summary>
        /// Captured once, when the form is built; the export's "still today" test and the file
        /// name's date both use it rather than the current time.
        /// </summary>
        DateTime FechaHoy = DateTime.Now;

        string NomEmpresa = "";
        
        /// <summary>
        /// The icon from ControlCompilado replaces the one the Designer loaded, and configForm runs
        /// after InitializeComponent so its start position and border override the Designer's.
        /// </summary>
        public frmBitacora(int idEmp, string formatoF, string NomEmpresa)
        {
            InitializeComponent();
            ConfigGlobal.ControlCompilado _ControlCompilado = new ConfigGlobal.ControlCompilado();
            var datosacceso = _ControlCompilado.acceso();
            this.Icon = datosacceso[0].icomodulo;

            idEmpresa = idEmp;
            formatoFecha = formatoF;
            this.NomEmpresa = NomEmpresa;

            configForm();
        }

        private void frmBitacora_Load(object sender, EventArgs e)
        {
            // Setting the pickers raises ValueChanged, which only sets cambioFecha, already true
            // at this point.
            dtpInicio.Value = DateTime.Now;
            dtpFinal.Value = DateTime.Now;
            msjProcesando();

            // With conFecha false the bounds built here are not used, so the whole company history
            // loads and cambioFecha stays true for the first search.
            getDatos(dtpInicio.Value.ToString(formatoFecha) + " 00:00:00.000",
                     dtpFinal.Value.ToString(formatoFecha) + " 23:59:59.999", false);
        }

        private void configForm()
        {
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        public void msjProcesando()
        {
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            msjProcesando();
            // Compares only the date parts, so a same-day range passes whatever times the pickers
            // hold.
            if (dtpInicio.Value.Date > dtpFinal.Value.Date)
            {
                MessageBox.Show("La Fecha inicio no puede ser Mayor a la Fecha Final.",
                    "Advertencia",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                // Skipped when the grid already holds a date-bounded query and no picker changed
                // since, so repeated searches only re-filter in memory.
                if (cambioFecha)
                    getDatos(dtpInicio.Value.ToString(formatoFecha) + " 00:00:00.000",
                             dtpFinal.Value.ToString(formatoFecha) + " 23:59:59.999", true);
                 if (dgvBitacora != null)
                {
                    if (dgvBitacora.Rows.Count > 0)
                    {
                        DataTable dtGrid = (DataTable)dgvBitacora.DataSource;
                        try
                        {
                            // Replaces any filter set by typing with one over client code and name
                            // only, columns 3 and 4 by position; here only single quotes are
                            // doubled. Example: O'Brien becomes cClienteCod LIKE '%O''Brien%' OR
                            // cNombre LIKE '%O''Brien%'.
                            dtGrid.DefaultView.RowFilter = string.Format("{0} LIKE '%{1}%' ", dtBitacora.Columns[3], txtBuscar.Text.Trim().Replace("'", "''")) +
                                    "OR " + string.Format("{0} LIKE '%{1}%' ", dtBitacora.Columns[4], txtBuscar.Text.Trim().Replace("'", "''"));
                                    // Recorded only after the filter is set, so a search that
                                    // returns no rows leaves the export's header range as it was.
                                    FiltroInicio = dtpInicio.Value.ToShortDateString();
                                    FiltroFinal = dtpFinal.Value.ToShortDateString();
                        }
                        catch(Exception e2)
                        {

                        }
                        

                    }
                }


                Cursor = Cursors.Arrow;
            }
        }

        



        /// <summary>
        /// Loads the log rows of the current company into dtBitacora and binds them to the grid.
        /// With conFecha false every row of the company is read, so the first load ignores the
        /// pickers. The columns are the ones ClsDatos.InsertarBitacora writes, under the names the
        /// grid binds; both filters address columns 3 and 4 (client code and name) by position,
        /// so the column order must stay as it is.
        /// </summary>
        private void getDatos(string fechaInicio, string fechaFinal, bool conFecha)
        {
            // Cleared by a query of the pickers' range and set again by either picker's
            // ValueChanged, so a search re-queries unless that range is already shown.
            cambioFecha = !conFecha;

            try
            {
                

                string flitros = "";
                // The bounds are concatenated into the SQL text as strings. Example: a one-day
                // range compares FechaEnvio from that day's 00:00:00.000 to its 23:59:59.999, both
                // written in formatoFecha.
                if (conFecha)
                    flitros = "where ZA.idEmpresa = " + idEmpresa + " and ZA.FechaEnvio >= '" + fechaInicio + "' and ZA.FechaEnvio <= '" + fechaFinal + "';";
                else
                    flitros = "where ZA.idEmpresa = " + idEmpresa;
                
                // The aliases match the grid columns' DataPropertyName values, and positions 3 to
                // 7 hold code, name, message, user and date, which the filters and the export rely
                // on.
                string selectQuery = "ZA.idBitacora, ZA.idEmpresa, ZA.idCliente, ZA.CodigoCliente as cClienteCod, ZA.CodigoClienteBitacora as cNombre, ZA.Mensaje as cMensaje, U.username as cUsuario, ZA.FechaEnvio as dFecha ";

                conexion = objFuncionesConexionSQL.doConexionSQL();
                // The LEFT JOIN keeps log rows whose user id has no users row; their cUsuario
                // comes back null.
                dtBitacora = objFunciones.getSelectQueryBusquedaGrid("ZatcaWsMasivoBit ZA LEFT JOIN users U ON U.id = ZA.idUsuario ", selectQuery, flitros, conexion, "");
            }
            
            catch (Exception er)
            {

            }
            finally
            {
                // The connection is closed and disposed only if it is still open.
                if (conexion != null)
                {
                    if (conexion.State == ConnectionState.Open)
                    {
                        conexion.Close();
                        conexion.Dispose();
                    }
                }
            }

            //Carga los datos
            if (dtBitacora != null)
            {
                // Every path binds some table: an empty or null result binds a new table with no
                // columns, which makes both the search's row check and the typing guard skip
                // filtering.
                if (dtBitacora.Rows.Count > 0)
                {
                    dgvBitacora.DataSource = dtBitacora;
                }
                else
                {
                    dtBitacora = new DataTable();
                    dgvBitacora.DataSource = dtBitacora;
                }
            }
            else
            {
                dtBitacora = new DataTable();
                dgvBitacora.DataSource = dtBitacora;
            }


        }

        private void dtpInicio_ValueChanged(object sender, EventArgs e)
        {
            // Marks the range as changed so the next search queries the database again.
            cambioFecha = true;
        }

        private void dtpFinal_ValueChanged(object sender, EventArgs e)
        {
            cambioFecha = true;
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)

        {
            // Filters the bound table as the user types, without going back to the database.
            // Quotes are doubled and typed wildcards bracketed for the RowFilter literal.
            DataTable dtGrid = (DataTable)dgvBitacora.DataSource;
            // The filter reaches column 6, so a table with fewer than seven columns, such as the
            // empty placeholder, is left unfiltered.
            if (dtGrid == null || dtGrid.Columns.Count < 7)
                return;
            string texto = FrmBuscarClientes.EscaparFiltro(txtBuscar.Text.Trim());
            dtGrid.DefaultView.RowFilter = string.Format("{0} LIKE '%{1}%' ", dtGrid.Columns[3], texto) +
                                   "OR " + string.Format("{0} LIKE '%{1}%' ", dtGrid.Columns[4], texto) +
                                    "OR " + string.Format("{0} LIKE '%{1}%' ", dtGrid.Columns[5], texto) +
                                     "OR " + string.Format("{0} LIKE '%{1}%' ", dtGrid.Columns[6], texto);




        }

        private void frmBitacora_Resize(object sender, EventArgs e)
        {
            // Maximized, the message column stretches to fill the spare width; any other state
            // restores the fixed 450 width the Designer gives it.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.dgvBitacora.Columns["cMensaje"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                this.dgvBitacora.Columns["cMensaje"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                this.dgvBitacora.Columns["cMensaje"].Width = 450;
            }
        }

        private void picExportar_Click(object sender, EventArgs e)
        {
            try
            {
                // Counts the rows the grid shows, so a text filter that hides every row also leads
                // to the "no records" message.
                if (dgvBitacora.Rows.Count > 0)
                {
                    // Puts the form in its busy state (wait cursor, inputs disabled) while Excel
                    // is driven.
                    ProcesoExcel(false);
                    /* Exporta a excel*/
                    DataTable dt = (DataTable)dgvBitacora.DataSource;
                    
                    // Used when no search has stored a range and both pickers still show today.
                    // Compute reads every row of the table, so rows spread over several days give
                    // a header of "earliest - latest" as short dates.
                    if (string.IsNullOrEmpty(FiltroInicio) && string.IsNullOrEmpty(FiltroFinal) && dtpInicio.Value.Date == FechaHoy.Date && dtpFinal.Value.Date == FechaHoy.Date)
                    {
                        FiltroInicio = Convert.ToDateTime(dt.Compute("min(dFecha)", null)).ToShortDateString();
                        FiltroFinal = Convert.ToDateTime(dt.Compute("Max(dFecha)", null)).ToShortDateString();

                    }

                    string filtro = FiltroInicio + " - " + FiltroFinal;

                    int accesoHwnd = 0,
                        accesoExelTaskID = 0;


                    // Creates the Excel application. Excel must be installed on the
                    // machine.
                    Excel.Application App = new Excel.Application();

                    // Excel stays hidden, with its prompts off, while the sheet is built.
                    App.Visible = false;
                    App.DisplayAlerts = false;
                   
                    Excel.Workbook WorkBook;
                    Excel.Worksheet Sheet;

                    WorkBook = App.Workbooks.Add(Type.Missing);
                    Sheet = (Excel.Worksheet)WorkBook.ActiveSheet;
                    Sheet.Name = "Bitácora";//Renombra la hoja
                    Sheet.Cells.Font.Size = 12;
                    Sheet.Cells.Font.Color = Color.Black;

                    accesoHwnd = new int();
                    accesoExelTaskID = KillProcess.GetWindowThreadProcessId(App.Hwnd, ref accesoHwnd);

                    Sheet.Range["A1"].Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    Sheet.Range["A1"].Style.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                    Sheet.Range["A5"].Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    Sheet.Range["A5"].Style.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                    //título
                    Sheet.Range["A1"].Value = "BITÁCORA";
                    Sheet.Range["A3"].Value = "EMPRESA: " + NomEmpresa;
                    Sheet.Range["A5"].Value = "FILTROS: " + filtro;
                    // The title, company and filter rows are merged across columns A to W.
                    Sheet.Range["A1", "W1"].Merge();
                    Sheet.Range["A3", "W3"].Merge();
                    Sheet.Range["A5", "W5"].Merge();


                    //estilo columnas
                    Sheet.Range["A1"].EntireColumn.ColumnWidth = 22.57;
                    // Columns A to E receive the five exported fields in grid order.
                    Sheet.Range["B1"].EntireColumn.ColumnWidth = 36.14;
                    Sheet.Range["C1"].EntireColumn.ColumnWidth = 89.00;
                    Sheet.Range["D1"].EntireColumn.ColumnWidth = 37.00;
                    Sheet.Range["E1"].EntireColumn.ColumnWidth = 22.00;

                    //encabezado
                    Sheet.Range["A7"].Value = "CÓDIGO CLIENTE";
                    Sheet.Range["B7"].Value = "NOMBRE CLIENTE";
                    Sheet.Range["C7"].Value = "";
                    Sheet.Range["D7"].Value = "CLAVE";
                    Sheet.Range["E7"].Value = "FECHA REGISTRO";

                    

                    // Headers sit in row 7 and row 8 stays blank, so data starts at row 9.
                    int fila = 9;
                    
                        // Walks dt.Rows, the whole table, so rows hidden by the grid's filter are
                        // written too. Example: three rows fill rows 9 to 11 and leave fila at 12.
                        foreach (DataRow r in dt.Rows)
                        {

                            Sheet.Range["A" + fila].Value = r["cClienteCod"];
                            Sheet.Range["B" + fila].Value = r["cNombre"];
                            Sheet.Range["C" + fila].Value = r["cMensaje"];
                            Sheet.Range["D" + fila].Value = r["cUsuario"];
                            Sheet.Range["E" + fila].Value = r["dFecha"];
                             
                        fila++;

                    }

                   
                    Sheet.Range["A1"].Cells.Font.Size = 16;
                    Sheet.Range["A1"].Cells.Font.Bold = true;
                    // After the loop fila is the first row below the data.
                    Sheet.Range["A" + fila].Interior.Color = ColorTranslator.ToOle(Color.White);
                    Sheet.Range["A5"].Cells.Font.Size = 14;
                    Sheet.Range["A5", "W5"].Interior.Color = ColorTranslator.ToOle(Color.LightSteelBlue);
                    Sheet.Cells[4, 1].Characters(0, 15).Font.FontStyle = "Bold";
                    Sheet.Cells[4, 1].Characters(16, filtro.Length + 15).Font.FontStyle = "Regular";

                    Sheet.Range["A3", "W3"].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    Sheet.Cells[6, 1].Characters(0, 7).Font.FontStyle = "Bold";
                    Sheet.Cells[6, 1].Characters(8, NomEmpresa.Length + 7).Font.FontStyle = "Regular";
                    Sheet.Range["A4"].Cells.Font.Bold = true;
                    Sheet.Range["A4"].Cells.Font.Color = Color.White;
                    Sheet.Range["A4"].Interior.Color = ColorTranslator.ToOle(Color.Gray);
                  

                    // File name: fullPath, the report title and FechaHoy as ddMMyyyy, so exports
                    // made on the same day share one name and replace each other.
                    string file = fullPath + "Bitácora de Envío Masivo" + FechaHoy.ToString("ddMMyyyy") + ".xlsx";

                    if (System.IO.File.Exists(file))
                    {
                        // The existing file is removed first, so SaveAs writes a new file under
                        // that name.
                        System.IO.File.Delete(file);
                    }
                    WorkBook.SaveAs(file);

                    #region mostrar excel

                    try
                    {
                        App.WindowState = Excel.XlWindowState.xlMaximized;
                        // The workbook, saved above under that name, is also shown.
                        App.Visible = true;

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Hasta luego", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    #endregion
                    // Returns the form to its idle state; this line runs only after the export has
                    // saved and shown the workbook.
                    ProcesoExcel(true);
                }else
                    MessageBox.Show("No existen registros en el filtro seleccionado", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// false means busy (wait cursor and inputs disabled) and true means idle (default cursor
        /// and inputs enabled).
        /// </summary>
        void ProcesoExcel(bool estado)
        {
            if (!estado)
                this.Cursor = Cursors.WaitCursor;
            else
                this.Cursor = Cursors.Default;

            this.txtBuscar.Enabled = estado;
            this.dtpInicio.Enabled = estado;
            this.dtpFinal.Enabled = estado;
            this.BtnBuscar.Enabled = estado;
            this.picExportar.Enabled = estado;
        }
    }
}
