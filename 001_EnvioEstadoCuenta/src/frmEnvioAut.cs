/*
 * A Windows form for managing the rows of one mailing-configuration table. When it loads, it opens
 * two SQL connections and fills the user, template, concept and six classification combo boxes. It
 * then loads the existing rows into a read-only grid. Double-clicking a row copies its values into
 * registroInt and the editor controls. The toolbar then inserts, updates or deletes that row with
 * statements built from the control values. The flags modificar, nuevo and revisar, together with
 * registroInt, are the shared state that decides what Accept and Cancel do. Load must finish its
 * loaders before any button works, because every query relies on the connections it opens.
 */
using EnvioEstadoCuenta.ConfigGlobal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using sku_2;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Works as a small mode machine. Idle lets the user pick a row or press New. A double-click
    /// enters review (revisar), where Modify and Delete are offered. New or Modify enter editing
    /// (nuevo or modificar), where Accept saves. funcCancelar and frmReset bring every path back to
    /// idle.
    /// </summary>
    public class frmEnvioAut : Form
    {
        /// <summary>
        /// The id passed in by the caller. It is preselected in cbUsua and written into each
        /// inserted row next to the creation timestamp.
        /// </summary>
        private int idUsuario;
        /// <summary>
        /// Holds the 14 integer cells read by pasarDatos from the chosen grid row. Index 0 is that
        /// row's id and the only key used by actualizarRegistro and EliminarConfig. Index 1 is the
        /// user, 2 the template, 3 to 8 the six classifications, 9 the daily flag, 12 the flag
        /// shown in chkUso, and 13 the concept.
        /// </summary>
        private int[] registroInt;
        /// <summary>
        /// At most one of modificar and nuevo is true at a time. btnCancelar_Click checks them in
        /// the order modificar, nuevo, revisar. Each is cleared by assigning funcCancelar(), which
        /// always returns false.
        /// </summary>
        private bool modificar, nuevo, revisar;
        /// <summary>
        /// formatoFechaPC is the current culture's short date pattern. It formats the grid's date
        /// column, and pasarDatos parses that text back with it. formatoFechaSQL formats every date
        /// written into statements.
        /// </summary>
        private string empresa, formatoFechaPC, formatoFechaSQL;
        private int idEmpresa;
        /// <summary>
        /// Starts empty with the schema built by configDGV. cargarRegistros replaces it with each
        /// query result that has rows.
        /// </summary>
        private DataTable dtRegistros;
        /// <summary>
        /// Log file beside the executable. It is passed to logg._lg together with the bitacora list
        /// from every loader's catch block.
        /// </summary>
        private static String pathError = Path.GetDirectoryName(Application.ExecutablePath) + "/logError_ACC.txt";
        private _mn logg = new _mn();
        /// <summary>
        /// Cleared at the start of each loader, so a logged list carries only the entry of the
        /// method that failed.
        /// </summary>
        private List<_mdl> bitacora = new List<_mdl>();
        private clsFuncionesConexionSQL conexionSQL = new clsFuncionesConexionSQL();
        /// <summary>
        /// conexionEEC serves the user, template, grid and write queries. conexionCom is opened per
        /// company and serves only the concept and classification queries.
        /// </summary>
        private SqlConnection conexionEEC = new SqlConnection();
        private SqlConnection conexionCom = new SqlConnection();
        private clsFunciones sqlFunciones = new clsFunciones();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tsFrmMenu;
        private System.Windows.Forms.ToolStripButton btnCancelar;
        private System.Windows.Forms.ToolStripButton btnAceptar;
        private System.Windows.Forms.ToolStripButton btnModificar;
        private System.Windows.Forms.DataGridView dgvRegistros;
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.TextBox txtRef;
        private System.Windows.Forms.ComboBox cbPlant;
        private System.Windows.Forms.Label lblPlant;
        private System.Windows.Forms.ComboBox cbUsua;
        private System.Windows.Forms.Label lblUsua;
        private System.Windows.Forms.Label lblHora;
        private System.Windows.Forms.DateTimePicker dtpFecha;
        private System.Windows.Forms.ToolStripButton btnNuevo;
        private System.Windows.Forms.GroupBox gbClasificaciones;
        private System.Windows.Forms.ComboBox cbClasif6;
        private System.Windows.Forms.ComboBox cbClasif5;
        private System.Windows.Forms.ComboBox cbClasif4;
        private System.Windows.Forms.ComboBox cbClasif3;
        private System.Windows.Forms.ComboBox cbClasif2;
        private System.Windows.Forms.ComboBox cbClasif1;
        private System.Windows.Forms.CheckBox chkTodasClas;
        private System.Windows.Forms.DateTimePicker dtpHora;
        private System.Windows.Forms.GroupBox gbFecha;
        private System.Windows.Forms.RadioButton rbDia;
        private System.Windows.Forms.RadioButton rbFecha;
        private System.Windows.Forms.CheckBox chkUso;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Label lbConcepto;
        private System.Windows.Forms.ComboBox cbConcepto;
        private System.Windows.Forms.ToolStripButton btnEliminar;

        /// <summary>
        /// InitializeComponent must run before configVent, because configVent sets properties on
        /// the controls it creates. The icon taken from the first element of acceso() replaces the
        /// one the designer assigned. registroInt is sized to 14 to match the highest index, 13,
        /// written by pasarDatos.
        /// </summary>
        public frmEnvioAut(int idUsuario, string empresa, int idEmpresa, string formatoFechaSQL)
        {
            this.idUsuario = idUsuario;
            this.empresa = empresa;
            this.idEmpresa = idEmpresa;
            this.formatoFechaSQL = formatoFechaSQL;
            this.formatoFechaPC = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            InitializeComponent();

            ControlCompilado conCompilado = new ControlCompilado();
            var ListadicionalLoc = conCompilado.acceso();
            this.Icon = ListadicionalLoc[0].icomodulo;
            configVent();

            this.registroInt = new int[14];
            this.dtRegistros = new DataTable();
        }

        /// <summary>
        /// The order matters. The connections must exist before any query runs. configDGV must bind
        /// dtRegistros before cargarRegistros, whose no-rows branch casts the grid's current
        /// DataSource to a DataTable and clears it.
        /// </summary>
        private void frmEnvioAut_Load(object sender, EventArgs e)
        {
            crearConexiones();
            cargarUsuario();
            cargarPlantillas();
            cargarClasificaciones();
            cargarConceptos();
            configDGV();
            cargarRegistros();
            // The designer leaves this box unchecked, so this line fires
            // chkTodasClas_CheckedChanged. That handler resets all six classification combos to
            // their first row and disables them, undoing the Enabled = true set in
            // cargarClasificaciones.
            chkTodasClas.Checked = true;
            rbFecha.Checked = true;
            chkUso.Checked = true;
            // configDGV left the grid disabled, so it becomes clickable only when at least one row
            // was loaded.
            if (dtRegistros != null && dtRegistros.Rows.Count > 0)
            {
                dgvRegistros.Enabled = true;
            }
        }

        /// <summary>
        /// Also runs when btnCancelar calls Close in idle mode. While editing, a different warning
        /// text is shown. Any answer other than Yes cancels the close and keeps both connections
        /// open. Only Yes closes them.
        /// </summary>
        private void frmEnvioAut_FormClosing(object sender, FormClosingEventArgs e)
        {
            String mEnglish = "";
            if (modificar || nuevo)
            {
                mEnglish = traduccion.getTraduccion(55132);
            }
            else
            {
                mEnglish = traduccion.getTraduccion(55282);
            }
            DialogResult msgResult = MessageBox.Show(mEnglish, traduccion.getTraduccion(55344), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (msgResult != DialogResult.Yes)
            {
                e.Cancel = true;
            }
            else
            {
                cerrarConexiones();
            }
        }

        // Funciones para el save

        private void configVent()
        {
            // MinDate stops the user from picking an earlier day. pasarDatos relies on this rule
            // when it falls back to now for past schedules. The editor controls start disabled
            // until New or Modify calls activarControles.
            dtpFecha.MinDate = DateTime.Now.Date;
            dtpHora.ShowUpDown = true;
            dtpHora.Value = DateTime.Now;
            txtRef.Enabled = false;
            cbUsua.Enabled = false;
            cbPlant.Enabled = false;
            gbClasificaciones.Enabled = false;
            gbFecha.Enabled = false;
        }
        
        private void crearConexiones()
        {
            // The second connection is chosen by the company string passed to the constructor.
            conexionEEC = conexionSQL.doConexionSQL();
            conexionCom = conexionSQL.doConexionSQLBDComercial(this.empresa);
        }

        private void cerrarConexiones()
        {
            conexionSQL.doCerrarConexionSQL(conexionEEC);
            conexionSQL.doCerrarConexionSQL(conexionCom);
        }

        /// <summary>
        /// Returns false so callers can clear a mode flag in one statement, as in modificar =
        /// funcCancelar(). It puts the toolbar back to idle: only New is enabled, and the Cancel
        /// caption is restored.
        /// </summary>
        private Boolean funcCancelar()
        {
            // State del botón cancelar
            btnCancelar.Text = traduccion.getTraduccion(28828);
            btnModificar.Enabled = false;
            btnEliminar.Enabled = false;
            btnAceptar.Enabled = false;
            btnNuevo.Enabled = true;
            return false;
        }

        /// <summary>
        /// Binds the user combo and preselects idUsuario. If the query returns no rows, the combo
        /// stays unbound and nothing is selected.
        /// </summary>
        private void cargarUsuario()
        {
            bitacora.Clear();
            try
            {
                DataTable dtLlenarUsuario = new DataTable();
                dtLlenarUsuario = sqlFunciones.getSelectQueryBusquedaGrid(consultas.usuSelect, traduccion.getTraduccion(55384), "", conexionEEC, "");
                if (dtLlenarUsuario != null && dtLlenarUsuario.Rows.Count > 0)
                {
                    cbUsua.DataSource = dtLlenarUsuario;
                    cbUsua.DisplayMember = traduccion.getTraduccion(36262); ;
                    cbUsua.ValueMember = traduccion.getTraduccion(46034);
                    cbUsua.SelectedValue = idUsuario;
                }
            }
            catch (Exception ex)
            {
                // Takes the line number from the last frame of the exception's own stack trace.
                // GetFileLineNumber gives 0 when no debug symbols are available. The integer
                // assigned just below differs in each loader: 1 here, 2 in cargarPlantillas, 3 in
                // cargarConceptos, 4 in cargarClasificaciones, 5 in configDGV and 6 in
                // cargarRegistros.
                StackTrace objSt = new StackTrace(ex, true);
                StackFrame objSf = objSt.GetFrame(objSt.FrameCount - 1);
                int intLnNumber = objSf.GetFileLineNumber();
                bitacora.Add(new _mdl
                {
                    _tl = traduccion.getTraduccion(7908),
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format(traduccion.getTraduccion(9566), intLnNumber, ex.Message),
                });
                logg._lg(bitacora, pathError, traduccion.getTraduccion(55470));
            }
        }

        /// <summary>
        /// Same pattern as cargarUsuario. No value is preselected here; frmReset later selects
        /// index 0.
        /// </summary>
        private void cargarPlantillas()
        {
            bitacora.Clear();
            try
            {
                DataTable dtLlenarPlantillas = new DataTable();
                dtLlenarPlantillas = sqlFunciones.getSelectQueryBusquedaGrid(consultas.plantillaSelectAut, traduccion.getTraduccion(55496), "", conexionEEC, "");
                if (dtLlenarPlantillas != null && dtLlenarPlantillas.Rows.Count > 0)
                {
                    cbPlant.DataSource = dtLlenarPlantillas;
                    cbPlant.DisplayMember = traduccion.getTraduccion(55556);
                    cbPlant.ValueMember = traduccion.getTraduccion(46034);
                }
            }
            catch (Exception ex)
            {
                StackTrace objSt = new StackTrace(ex, true);
                StackFrame objSf = objSt.GetFrame(objSt.FrameCount - 1);
                int intLnNumber = objSf.GetFileLineNumber();
                bitacora.Add(new _mdl
                {
                    _tl = traduccion.getTraduccion(7908),
                    _sc = 2,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format(traduccion.getTraduccion(9566), intLnNumber, ex.Message),
                });
                logg._lg(bitacora, pathError, traduccion.getTraduccion(55470));
            }
        }

        /// <summary>
        /// Queries the company connection for concepts and builds one extra row whose first two
        /// columns are fixed values. That row is inserted at position 0 and selected, so it becomes
        /// the default concept.
        /// </summary>
        private void cargarConceptos()
        {
            bitacora.Clear();
            try
            {
                // Llenar ComboBox BDComercial
                DataTable dtLlenarConceptos = sqlFunciones.getSelectQueryBusquedaGrid(traduccion.getTraduccion(9260), traduccion.getTraduccion(55572), traduccion.getTraduccion(55650), conexionCom, "");
                DataRow drConceptos = dtLlenarConceptos.NewRow();
                drConceptos[0] = traduccion.getTraduccion(38500);
                drConceptos[1] = traduccion.getTraduccion(55722);
                // The extra row is added only when the query returned rows. With an empty result,
                // the combo stays unbound and SelectedValue is null when the save statements read
                // it.
                if (dtLlenarConceptos != null && dtLlenarConceptos.Rows.Count > 0)
                {
                    dtLlenarConceptos.Rows.InsertAt(drConceptos, 0);
                    cbConcepto.DataSource = dtLlenarConceptos;
                    cbConcepto.DisplayMember = traduccion.getTraduccion(53380);
                    cbConcepto.ValueMember = traduccion.getTraduccion(54746);
                    cbConcepto.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                StackTrace objSt = new StackTrace(ex, true);
                StackFrame objSf = objSt.GetFrame(objSt.FrameCount - 1);
                int intLnNumber = objSf.GetFileLineNumber();
                bitacora.Add(new _mdl
                {
                    _tl = traduccion.getTraduccion(7908),
                    _sc = 3,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format(traduccion.getTraduccion(9566), intLnNumber, ex.Message),
                });
                logg._lg(bitacora, pathError, traduccion.getTraduccion(55470));
            }
        }

        /// <summary>
        /// Builds a two-column template holding one seed row, which becomes index 0 of every
        /// classification combo. The five copies are taken before any query row is added, so each
        /// copy starts with only that seed row.
        /// </summary>
        private void cargarClasificaciones()
        {
            bitacora.Clear();
            try
            {
                DataTable dtTodosValoresClasif = new DataTable();
                dtTodosValoresClasif.Columns.Add(traduccion.getTraduccion(55760));
                dtTodosValoresClasif.Columns.Add(traduccion.getTraduccion(55806));
                dtTodosValoresClasif.Rows.Add(new object[] { traduccion.getTraduccion(22472), traduccion.getTraduccion(55848) });
                DataTable dtLlenarClasif1 = dtTodosValoresClasif.Copy();
                DataTable dtLlenarClasif2 = dtTodosValoresClasif.Copy();
                DataTable dtLlenarClasif3 = dtTodosValoresClasif.Copy();
                DataTable dtLlenarClasif4 = dtTodosValoresClasif.Copy();
                DataTable dtLlenarClasif5 = dtTodosValoresClasif.Copy();
                DataTable dtConfigClasificaciones = new DataTable();
                // Each result row carries a value in column 0, display text in column 1, and in
                // column 2 a marker naming one of six classification slots. A row whose marker
                // matches the second slot is appended to dtLlenarClasif1, so it appears in
                // cbClasif2.
                dtConfigClasificaciones = sqlFunciones.getSelectQueryBusquedaGrid(consultas.addCampoExcel, traduccion.getTraduccion(55920), traduccion.getTraduccion(56044), conexionCom, "");
                // The all-classifications box stays disabled unless the configuration query
                // returned at least one row.
                chkTodasClas.Enabled = false;
                if (dtConfigClasificaciones != null && dtConfigClasificaciones.Rows.Count > 0)
                {
                    chkTodasClas.Enabled = true;
                    foreach (DataRow fila in dtConfigClasificaciones.Rows)
                    {
                        string strClasif = fila[2].ToString();
                        if (strClasif == traduccion.getTraduccion(56194))
                        {
                            cbClasif1.Enabled = true;
                            dtTodosValoresClasif.Rows.Add(new object[] { fila[0].ToString(), fila[1].ToString() });
                        }
                        else if (strClasif == traduccion.getTraduccion(56200))
                        {
                            cbClasif2.Enabled = true;
                            dtLlenarClasif1.Rows.Add(new object[] { fila[0].ToString(), fila[1].ToString() });
                        }
                        else if (strClasif == traduccion.getTraduccion(56206))
                        {
                            cbClasif3.Enabled = true;
                            dtLlenarClasif2.Rows.Add(new object[] { fila[0].ToString(), fila[1].ToString() });
                        }
                        else if (strClasif == traduccion.getTraduccion(56212))
                        {
                            cbClasif4.Enabled = true;
                            dtLlenarClasif3.Rows.Add(new object[] { fila[0].ToString(), fila[1].ToString() });
                        }
                        else if (strClasif == traduccion.getTraduccion(56220))
                        {
                            cbClasif5.Enabled = true;
                            dtLlenarClasif4.Rows.Add(new object[] { fila[0].ToString(), fila[1].ToString() });
                        }
                        else if (strClasif == traduccion.getTraduccion(56228))
                        {
                            cbClasif6.Enabled = true;
                            dtLlenarClasif5.Rows.Add(new object[] { fila[0].ToString(), fila[1].ToString() });
                        }
                    }
                }
                // The display and value columns must be the same two names used to build the
                // template, or binding fails.
                cbClasif1.DataSource = dtTodosValoresClasif;
                cbClasif1.DisplayMember = traduccion.getTraduccion(55806);
                cbClasif1.ValueMember = traduccion.getTraduccion(55760);
                cbClasif2.DataSource = dtLlenarClasif1;
                cbClasif2.DisplayMember = traduccion.getTraduccion(55806);
                cbClasif2.ValueMember = traduccion.getTraduccion(55760);
                cbClasif3.DataSource = dtLlenarClasif2;
                cbClasif3.DisplayMember = traduccion.getTraduccion(55806);
                cbClasif3.ValueMember = traduccion.getTraduccion(55760);
                cbClasif4.DataSource = dtLlenarClasif3;
                cbClasif4.DisplayMember = traduccion.getTraduccion(55806);
                cbClasif4.ValueMember = traduccion.getTraduccion(55760);
                cbClasif5.DataSource = dtLlenarClasif4;
                cbClasif5.DisplayMember = traduccion.getTraduccion(55806);
                cbClasif5.ValueMember = traduccion.getTraduccion(55760);
                cbClasif6.DataSource = dtLlenarClasif5;
                cbClasif6.DisplayMember = traduccion.getTraduccion(55806);
                cbClasif6.ValueMember = traduccion.getTraduccion(55760);

                // Index 0 is the seed row, the same entry chkTodasClas_CheckedChanged restores. A
                // save with "all" checked therefore writes the seed value for each of the six
                // slots.
                cbClasif1.SelectedIndex = 0;
                cbClasif2.SelectedIndex = 0;
                cbClasif3.SelectedIndex = 0;
                cbClasif4.SelectedIndex = 0;
                cbClasif5.SelectedIndex = 0;
                cbClasif6.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                StackTrace objSt = new StackTrace(ex, true);
                StackFrame objSf = objSt.GetFrame(objSt.FrameCount - 1);
                int intLnNumber = objSf.GetFileLineNumber();
                bitacora.Add(new _mdl
                {
                    _tl = traduccion.getTraduccion(7908),
                    _sc = 4,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format(traduccion.getTraduccion(9566), intLnNumber, ex.Message),
                });
                logg._lg(bitacora, pathError, traduccion.getTraduccion(55470));
            }
        }

        /// <summary>
        /// Defines 22 columns, indexes 0 to 21. Columns 14 and 17 are DateTime and most of the rest
        /// are Int32. Only columns 1, 3, 5, 14, 17 and 20 stay visible. pasarDatos reads cells by
        /// these same positions, so reordering columns here or in the grid query shifts every index
        /// it uses.
        /// </summary>
        private void configDGV()
        {
            bitacora.Clear();
            try
            {
                // Creación de estructura de dataTable
                dtRegistros.Columns.Add(traduccion.getTraduccion(46034), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56236));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56260), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(36262));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56282), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(50024));
                dtRegistros.Columns.Add(traduccion.getTraduccion(28332));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56308), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56322), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56336), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56350), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56364), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56378), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56392), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(36288), typeof(DateTime));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56400), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56414));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56424), typeof(DateTime));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56436), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56452), typeof(Int32));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56462));
                dtRegistros.Columns.Add(traduccion.getTraduccion(56490), typeof(Int32));

                dgvRegistros.BackgroundColor = Color.White;
                dgvRegistros.AllowUserToAddRows = false;
                dgvRegistros.RowHeadersVisible = false;
                dgvRegistros.ReadOnly = true;
                dgvRegistros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgvRegistros.MultiSelect = false;
                dgvRegistros.DataSource = dtRegistros;

                dgvRegistros.Columns[0].Visible = false;
                dgvRegistros.Columns[2].Visible = false;
                dgvRegistros.Columns[4].Visible = false;
                dgvRegistros.Columns[6].Visible = false;
                dgvRegistros.Columns[7].Visible = false;
                dgvRegistros.Columns[8].Visible = false;
                dgvRegistros.Columns[9].Visible = false;
                dgvRegistros.Columns[10].Visible = false;
                dgvRegistros.Columns[11].Visible = false;
                dgvRegistros.Columns[12].Visible = false;
                dgvRegistros.Columns[13].Visible = false;
                dgvRegistros.Columns[15].Visible = false;
                dgvRegistros.Columns[16].Visible = false;
                dgvRegistros.Columns[18].Visible = false;
                dgvRegistros.Columns[19].Visible = false;
                dgvRegistros.Columns[21].Visible = false;
                dgvRegistros.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Disabled until Load or frmReset enables it, so no row can be double-clicked
                // before data exists.
                dgvRegistros.Enabled = false;
            }
            catch (Exception ex)
            {
                StackTrace objSt = new StackTrace(ex, true);
                StackFrame objSf = objSt.GetFrame(objSt.FrameCount - 1);
                int intLnNumber = objSf.GetFileLineNumber();
                bitacora.Add(new _mdl
                {
                    _tl = traduccion.getTraduccion(7908),
                    _sc = 5,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format(traduccion.getTraduccion(9566), intLnNumber, ex.Message),
                });
                logg._lg(bitacora, pathError, traduccion.getTraduccion(55470));
            }
        }

        /// <summary>
        /// Called by New and Modify, and undone by frmReset. The six classification combos are not
        /// touched here; their state follows chkTodasClas.
        /// </summary>
        private void activarControles()
        {
            // Habilitar controles al dar accion
            lbConcepto.Enabled = true;
            lblHora.Enabled = true;
            lblPlant.Enabled = true;
            lblRef.Enabled = true;
            lblUsua.Enabled = true;
            lb1.Enabled = true;
            txtRef.Enabled = true;
            cbUsua.Enabled = true;
            cbPlant.Enabled = true;
            cbConcepto.Enabled = true;
            gbClasificaciones.Enabled = true;
            gbFecha.Enabled = true;
        }

        /// <summary>
        /// Reopens conexionEEC if it was closed. The query receives the PC date pattern in its
        /// second argument and the company string in its third.
        /// </summary>
        private void cargarRegistros()
        {
            bitacora.Clear();
            try
            {
                if (conexionEEC.State == ConnectionState.Closed)
                {
                    conexionEEC.Open();
                }
                // Columnas inferiores del dataGrid
                dtRegistros = sqlFunciones.getSelectQueryBusquedaGrid(consultas.asigacconSel,
                    traduccion.getTraduccion(56778) + formatoFechaPC + traduccion.getTraduccion(57620),
                    traduccion.getTraduccion(58402) + empresa + traduccion.getTraduccion(7834), conexionEEC, "");
                if (dtRegistros != null && dtRegistros.Rows.Count > 0)
                {
                    dgvRegistros.DataSource = dtRegistros;
                    dgvRegistros.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    // Column 14 shows dates with the PC short pattern, the same pattern pasarDatos
                    // expects when it parses that cell.
                    dgvRegistros.Columns[14].DefaultCellStyle.Format = formatoFechaPC;
                }
                else
                {
                    // With no rows, the table already bound is emptied in place. Deleting the last
                    // record therefore leaves an empty grid rather than stale rows.
                    DataTable dtLlenarDGV = dgvRegistros.DataSource as DataTable;
                    dtLlenarDGV.Rows.Clear();
                    dgvRegistros.DataSource = dtLlenarDGV;
                }
            }
            catch (Exception ex)
            {
                StackTrace objSt = new StackTrace(ex, true);
                StackFrame objSf = objSt.GetFrame(objSt.FrameCount - 1);
                int intLnNumber = objSf.GetFileLineNumber();
                bitacora.Add(new _mdl
                {
                    _tl = traduccion.getTraduccion(7908),
                    _sc = 6,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format(traduccion.getTraduccion(9566), intLnNumber, ex.Message),
                });
                logg._lg(bitacora, pathError, traduccion.getTraduccion(55470));
            }
        }

        /// <summary>
        /// Returns the editor to idle. The concept combo keeps its current selection; it is only
        /// disabled.
        /// </summary>
        private void frmReset()
        {
            // Reset form
            txtRef.Text = "";
            txtRef.Enabled = false;
            cbUsua.Enabled = false;
            cbPlant.Enabled = false;
            cbConcepto.Enabled = false;
            lbConcepto.Enabled = false;
            lblHora.Enabled = false;
            lblPlant.Enabled = false;
            lblRef.Enabled = false;
            lblUsua.Enabled = false;
            lb1.Enabled = false;

            // Selecting index 0 requires the user and template combos to hold at least one item.
            cbUsua.SelectedIndex = 0;
            cbPlant.SelectedIndex = 0;
            // Fires the classification reset only when the box was unchecked, for example after
            // pasarDatos cleared it.
            chkTodasClas.Checked = true;
            rbFecha.Checked = true;
            // MinDate is set back to today before Value is set to now, so the new value always
            // falls inside the allowed range.
            dtpFecha.MinDate = DateTime.Now.Date;
            dtpFecha.Value = DateTime.Now;
            dtpHora.Value = DateTime.Now;
            chkUso.Checked = true;
            gbClasificaciones.Enabled = false;
            gbFecha.Enabled = false;
            // Re-enables the grid so another row can be double-clicked.
            dgvRegistros.Enabled = true;
        }

        /// <summary>
        /// Returns true only when the user answers Yes.
        /// </summary>
        private Boolean pregCancelar()
        {
            // Confirmación de cancelar
            DialogResult msgResult = MessageBox.Show(traduccion.getTraduccion(58480),
                traduccion.getTraduccion(55344), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (msgResult == DialogResult.Yes)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Every integer cell read here must hold integer text. A DBNull cell becomes an empty
        /// string, and Int32.Parse throws on it.
        /// </summary>
        private void pasarDatos(Int32 fila)
        {
            string strVoz = "";
            // Se pasan los datos a controles de la venta
            registroInt[0] = Int32.Parse(dgvRegistros[0, fila].Value.ToString());
            registroInt[1] = Int32.Parse(dgvRegistros[2, fila].Value.ToString());
            registroInt[2] = Int32.Parse(dgvRegistros[4, fila].Value.ToString());
            registroInt[3] = Int32.Parse(dgvRegistros[7, fila].Value.ToString());
            registroInt[4] = Int32.Parse(dgvRegistros[8, fila].Value.ToString());
            registroInt[5] = Int32.Parse(dgvRegistros[9, fila].Value.ToString());
            registroInt[6] = Int32.Parse(dgvRegistros[10, fila].Value.ToString());
            registroInt[7] = Int32.Parse(dgvRegistros[11, fila].Value.ToString());
            registroInt[8] = Int32.Parse(dgvRegistros[12, fila].Value.ToString());
            registroInt[9] = Int32.Parse(dgvRegistros[13, fila].Value.ToString());
            registroInt[10] = Int32.Parse(dgvRegistros[15, fila].Value.ToString());
            registroInt[11] = Int32.Parse(dgvRegistros[18, fila].Value.ToString());
            registroInt[12] = Int32.Parse(dgvRegistros[19, fila].Value.ToString());
            registroInt[13] = Int32.Parse(dgvRegistros[21, fila].Value.ToString());
            strVoz = dgvRegistros[1, fila].Value.ToString();
            // Joins the text of the date cell (column 14) and the time cell (column 17) with a
            // separator. It then parses the result against the PC short date pattern plus a time
            // pattern, so column 14's text must begin with a date in formatoFechaPC.
            DateTime aux3 = DateTime.ParseExact(dgvRegistros[14, fila].Value.ToString() + traduccion.getTraduccion(8080) + dgvRegistros[17, fila].Value.ToString(), formatoFechaPC + traduccion.getTraduccion(58636), null);
            txtRef.Text = strVoz;
            cbUsua.SelectedValue = registroInt[1];
            cbPlant.SelectedValue = registroInt[2];
            // Concept ids of 0 or below select -1, which matches no item and leaves the combo
            // without a selection.
            if (registroInt[13] > 0)
            {
                cbConcepto.SelectedValue = registroInt[13];
            }
            else
            {
                cbConcepto.SelectedValue = -1;
            }
            // The six specific classifications are loaded only when their ids add up to more than
            // zero. For example, 0,0,3,0,0,0 sums to 3: the box is cleared, which enables all six
            // combos, and cbClasif3 gets value 3. An all-zero row leaves "all" checked.
            if (registroInt[3] + registroInt[4] + registroInt[5] + registroInt[6] + registroInt[7] + registroInt[8] > 0)
            {
                chkTodasClas.Checked = false;
                cbClasif1.SelectedValue = registroInt[3];
                cbClasif2.SelectedValue = registroInt[4];
                cbClasif3.SelectedValue = registroInt[5];
                cbClasif4.SelectedValue = registroInt[6];
                cbClasif5.SelectedValue = registroInt[7];
                cbClasif6.SelectedValue = registroInt[8];
            }
            // This mirrors saving, where a checked rbDia writes 1 to the daily field and rbFecha
            // writes 0 there and 7 to the weekly one.
            if (registroInt[9] > 0)
            {
                rbDia.Checked = true;
            }
            else
            {
                rbFecha.Checked = true;
            }
            // Compare returns 0 or less when the stored moment is now or later, and only then is
            // it shown. For a schedule from yesterday, Compare returns 1 and the pickers show now
            // instead. Assigning yesterday to dtpFecha would break its MinDate of today.
            int intVoz = DateTime.Compare(DateTime.Now, aux3);
            if (intVoz <= 0)
            {
                dtpFecha.Value = aux3;
                dtpHora.Value = aux3;
            }
            else
            {
                dtpFecha.Value = DateTime.Now;
                dtpHora.Value = DateTime.Now;
            }
            // This is the inverse of saving, where an unchecked chkUso writes 1 into the
            // third-to-last value.
            if (registroInt[12] > 0)
            {
                chkUso.Checked = false;
            }
            else
            {
                chkUso.Checked = true;
            }
        }

        // Transacciones SQL
        public void ingresarRegistro()
        {
            // The new id is the current maximum returned by the configMaxId query plus one. For
            // example, a stored maximum of 41 gives 42.
            Int32 intCorreoDiario = 0, intCorreoSemanal = 0, intMaximizada = 0, intMaxId = 0;
            intMaxId = sqlFunciones.getSelectQueryId(consultas.tbNombreAsigMail, consultas.configMaxId, "", conexionEEC);
            intMaxId++;
            // Daily and weekly exclude each other. rbDia gives 1 and 0, and the date option gives
            // 0 and 7.
            if (rbDia.Checked)
            {
                intCorreoDiario = 1;
            }
            else
            {
                intCorreoSemanal = 7;
            }
            if (!chkUso.Checked)
            {
                intMaximizada = 1;
            }
            if (conexionEEC.State == ConnectionState.Closed)
            {
                conexionEEC.Open();
            }
            // Joins the values positionally, with separators taken from traduccion. Single quotes
            // in the reference are doubled, so O'Brien becomes O''Brien and stays inside its SQL
            // string literal. The schedule combines dtpFecha's date with dtpHora's time. The
            // creator, creation timestamp, company name, company id and concept are appended at
            // the end.
            sqlFunciones.setInsertQuery(consultas.tbNombreAsigMail, consultas.addDatoAsigMail, intMaxId.ToString()
                + traduccion.getTraduccion(59136) + txtRef.Text.Replace("'", "''") + traduccion.getTraduccion(59146) + cbUsua.SelectedValue.ToString()
                + traduccion.getTraduccion(59156) + cbPlant.SelectedValue.ToString() + traduccion.getTraduccion(59156) + cbClasif1.SelectedValue.ToString()
                + traduccion.getTraduccion(59156) + cbClasif2.SelectedValue.ToString() + traduccion.getTraduccion(59156) + cbClasif3.SelectedValue.ToString()
                + traduccion.getTraduccion(59156) + cbClasif4.SelectedValue.ToString() + traduccion.getTraduccion(59156) + cbClasif5.SelectedValue.ToString()
                + traduccion.getTraduccion(59156) + cbClasif6.SelectedValue.ToString() + traduccion.getTraduccion(59156) + intCorreoDiario.ToString()
                + traduccion.getTraduccion(59136) + dtpFecha.Value.ToString(formatoFechaSQL) + traduccion.getTraduccion(8080) 
                + dtpHora.Value.ToString(traduccion.getTraduccion(59164)) + traduccion.getTraduccion(59146) + intCorreoSemanal.ToString() + traduccion.getTraduccion(59184)
                + intMaximizada.ToString() + traduccion.getTraduccion(59156) + idUsuario.ToString() + traduccion.getTraduccion(59136) + DateTime.Now.ToString(formatoFechaSQL + traduccion.getTraduccion(58636))
                + traduccion.getTraduccion(59200) + empresa + string.Format(traduccion.getTraduccion(59212), idEmpresa, cbConcepto.SelectedValue), conexionEEC);
        }

        /// <summary>
        /// Recomputes the same daily, weekly and third flag values as ingresarRegistro. It rewrites
        /// only the editable fields. The row is chosen by registroInt[0], so a row must have been
        /// loaded through pasarDatos first.
        /// </summary>
        private void actualizarRegistro()
        {
            Int32 intCorreoDiario = 0, intCorreoSemanal = 0, intMaximizada = 0;
            if (rbDia.Checked)
            {
                intCorreoDiario = 1;
            }
            else
            {
                intCorreoSemanal = 7;
            }
            if (!chkUso.Checked)
            {
                intMaximizada = 1;
            }
            if (conexionEEC.State == ConnectionState.Closed)
            {
                conexionEEC.Open();
            }
            // Query de Update
            sqlFunciones.setUpdateQuery(consultas.tbNombreAsigMail, traduccion.getTraduccion(59240)
                + txtRef.Text.Replace("'", "''") + traduccion.getTraduccion(59272) + cbUsua.SelectedValue.ToString()
                + traduccion.getTraduccion(59306) + cbPlant.SelectedValue.ToString() + traduccion.getTraduccion(59342)
                + cbClasif1.SelectedValue.ToString() + traduccion.getTraduccion(59370) + cbClasif2.SelectedValue.ToString()
                + traduccion.getTraduccion(59398) + cbClasif3.SelectedValue.ToString() + traduccion.getTraduccion(59426)
                + cbClasif4.SelectedValue.ToString() + traduccion.getTraduccion(59454) + cbClasif5.SelectedValue.ToString()
                + traduccion.getTraduccion(59482) + cbClasif6.SelectedValue.ToString() + traduccion.getTraduccion(59510)
                + intCorreoDiario + traduccion.getTraduccion(59528) + dtpFecha.Value.ToString(formatoFechaSQL)
                + traduccion.getTraduccion(8080) + dtpHora.Value.ToString(traduccion.getTraduccion(59164)) + traduccion.getTraduccion(59554)
                + intCorreoSemanal + traduccion.getTraduccion(59580) + cbConcepto.SelectedValue.ToString() + traduccion.getTraduccion(59642) + intMaximizada
                , traduccion.getTraduccion(59662) + registroInt[0].ToString(), conexionEEC);
        }

        /// <summary>
        /// VerificaSMTP runs before any check. An empty reference is reported first, and then a
        /// false VerificaSMTP result is reported. Only after both checks pass and the user confirms
        /// does it update or insert, according to the active flag. The form is then reset and the
        /// grid reloaded.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            bool vacio = VerificaSMTP();
            if (!txtRef.Text.Equals(""))
            {
                if (vacio)
                {
                    DialogResult msgResult = MessageBox.Show(traduccion.getTraduccion(59704),
                        traduccion.getTraduccion(55344), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (msgResult == DialogResult.Yes)
                    {
                        // When neither flag is set, as after a delete re-enables this button,
                        // confirming only resets the form and reloads the grid.
                        if (modificar)
                        {
                            actualizarRegistro();
                            modificar = funcCancelar();
                        }
                        else if (nuevo)
                        {
                            ingresarRegistro();
                            nuevo = funcCancelar();
                        }
                        frmReset();
                        cargarRegistros();
                    }
                }
                else
                {
                    MessageBox.Show(traduccion.getTraduccion(59762),
                        traduccion.getTraduccion(55344), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(traduccion.getTraduccion(59848),
                    traduccion.getTraduccion(55344), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Moves from review to editing. Clearing revisar makes Cancel take the modificar branch,
        /// which asks for confirmation.
        /// </summary>
        private void btnModificar_Click(object sender, EventArgs e)
        {
            modificar = true;
            revisar = false;
            // State del botón modificar
            btnAceptar.Enabled = true;
            btnCancelar.Text = traduccion.getTraduccion(2646);
            btnModificar.Enabled = false;
            btnEliminar.Enabled = false;
            btnNuevo.Enabled = false;
            dgvRegistros.Enabled = false;
            activarControles();
        }

        /// <summary>
        /// In review mode, Cancel returns to idle without asking. In idle mode it closes the form,
        /// and FormClosing then asks its own question.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (modificar)
            {
                if (pregCancelar())
                {
                    modificar = funcCancelar();
                    frmReset();
                }
            }
            else if (nuevo)
            {
                if (pregCancelar())
                {
                    nuevo = funcCancelar();
                    frmReset();
                }
            }
            else if (revisar)
            {
                revisar = funcCancelar();
                frmReset();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Deletes the row whose id is in registroInt[0], then reloads the grid before resetting
        /// the editor. The boolean returned by EliminarConfig is not checked.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            // Transacción Delete
            DialogResult msgResult = MessageBox.Show(traduccion.getTraduccion(59934), traduccion.getTraduccion(55344), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (msgResult == DialogResult.Yes)
            {
                EliminarConfig();
                cargarRegistros();
                frmReset();
                modificar = false;
                nuevo = false;
                revisar = false;
                // These lines run after frmReset, so the grid ends disabled here and Accept ends
                // enabled with no mode flag set.
                btnAceptar.Enabled = true;
                btnModificar.Enabled = false;
                btnEliminar.Enabled = false;
                btnNuevo.Enabled = true;
                dgvRegistros.Enabled = false;
            }
        }

        /// <summary>
        /// New is only clickable outside review, because a double-click disables it. Editing starts
        /// from whatever values the controls currently hold.
        /// </summary>
        private void btnNuevo_Click(object sender, EventArgs e)
        {
            nuevo = true;
            // State del botón nuevo
            btnNuevo.Enabled = false;
            btnAceptar.Enabled = true;
            btnCancelar.Text = traduccion.getTraduccion(2646);
            btnModificar.Enabled = false;
            dgvRegistros.Enabled = false;
            activarControles();
        }

        /// <summary>
        /// Checked puts all six combos back on the seed row and disables them. Unchecked enables
        /// all six, including any that cargarClasificaciones left disabled because no configuration
        /// row matched them.
        /// </summary>
        private void chkTodasClas_CheckedChanged(object sender, EventArgs e)
        {
            // Check todas las clasificaciones
            if (chkTodasClas.Checked)
            {
                cbClasif1.SelectedIndex = 0;
                cbClasif2.SelectedIndex = 0;
                cbClasif3.SelectedIndex = 0;
                cbClasif4.SelectedIndex = 0;
                cbClasif5.SelectedIndex = 0;
                cbClasif6.SelectedIndex = 0;
                cbClasif1.Enabled = false;
                cbClasif2.Enabled = false;
                cbClasif3.Enabled = false;
                cbClasif4.Enabled = false;
                cbClasif5.Enabled = false;
                cbClasif6.Enabled = false;
            }
            else
            {
                cbClasif1.Enabled = true;
                cbClasif2.Enabled = true;
                cbClasif3.Enabled = true;
                cbClasif4.Enabled = true;
                cbClasif5.Enabled = true;
                cbClasif6.Enabled = true;
            }
        }

        private void rbFecha_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbDia_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A RowIndex of -1 means the header row was clicked, and it is ignored. Any data row
        /// enters review mode and stays there until Cancel, Modify or Delete.
        /// </summary>
        private void dgvRegistros_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                this.revisar = true;
                btnNuevo.Enabled = false;
                btnCancelar.Text = traduccion.getTraduccion(2646);
                btnModificar.Enabled = true;
                btnEliminar.Enabled = true;
                dgvRegistros.Enabled = false;
                pasarDatos(e.RowIndex);
            }
        }
        /// <summary>
        /// Queries the selected user's row and returns false only when the first returned row has a
        /// cell whose text is empty. DBNull cells count, since their ToString gives "". A null or
        /// empty result returns true. Later rows cannot change the result: once the flag is false
        /// it is never set back, and a true flag stops the loop after the first row.
        /// </summary>
        public Boolean VerificaSMTP()
        {
            DataTable dtLlenarConsulta = new DataTable();
            dtLlenarConsulta = sqlFunciones.getSelectQueryBusquedaGrid(consultas.usuSelect
                , traduccion.getTraduccion(59996), string.Format(traduccion.getTraduccion(60126), cbUsua.SelectedValue), conexionEEC, "");
            bool vacio = true;
            if (dtLlenarConsulta != null)
            {
                if (dtLlenarConsulta.Rows.Count > 0)
                {
                    foreach (DataRow fila in dtLlenarConsulta.Rows)
                    {
                        for (int i = 0; i < dtLlenarConsulta.Columns.Count; i++)
                        {
                            if (fila[i].ToString() == "")
                            {
                                vacio = false;
                                break;
                            }
                        }
                        if (vacio)
                        {
                            break;
                        }
                    }
                }
            }
            return vacio;
        }

        /// <summary>
        /// Reopens conexionEEC if needed and deletes using the id held in registroInt[0]. It
        /// returns whatever setDeleteQuery reports.
        /// </summary>
        public bool EliminarConfig()
        {
            if (conexionEEC.State == System.Data.ConnectionState.Closed)
            {
                conexionEEC.Open();
            }
            Int32 intID = registroInt[0];
            // Delete
            bool correcto = sqlFunciones.setDeleteQuery(consultas.tbNombreAsigMail, string.Format(traduccion.getTraduccion(60176), intID), conexionEEC);
            return correcto;
        }

        /// <summary>
        /// Disposes only the designer components. The two SQL connections are closed in
        /// FormClosing, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires Load, FormClosing, the grid double-click, the toolbar buttons
        /// and the check box and radio button handlers. btnModificar and btnEliminar start
        /// disabled. txtRef is limited to 100 characters, and dtpHora shows time only. The icon
        /// assigned at the end is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnvioAut));
            this.tsFrmMenu = new System.Windows.Forms.ToolStrip();
            this.btnCancelar = new System.Windows.Forms.ToolStripButton();
            this.btnAceptar = new System.Windows.Forms.ToolStripButton();
            this.btnModificar = new System.Windows.Forms.ToolStripButton();
            this.btnNuevo = new System.Windows.Forms.ToolStripButton();
            this.btnEliminar = new System.Windows.Forms.ToolStripButton();
            this.dgvRegistros = new System.Windows.Forms.DataGridView();
            this.lblRef = new System.Windows.Forms.Label();
            this.txtRef = new System.Windows.Forms.TextBox();
            this.cbPlant = new System.Windows.Forms.ComboBox();
            this.lblPlant = new System.Windows.Forms.Label();
            this.cbUsua = new System.Windows.Forms.ComboBox();
            this.lblUsua = new System.Windows.Forms.Label();
            this.lblHora = new System.Windows.Forms.Label();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.gbClasificaciones = new System.Windows.Forms.GroupBox();
            this.cbClasif6 = new System.Windows.Forms.ComboBox();
            this.cbClasif5 = new System.Windows.Forms.ComboBox();
            this.cbClasif4 = new System.Windows.Forms.ComboBox();
            this.cbClasif3 = new System.Windows.Forms.ComboBox();
            this.cbClasif2 = new System.Windows.Forms.ComboBox();
            this.cbClasif1 = new System.Windows.Forms.ComboBox();
            this.chkTodasClas = new System.Windows.Forms.CheckBox();
            this.dtpHora = new System.Windows.Forms.DateTimePicker();
            this.gbFecha = new System.Windows.Forms.GroupBox();
            this.lb1 = new System.Windows.Forms.Label();
            this.chkUso = new System.Windows.Forms.CheckBox();
            this.rbDia = new System.Windows.Forms.RadioButton();
            this.rbFecha = new System.Windows.Forms.RadioButton();
            this.lbConcepto = new System.Windows.Forms.Label();
            this.cbConcepto = new System.Windows.Forms.ComboBox();
            this.tsFrmMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistros)).BeginInit();
            this.gbClasificaciones.SuspendLayout();
            this.gbFecha.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsFrmMenu
            // 
            this.tsFrmMenu.BackColor = System.Drawing.Color.White;
            this.tsFrmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCancelar,
            this.btnAceptar,
            this.btnModificar,
            this.btnNuevo,
            this.btnEliminar});
            this.tsFrmMenu.Location = new System.Drawing.Point(0, 0);
            this.tsFrmMenu.Name = traduccion.getTraduccion(44776);
            this.tsFrmMenu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tsFrmMenu.Size = new System.Drawing.Size(413, 25);
            this.tsFrmMenu.TabIndex = 8;
            this.tsFrmMenu.Text = traduccion.getTraduccion(44798);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = Properties.Resources.Cancel;
            this.btnCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancelar.Name = traduccion.getTraduccion(44814);
            this.btnCancelar.Size = new System.Drawing.Size(59, 22);
            this.btnCancelar.Text = traduccion.getTraduccion(37266);
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Image = Properties.Resources.aceptar;
            this.btnAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAceptar.Name = traduccion.getTraduccion(19704);
            this.btnAceptar.Size = new System.Drawing.Size(68, 22);
            this.btnAceptar.Text = traduccion.getTraduccion(19728);
            this.btnAceptar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnModificar
            // 
            this.btnModificar.Enabled = false;
            this.btnModificar.Image = Properties.Resources.toolEditar;
            this.btnModificar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModificar.Name = traduccion.getTraduccion(44840);
            this.btnModificar.Size = new System.Drawing.Size(78, 22);
            this.btnModificar.Text = traduccion.getTraduccion(20900);
            this.btnModificar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // btnNuevo
            // 
            this.btnNuevo.Image = Properties.Resources.toolAgregar;
            this.btnNuevo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNuevo.Name = traduccion.getTraduccion(60224);
            this.btnNuevo.Size = new System.Drawing.Size(62, 22);
            this.btnNuevo.Text = traduccion.getTraduccion(4550);
            this.btnNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Enabled = false;
            this.btnEliminar.Image = Properties.Resources.toolEliminar;
            this.btnEliminar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEliminar.Name = traduccion.getTraduccion(60244);
            this.btnEliminar.Size = new System.Drawing.Size(70, 22);
            this.btnEliminar.Text = traduccion.getTraduccion(4530);
            this.btnEliminar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // dgvRegistros
            // 
            this.dgvRegistros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRegistros.Location = new System.Drawing.Point(12, 28);
            this.dgvRegistros.Name = traduccion.getTraduccion(60270);
            this.dgvRegistros.Size = new System.Drawing.Size(392, 150);
            this.dgvRegistros.TabIndex = 0;
            this.dgvRegistros.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRegistros_CellDoubleClick);
            // 
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.Enabled = false;
            this.lblRef.Location = new System.Drawing.Point(12, 191);
            this.lblRef.Name = traduccion.getTraduccion(60298);
            this.lblRef.Size = new System.Drawing.Size(59, 13);
            this.lblRef.TabIndex = 10;
            this.lblRef.Text = traduccion.getTraduccion(60314);
            // 
            // txtRef
            // 
            this.txtRef.Enabled = false;
            this.txtRef.Location = new System.Drawing.Point(76, 184);
            this.txtRef.MaxLength = 100;
            this.txtRef.Name = traduccion.getTraduccion(60338);
            this.txtRef.Size = new System.Drawing.Size(324, 20);
            this.txtRef.TabIndex = 1;
            // 
            // cbPlant
            // 
            this.cbPlant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlant.Enabled = false;
            this.cbPlant.FormattingEnabled = true;
            this.cbPlant.Location = new System.Drawing.Point(271, 210);
            this.cbPlant.Name = traduccion.getTraduccion(60354);
            this.cbPlant.Size = new System.Drawing.Size(130, 21);
            this.cbPlant.TabIndex = 3;
            // 
            // lblPlant
            // 
            this.lblPlant.AutoSize = true;
            this.lblPlant.Enabled = false;
            this.lblPlant.Location = new System.Drawing.Point(222, 218);
            this.lblPlant.Name = traduccion.getTraduccion(60372);
            this.lblPlant.Size = new System.Drawing.Size(43, 13);
            this.lblPlant.TabIndex = 13;
            this.lblPlant.Text = traduccion.getTraduccion(51426);
            // 
            // cbUsua
            // 
            this.cbUsua.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUsua.Enabled = false;
            this.cbUsua.FormattingEnabled = true;
            this.cbUsua.Location = new System.Drawing.Point(76, 210);
            this.cbUsua.Name = traduccion.getTraduccion(60392);
            this.cbUsua.Size = new System.Drawing.Size(130, 21);
            this.cbUsua.TabIndex = 2;
            // 
            // lblUsua
            // 
            this.lblUsua.AutoSize = true;
            this.lblUsua.Enabled = false;
            this.lblUsua.Location = new System.Drawing.Point(12, 218);
            this.lblUsua.Name = traduccion.getTraduccion(60408);
            this.lblUsua.Size = new System.Drawing.Size(43, 13);
            this.lblUsua.TabIndex = 17;
            this.lblUsua.Text = traduccion.getTraduccion(13472);
            // 
            // lblHora
            // 
            this.lblHora.AutoSize = true;
            this.lblHora.Location = new System.Drawing.Point(142, 26);
            this.lblHora.Name = traduccion.getTraduccion(60426);
            this.lblHora.Size = new System.Drawing.Size(30, 13);
            this.lblHora.TabIndex = 18;
            this.lblHora.Text = traduccion.getTraduccion(60444);
            // 
            // dtpFecha
            // 
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha.Location = new System.Drawing.Point(6, 45);
            this.dtpFecha.Name = traduccion.getTraduccion(27750);
            this.dtpFecha.Size = new System.Drawing.Size(133, 20);
            this.dtpFecha.TabIndex = 1;
            // 
            // gbClasificaciones
            // 
            this.gbClasificaciones.Controls.Add(this.cbClasif6);
            this.gbClasificaciones.Controls.Add(this.cbClasif5);
            this.gbClasificaciones.Controls.Add(this.cbClasif4);
            this.gbClasificaciones.Controls.Add(this.cbClasif3);
            this.gbClasificaciones.Controls.Add(this.cbClasif2);
            this.gbClasificaciones.Controls.Add(this.cbClasif1);
            this.gbClasificaciones.Controls.Add(this.chkTodasClas);
            this.gbClasificaciones.Location = new System.Drawing.Point(15, 281);
            this.gbClasificaciones.Name = traduccion.getTraduccion(60456);
            this.gbClasificaciones.Size = new System.Drawing.Size(389, 100);
            this.gbClasificaciones.TabIndex = 23;
            this.gbClasificaciones.TabStop = false;
            this.gbClasificaciones.Text = traduccion.getTraduccion(60494);
            // 
            // cbClasif6
            // 
            this.cbClasif6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClasif6.Enabled = false;
            this.cbClasif6.FormattingEnabled = true;
            this.cbClasif6.Location = new System.Drawing.Point(260, 69);
            this.cbClasif6.Name = traduccion.getTraduccion(60528);
            this.cbClasif6.Size = new System.Drawing.Size(121, 21);
            this.cbClasif6.TabIndex = 6;
            // 
            // cbClasif5
            // 
            this.cbClasif5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClasif5.Enabled = false;
            this.cbClasif5.FormattingEnabled = true;
            this.cbClasif5.Location = new System.Drawing.Point(133, 69);
            this.cbClasif5.Name = traduccion.getTraduccion(60550);
            this.cbClasif5.Size = new System.Drawing.Size(121, 21);
            this.cbClasif5.TabIndex = 5;
            // 
            // cbClasif4
            // 
            this.cbClasif4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClasif4.Enabled = false;
            this.cbClasif4.FormattingEnabled = true;
            this.cbClasif4.Location = new System.Drawing.Point(6, 69);
            this.cbClasif4.Name = traduccion.getTraduccion(60572);
            this.cbClasif4.Size = new System.Drawing.Size(121, 21);
            this.cbClasif4.TabIndex = 4;
            // 
            // cbClasif3
            // 
            this.cbClasif3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClasif3.Enabled = false;
            this.cbClasif3.FormattingEnabled = true;
            this.cbClasif3.Location = new System.Drawing.Point(260, 42);
            this.cbClasif3.Name = traduccion.getTraduccion(60594);
            this.cbClasif3.Size = new System.Drawing.Size(121, 21);
            this.cbClasif3.TabIndex = 3;
            // 
            // cbClasif2
            // 
            this.cbClasif2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClasif2.Enabled = false;
            this.cbClasif2.FormattingEnabled = true;
            this.cbClasif2.Location = new System.Drawing.Point(133, 42);
            this.cbClasif2.Name = traduccion.getTraduccion(60616);
            this.cbClasif2.Size = new System.Drawing.Size(121, 21);
            this.cbClasif2.TabIndex = 2;
            // 
            // cbClasif1
            // 
            this.cbClasif1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClasif1.Enabled = false;
            this.cbClasif1.FormattingEnabled = true;
            this.cbClasif1.Location = new System.Drawing.Point(6, 42);
            this.cbClasif1.Name = traduccion.getTraduccion(60638);
            this.cbClasif1.Size = new System.Drawing.Size(121, 21);
            this.cbClasif1.TabIndex = 1;
            // 
            // chkTodasClas
            // 
            this.chkTodasClas.AutoSize = true;
            this.chkTodasClas.Location = new System.Drawing.Point(6, 19);
            this.chkTodasClas.Name = traduccion.getTraduccion(60660);
            this.chkTodasClas.Size = new System.Drawing.Size(56, 17);
            this.chkTodasClas.TabIndex = 0;
            this.chkTodasClas.Text = traduccion.getTraduccion(60688);
            this.chkTodasClas.UseVisualStyleBackColor = true;
            this.chkTodasClas.CheckedChanged += new System.EventHandler(this.chkTodasClas_CheckedChanged);
            // 
            // dtpHora
            // 
            this.dtpHora.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpHora.Location = new System.Drawing.Point(145, 45);
            this.dtpHora.Name = traduccion.getTraduccion(60702);
            this.dtpHora.Size = new System.Drawing.Size(64, 20);
            this.dtpHora.TabIndex = 4;
            // 
            // gbFecha
            // 
            this.gbFecha.Controls.Add(this.lb1);
            this.gbFecha.Controls.Add(this.chkUso);
            this.gbFecha.Controls.Add(this.rbDia);
            this.gbFecha.Controls.Add(this.rbFecha);
            this.gbFecha.Controls.Add(this.dtpFecha);
            this.gbFecha.Controls.Add(this.lblHora);
            this.gbFecha.Controls.Add(this.dtpHora);
            this.gbFecha.Location = new System.Drawing.Point(15, 387);
            this.gbFecha.Name = traduccion.getTraduccion(60720);
            this.gbFecha.Size = new System.Drawing.Size(389, 80);
            this.gbFecha.TabIndex = 26;
            this.gbFecha.TabStop = false;
            this.gbFecha.Text = traduccion.getTraduccion(60738);
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(6, 26);
            this.lb1.Name = traduccion.getTraduccion(37300);
            this.lb1.Size = new System.Drawing.Size(100, 13);
            this.lb1.TabIndex = 19;
            this.lb1.Text = traduccion.getTraduccion(60768);
            // 
            // chkUso
            // 
            this.chkUso.AutoSize = true;
            this.chkUso.Location = new System.Drawing.Point(215, 27);
            this.chkUso.Name = traduccion.getTraduccion(60810);
            this.chkUso.Size = new System.Drawing.Size(89, 17);
            this.chkUso.TabIndex = 6;
            this.chkUso.Text = traduccion.getTraduccion(60826);
            this.chkUso.UseVisualStyleBackColor = true;
            // 
            // rbDia
            // 
            this.rbDia.AutoSize = true;
            this.rbDia.Location = new System.Drawing.Point(276, 50);
            this.rbDia.Name = traduccion.getTraduccion(60856);
            this.rbDia.Size = new System.Drawing.Size(41, 17);
            this.rbDia.TabIndex = 2;
            this.rbDia.TabStop = true;
            this.rbDia.Text = traduccion.getTraduccion(60870);
            this.rbDia.UseVisualStyleBackColor = true;
            this.rbDia.CheckedChanged += new System.EventHandler(this.rbDia_CheckedChanged);
            // 
            // rbFecha
            // 
            this.rbFecha.AutoSize = true;
            this.rbFecha.Location = new System.Drawing.Point(215, 50);
            this.rbFecha.Name = traduccion.getTraduccion(60880);
            this.rbFecha.Size = new System.Drawing.Size(55, 17);
            this.rbFecha.TabIndex = 0;
            this.rbFecha.TabStop = true;
            this.rbFecha.Text = traduccion.getTraduccion(26548);
            this.rbFecha.UseVisualStyleBackColor = true;
            this.rbFecha.CheckedChanged += new System.EventHandler(this.rbFecha_CheckedChanged);
            // 
            // lbConcepto
            // 
            this.lbConcepto.AutoSize = true;
            this.lbConcepto.Enabled = false;
            this.lbConcepto.Location = new System.Drawing.Point(12, 246);
            this.lbConcepto.Name = traduccion.getTraduccion(60898);
            this.lbConcepto.Size = new System.Drawing.Size(53, 13);
            this.lbConcepto.TabIndex = 27;
            this.lbConcepto.Text = traduccion.getTraduccion(26034);
            // 
            // cbConcepto
            // 
            this.cbConcepto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConcepto.Enabled = false;
            this.cbConcepto.FormattingEnabled = true;
            this.cbConcepto.Location = new System.Drawing.Point(76, 238);
            this.cbConcepto.Name = traduccion.getTraduccion(60922);
            this.cbConcepto.Size = new System.Drawing.Size(324, 21);
            this.cbConcepto.TabIndex = 28;
            // 
            // frmEnvioAut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 488);
            this.Controls.Add(this.cbConcepto);
            this.Controls.Add(this.lbConcepto);
            this.Controls.Add(this.gbFecha);
            this.Controls.Add(this.gbClasificaciones);
            this.Controls.Add(this.lblUsua);
            this.Controls.Add(this.cbUsua);
            this.Controls.Add(this.lblPlant);
            this.Controls.Add(this.cbPlant);
            this.Controls.Add(this.txtRef);
            this.Controls.Add(this.lblRef);
            this.Controls.Add(this.dgvRegistros);
            this.Controls.Add(this.tsFrmMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(traduccion.getTraduccion(17306))));
            this.MaximizeBox = false;
            this.Name = traduccion.getTraduccion(60946);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = traduccion.getTraduccion(55344);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEnvioAut_FormClosing);
            this.Load += new System.EventHandler(this.frmEnvioAut_Load);
            this.tsFrmMenu.ResumeLayout(false);
            this.tsFrmMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistros)).EndInit();
            this.gbClasificaciones.ResumeLayout(false);
            this.gbClasificaciones.PerformLayout();
            this.gbFecha.ResumeLayout(false);
            this.gbFecha.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
