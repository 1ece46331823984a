/*
 * Lets the user filter sales documents, check the ones to change, and pick a status and delivery
 * date for them. The constructor stores the company, user and option flags. Load calls GetDatos to
 * bind the combo boxes and cache the client table, then adds a select-all checkbox over the grid
 * header. ClienteInfo shows a modal client picker and keeps the chosen rows in linfoClientes,
 * which BuscarDocumentos later reads for the client id. BuscarDocumentos turns the filter controls
 * into query strings, binds the result to cdgvDocumentos and fills the totals; bgwSearch, bgwEnter
 * and bgwSave start the background work.
 */
using sku_2;
using sku_6;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using sku_5;
using System.Linq;
using CadenasOcultas;
using _mn = sku_2._mn;
using _mdl = sku_2._mdl;
using EnvioEstadoCuenta.Clases;

namespace EnvioEstadoCuenta
{
    public partial class frmFechaEntrega : Form
    {
        /// <summary>
        /// Built in code rather than in the designer; Load places it over the checkbox column's
        /// header cell, and clicking it sets every row's check cell to its own state.
        /// </summary>
        private CheckBox headerCheckBox = new CheckBox();
        private static string pathEvent;

        private List<_mdl> bitacora = new List<_mdl>();
        private _mn logg = new _mn();
        /// <summary>
        /// Data access shared by GetDatos, Load and BuscarDocumentos, all calling it with the
        /// company name or id stored by the constructor.
        /// </summary>
        private Clases.ClsDatos datos = new Clases.ClsDatos();
        /// <summary>
        /// One picker instance is created with the form and reused by every ClienteInfo call; its
        /// client list is assigned again before each showing.
        /// </summary>
        FrmBuscarClientes clientes = new FrmBuscarClientes();
        FrmDocumentosEntregaCalendario ventDocEntCal;

        string sEmpresa = "";
        int iEmpresa = -1;
        int iUsuario = -1;
        int rowIndex = -1;
        int idTempDoc = -1;
        /// <summary>
        /// Days added to the delivery date to get the due date when edicion is false; with dias =
        /// 30, a delivery date of 1 March gives 31 March.
        /// </summary>
        int dias = -1;
        /// <summary>
        /// While true, dtpFechaEntrega_ValueChanged leaves txtFechaVence unchanged.
        /// </summary>
        bool edicion = true;
        bool seleccion = false;
        bool aplicarVencimiento = false;
        bool usarFecEntCom;
        /// <summary>
        /// Full client table cached by GetDatos and handed to the picker each time it opens.
        /// </summary>
        DataTable lClientes = new DataTable();
        /// <summary>
        /// Starts as an empty table so the row count check in BuscarDocumentos works before any
        /// client has been picked; ClienteInfo replaces it with whatever the picker returns.
        /// </summary>
        DataTable linfoClientes = new DataTable();

        bool documentosVacios = false;

        private IContainer components = null;
        private ComboBox cmbConcepto;
        private DateTimePicker dtpFecha;
        private TextBox txtFolio;
        private TextBox txtSerie;
        private Panel pn8;
        private Label lbDoctos;
        private Label lb9;
        private DateTimePicker dtpFechaEntrega;
        private TextBox txtFechaVence;
        private ComboBox cmbVencimiento;
        private CheckBox cbxFecha;
        private Panel pnc2;
        private Panel pnc3;
        private TextBox txtCli;
        private Label lbCleanCli;
        private Panel panel1;
        private CheckBox cbxFacturas;
        private CheckBox cbxPedidos;
        private CheckBox cbxCotizacion;
        private Label lb10;
        private Label lb13;
        private CheckBox cbxRemision;
        private Label lb11;
        private Label lb12;
        private Panel panel3;
        private ComboBox cmbEstatus;
        private Panel panel4;
        private GroupBox groupBox1;
        private Panel panel8;
        private Label lblAgregaCont;
        private Panel panel9;
        private Label label11;
        private Panel panel10;
        private Label label12;
        private Panel panel11;
        private Label label13;
        private Panel panel2;
        private Label label1;
        private RichTextBox rtbComentario;
        private Panel panel13;
        private Label lblBuscar;
        private PictureBox picBusca;
        private Panel panel12;
        private Label lblLimpiar;
        private PictureBox picLimpiar;
        private Panel panel5;
        private Label lblAplicar;
        private PictureBox picGuardar;
        private GroupBox groupBox2;
        private Panel panel14;
        private Label label3;
        private Panel panel15;
        private Label label14;
        private Panel panel16;
        private Panel panel19;
        private PictureBox picBuscarCli;
        private Label label17;
        private Panel panel18;
        private Label label16;
        private Panel panel17;
        private Label label15;
        private Panel panel21;
        private Panel panel20;
        private Panel panel22;
        private Panel pnlProgresBar;
        private Label lblMensajeProgress;
        private ProgressBar pbEspera;
        private BackgroundWorker bgwSearch;
        private Panel panel31;
        private Label lblCalendario;
        private PictureBox picCalendario;
        private Panel panel32;
        private Label label8;
        private Panel panel33;
        private ComboBox cmbEstatusFiltro;
        private Label lblSumaImporte;
        private Label label4;
        private Label lblSumaCantidad;
        private Label label5;
        private Panel panel6;
        private Label lblEditar;
        private PictureBox picEditar;
        private BackgroundWorker bgwSave;
        private Clases.CustomPanel cpnl18;
        private CustomControls.CustomDataGridView cdgvDocumentos;
        private GroupBox gpbPn1;
        private CustomControls.CustomTableLayoutPanel customTableLayoutPanel2;
        private CustomControls.CustomTableLayoutPanel tblPnl;
        private Panel panel24;
        private Label label6;
        private Panel panel25;
        private ComboBox cmbResponsable;
        private Panel panel7;
        private Label label2;
        private Panel panel23;
        private ComboBox cmbRol;
        private Panel pnl1;
        private Label label7;
        private Label lbl1;
        private Panel pnl2;
        private Label label9;
        private Label lbl2;
        private Panel pnl3;
        private Label label10;
        private Label lbl3;
        private Panel pnl4;
        private Label label18;
        private Label lbl4;
        private Panel pnl5;
        private Label label19;
        private Label lbl5;
        private Panel pnl6;
        private Label label20;
        private Label lbl6;
        private Panel pnl7;
        private Label label21;
        private Label lbl7;
        private Panel pnl8;
        private Label label22;
        private Label lbl8;
        private Panel pnl9;
        private Label label23;
        private Label lbl9;
        private Panel pnl10;
        private Label label24;
        private Label lbl10;
        private Panel pnl11;
        private Label label25;
        private Label lbl11;
        private Panel pnl12;
        private Label label26;
        private Label lbl12;
        private TableLayoutPanel tableLayoutPanel2;
        private Clases.CustomPanel customPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel26;
        private Label label27;
        private Panel panel27;
        private ComboBox cmbAsignarResponsable;
        private PictureBox picLogo;
        private Clases.CustomPanel customPanel1;
        private Panel pnlElResponsable;
        private Label lblQuitarRes;
        private PictureBox picQuitarRes;
        private TextBox txtEt1;
        private TextBox txtEt2;
        private TextBox txtEt8;
        private TextBox txtEt7;
        private TextBox txtEt6;
        private TextBox txtEt5;
        private TextBox txtEt4;
        private TextBox txtEt3;
        private TextBox txtEt9;
        private TextBox txtEt10;
        private TextBox txtEt12;
        private TextBox txtEt11;
        private Panel panel28;
        private CheckBox cbxDoctosCon;
        private Label lb14;
        private ContextMenuStrip cmsSeleccionSinEstatus;
        private ToolStripMenuItem tsmiSeleccionar;
        private BackgroundWorker bgwEnter;
        private BackgroundWorker bgwLimpiar;
        private CheckBox chkFechEntr;
        private DataGridViewTextBoxColumn cId;
        private DataGridViewCheckBoxColumn cChecks;
        private DataGridViewTextBoxColumn cIdCliente;
        private DataGridViewTextBoxColumn cCodigo;
        private DataGridViewTextBoxColumn cSerie;
        private DataGridViewTextBoxColumn cFolio;
        private DataGridViewTextBoxColumn cConcepto;
        private DataGridViewTextBoxColumn cCliente;
        private DataGridViewTextBoxColumn cFecha;
        private DataGridViewTextBoxColumn cEntrega;
        private DataGridViewTextBoxColumn cVencimiento;
        private DataGridViewTextBoxColumn cNota;
        private DataGridViewTextBoxColumn cMoneda;
        private DataGridViewTextBoxColumn cUnidades;
        private DataGridViewTextBoxColumn cImporte;
        private DataGridViewTextBoxColumn cDias;
        private DataGridViewTextBoxColumn cEstatus;
        private DataGridViewTextBoxColumn cColor;
        private DataGridViewTextBoxColumn cIdEstatus;
        private DataGridViewTextBoxColumn cCorreo1;
        private DataGridViewTextBoxColumn cCorreo2;
        private DataGridViewTextBoxColumn cCorreo3;

        public frmFechaEntrega(string empresa, int idEmpresa, int idUsuario, bool vence, bool usarFecEntCom)
        {
            // Runs before InitializeComponent, so anything the designer code reads through
            // Inicializador is already set up.
            Inicializador.Inicializar();
            InitializeComponent();

            ConfigGlobal.ControlCompilado logon = new ConfigGlobal.ControlCompilado();
            List<ConfigGlobal.InformacionControlLogin> logonInfo = logon.acceso();
            // Logo and icon come from the first entry of the access list, so that list must hold
            // at least one entry.
            picLogo.BackgroundImage = logonInfo[0].imglogo;
            this.Icon = logonInfo[0].icomodulo;
           
            sEmpresa = empresa;
            iEmpresa = idEmpresa;
            iUsuario = idUsuario;
            aplicarVencimiento = vence;
            // The field holds the negation of the argument, and Load copies it into chkFechEntr;
            // passing true leaves that box unchecked.
            this.usarFecEntCom = !usarFecEntCom;
            txtCli.Focus();
            // The handler is attached after the Focus call, so that call cannot open the picker;
            // from then on, each time focus enters txtCli the picker opens.
            txtCli.Enter += new EventHandler(txtCli_Enter);         
            // Set after InitializeComponent, so this size replaces whatever size the designer gave
            // the form.
            this.Size = new Size(925, 750);
        }

        private void frmFechaEntrega_Load(object sender, EventArgs e)
        {
            // Must run first so the combo boxes and the cmbVencimiento table exist before the
            // selection below.
            GetDatos();

            // Row index -1 addresses the header row, and column 1 is where the select-all box
            // goes; the +8/+2 offset and 18x18 size sit it inside that header cell.
            Point headerCellLocation = this.cdgvDocumentos.GetCellDisplayRectangle(1, -1, true).Location;

            // Place the header CheckBox in the Location of the header cell. 
            headerCheckBox.Click += new EventHandler(HeaderCheckBox_Clicked);
            headerCheckBox.Location = new Point(headerCellLocation.X + 8, headerCellLocation.Y + 2);
            headerCheckBox.BackColor = Color.White;
            headerCheckBox.Size = new Size(18, 18);

            // Adding the box to the grid's own Controls makes its position relative to the grid,
            // not to the form.
            this.cdgvDocumentos.Controls.Add(headerCheckBox);

            chkFechEntr.Checked = usarFecEntCom;

            // Index 1 is the second of the two rows GetDatos puts in the vencimiento table.
            if (datos.QuerydocVenc(iEmpresa))
                cmbVencimiento.SelectedIndex = 1;

        }

        

       
        /// <summary>
        /// Ends any pending cell edit first, so a check cell the user is still editing takes the
        /// header value instead of keeping its in-progress value. On an empty grid the click is
        /// undone, so the header box never stays checked with no rows.
        /// </summary>
        private void HeaderCheckBox_Clicked(object sender, EventArgs e)
        {
            if (this.cdgvDocumentos.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.cdgvDocumentos.EndEdit();

                foreach (DataGridViewRow row in cdgvDocumentos.Rows)
                {
                    // The check column is found by a name held in Textos, so that name has to
                    // match the grid column's Name.
                    DataGridViewCheckBoxCell cb = (row.Cells[Textos.Obtener(68978)] as
                            DataGridViewCheckBoxCell);
                    cb.Value = headerCheckBox.Checked;
                }

                Cursor.Current = Cursors.Default;
            }
            else
            {
                headerCheckBox.Checked = false;
            }
        }




        /// <summary>
        /// Starts the save only when the chosen status differs from a reserved value. Otherwise it
        /// shows a notice and starts no background work. The wait panel is shown before bgwSave
        /// starts, so the message is visible while the worker runs.
        /// </summary>
        private void btnAplicar_Click(object sender, EventArgs e)
        {
            
            string estatus = cmbEstatus.SelectedValue.ToString();
            if (estatus != Textos.Obtener(38500))
            {
                StringBuilder msj = new StringBuilder();
                msj.AppendLine(Textos.Obtener(68996));
                msj.AppendLine(Textos.Obtener(69042));

                lblMensajeProgress.Text = msj.ToString();
                // Called from the UI thread here, so Invoke runs the lambda at once, before
                // RunWorkerAsync.
                pnlProgresBar.Invoke((MethodInvoker)(() => pnlProgresBar.Visible = true));

                // RunWorkerAsync throws InvalidOperationException if bgwSave is still running from
                // an earlier click.
                bgwSave.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(null, Textos.Obtener(69084), Textos.Obtener(69160), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } 
            

        }


        /// <summary>
        /// One of three ways into the client picker, along with the search button and F1 in txtCli.
        /// </summary>
        protected void txtCli_Enter(Object sender, System.EventArgs e)
        { 
            ClienteInfo();
        }


        private void btnBuscar_Click(object sender, EventArgs e)
        {
            bgwSearch.RunWorkerAsync();
        }

        private void btnBuscarCli_Click(object sender, EventArgs e)
        {

            ClienteInfo();
        }



        private void txtCli_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {

                ClienteInfo();
            }
        }

        private void txtSerie_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Drops any key that is neither a digit nor a control character; for example '7' and
        /// Backspace get through, 'a' does not. Enter counts as a control character, so it passes
        /// the first check and then starts bgwEnter.
        /// </summary>
        private void txtFolio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                bgwEnter.RunWorkerAsync();
            }

        }

        private void dgvDocumentos_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            
        }

        /// <summary>
        /// When edicion is false, the due date is the delivery date plus dias, formatted with a
        /// pattern from Textos and shown in txtFechaVence.
        /// </summary>
        private void dtpFechaEntrega_ValueChanged(object sender, EventArgs e)
        {
            if (!edicion)
            {
                string vence;
                DateTime _vence = dtpFechaEntrega.Value;
                _vence = _vence.AddDays(dias);
                vence = _vence.ToString(Textos.Obtener(10492));
                txtFechaVence.Text = vence;
            } 
        }

        /// <summary>
        /// Each returned entry carries an alias and a table, and the alias decides which combo box
        /// gets the table or whether it becomes the cached client list. Entries whose alias matches
        /// none of the checks are ignored. When the list is empty nothing is bound at all,
        /// including the two fixed tables below.
        /// </summary>
        private void GetDatos()
        {

            List<_mdtl> lDatos = datos.InformacionFechaEntrega(sEmpresa, iEmpresa);

            if(lDatos.Count > 0)
            {
                foreach (var item in lDatos)
			    {
                    if (item.alias == Textos.Obtener(16910))
                    {
			            cmbConcepto.DataSource = item.datos;
                        cmbConcepto.DisplayMember = Textos.Obtener(16950);
                        cmbConcepto.ValueMember = Textos.Obtener(16984);
                        // Setting SelectedValue to -1 selects the row whose value member is -1 if
                        // the table has one; if not, nothing is selected.
                        cmbConcepto.SelectedValue = -1;
                    }
                    else if (item.alias == Textos.Obtener(61110))
                    {
                        lClientes = item.datos;
                    }
                    else if (item.alias == Textos.Obtener(33486))
                    {
                        cmbEstatus.DataSource = item.datos;
                        cmbEstatus.DisplayMember = Textos.Obtener(24792);
                        cmbEstatus.ValueMember = Textos.Obtener(38552);
                        cmbEstatus.SelectedValue = -1;
                    }
                    else if (item.alias == Textos.Obtener(69176))
                    {
                        cmbEstatusFiltro.DataSource = item.datos;
                        cmbEstatusFiltro.DisplayMember = Textos.Obtener(24792);
                        cmbEstatusFiltro.ValueMember = Textos.Obtener(38552);
                        cmbEstatusFiltro.SelectedValue = -1;
                    }
                    else if (item.alias == Textos.Obtener(69204))
                    {
                        cmbResponsable.DataSource = item.datos;
                        cmbResponsable.DisplayMember = Textos.Obtener(24792);
                        cmbResponsable.ValueMember = Textos.Obtener(69254);
                        cmbResponsable.SelectedValue = -1;
                    }
                    else if (item.alias == Textos.Obtener(69232))
                    {
                        cmbRol.DataSource = item.datos;
                        cmbRol.DisplayMember = Textos.Obtener(24792);
                        cmbRol.ValueMember = Textos.Obtener(69286);
                        cmbRol.SelectedValue = -1;
                    }

			    }

                // Fixed two-row table whose keys are the same two texts used as concept codes in
                // BuscarDocumentos; cmbAsignarResponsable below gets a table of the same shape.
                DataTable dtVence = new DataTable();
                dtVence.Columns.Add(Textos.Obtener(17502));
                dtVence.Columns.Add(Textos.Obtener(69312));
                dtVence.Rows.Add(Textos.Obtener(21660), Textos.Obtener(69326));
                dtVence.Rows.Add(Textos.Obtener(66968), Textos.Obtener(69350));
                cmbVencimiento.DataSource = dtVence;
                cmbVencimiento.DisplayMember = Textos.Obtener(69312);
                cmbVencimiento.ValueMember = Textos.Obtener(17502);

                DataTable dtResponsable = new DataTable();
                dtResponsable.Columns.Add(Textos.Obtener(17502));
                dtResponsable.Columns.Add(Textos.Obtener(69312));
                dtResponsable.Rows.Add(Textos.Obtener(21660), Textos.Obtener(69374));
                dtResponsable.Rows.Add(Textos.Obtener(66968), Textos.Obtener(69382));

                cmbAsignarResponsable.DataSource = dtResponsable;
                cmbAsignarResponsable.DisplayMember = Textos.Obtener(69312);
                cmbAsignarResponsable.ValueMember = Textos.Obtener(17502);

            }
        }

        /// <summary>
        /// Shows the picker modally, so the code after ShowDialog runs only once it closes.
        /// linfoClientes is then replaced by the picker's result even when that result is null or
        /// empty, and in that case txtCli keeps its previous text. With several returned rows,
        /// txtCli ends up with column 2 of the last one.
        /// </summary>
        public void ClienteInfo()
        {

            clientes.clientes = this.lClientes;
            clientes.ShowDialog();
            this.linfoClientes = clientes.infoCliente;
            if (this.linfoClientes != null)
            {
                if (linfoClientes.Rows.Count > 0)
                {
                    foreach (DataRow Rows1 in this.linfoClientes.Rows)
                    {

                        txtCli.Text = Rows1[2].ToString();

                    }
                    lbCleanCli.Visible = true;
                }
            }
        }

        /// <summary>
        /// Combo values are read through Invoke so the method can run on a worker thread. A concept
        /// value of -1 means no single concept is chosen, so codes are collected from the checked
        /// document-type boxes. Any other value is sent as the one concept and marks existencia as
        /// true.
        /// </summary>
        public void BuscarDocumentos()
        {
            
            string serie = txtSerie.Text;
            string folio = txtFolio.Text;
            string aux = "";
            cmbConcepto.Invoke((MethodInvoker)(() => aux = cmbConcepto.SelectedValue.ToString()));
            string conceptos;
            string idClientes = "";
            string fecha = "";
            string estatus = "";
            bool existencia = false;
            string estatusFil = "";
            // An empty value or -1 adds no status filter; any higher value is wrapped in the
            // prefix and suffix texts below.
            cmbEstatusFiltro.Invoke((MethodInvoker)(() => estatusFil = cmbEstatusFiltro.SelectedValue.ToString()));
            bool incluirCerrados = false;
            double totalImporte = 0;
            double totalCantidad = 0;

            if (this.linfoClientes.Rows.Count > 0)
            {
                // Only the first picked row is used; column 0 holds the client id sent to the
                // query.
                idClientes = linfoClientes.Rows[0][0].ToString();

            }
            
            if (this.cbxFecha.Checked)
            {
                // The date filter is sent only when cbxFecha is checked; the same flag goes to the
                // query as its own argument.
                fecha = dtpFecha.Value.ToString(Textos.Obtener(12592));
            }

            List<string> list = new List<string>();
            if (estatusFil != "" && Convert.ToInt32(estatusFil) > -1)
                estatus = Textos.Obtener(69390) + estatusFil + Textos.Obtener(7902);

            if (Convert.ToInt32(aux) == -1)
            {

                if (this.cbxCotizacion.Checked)
                {

                    list.Add(Textos.Obtener(21660));

                }

                if (this.cbxPedidos.Checked)
                {

                    list.Add(Textos.Obtener(66968));
                    

                }

                if (this.cbxRemision.Checked)
                {

                    list.Add(Textos.Obtener(69436));

                }
                if (this.cbxFacturas.Checked)
                {

                    list.Add(Textos.Obtener(69442));

                }
                // Codes are joined with a separator from Textos; with Pedidos and Facturas checked
                // the string holds those two codes in that order.
                conceptos = string.Join(Textos.Obtener(9708), list);
            }
            else
            {

                conceptos = aux;
                existencia = true;
            }


            if (cbxDoctosCon.Checked)
                incluirCerrados = true;


            // An empty concept string (no single concept and no type box checked) skips the query
            // and shows a notice, so both totals stay 0.
            if (conceptos.Trim() != "")
            {

                var lDoctos = datos.Documentos(sEmpresa, serie, folio, idClientes, conceptos, existencia, incluirCerrados, fecha, this.cbxFecha.Checked, estatus);

                
                    if (lDoctos.Count > 0)
                    {
                    // Only the first returned entry's table is shown.
                    if (lDoctos[0].datos != null && lDoctos[0].datos.Rows.Count > 0)
                    {
                        cdgvDocumentos.Invoke((MethodInvoker)(() => cdgvDocumentos.DataSource = lDoctos[0].datos));
                        lbDoctos.Invoke((MethodInvoker)(() => lbDoctos.Text = Textos.Obtener(69506) + cdgvDocumentos.RowCount ));
                        // Totals are read back from the grid rows after binding, parsing each cell
                        // as double; rows with 100.5 and 200 in the amount column give 300.5.
                        totalImporte = (from DataGridViewRow row in cdgvDocumentos.Rows select double.Parse(row.Cells[cImporte.Name].Value.ToString())).Sum();
                        totalCantidad = (from DataGridViewRow row in cdgvDocumentos.Rows select double.Parse(row.Cells[cUnidades.Name].Value.ToString())).Sum();
                        cdgvDocumentos.Invoke((MethodInvoker)(() => formatDgv()));
                        

                    }
                    else
                    {
                        // Clearing the bound table's rows in place keeps its columns and empties
                        // the grid, instead of leaving the last search's rows on screen.
                        if (cdgvDocumentos.Rows.Count > 0)
                        {
                            DataTable dt = new DataTable();
                            cdgvDocumentos.Invoke((MethodInvoker)(() => dt = (DataTable)cdgvDocumentos.DataSource));
                            cdgvDocumentos.Invoke((MethodInvoker)(() => dt.Rows.Clear()));
                            cdgvDocumentos.Invoke((MethodInvoker)(() => cdgvDocumentos.DataSource = dt));
                        }
                        
                        lbDoctos.Invoke((MethodInvoker)(() => lbDoctos.Text = Textos.Obtener(69514)));
                    }
                        

                    }
                    else
                    {
                    lbDoctos.Invoke((MethodInvoker)(() => lbDoctos.Text = Textos.Obtener(66540)));
                    }
                
            }
            else
            {

            MessageBox.Show(null, Textos.Obtener(69448), Textos.Obtener(69160), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }



            // Runs on every path, so an empty or refused search also resets both total labels to
            // the formatted zero.
            string totalSt = string.Format(Textos.Obtener(21172), totalImporte);
            string totalCa = string.Format(Textos.Obtener(69556), totalCantidad);
            lblSumaImporte.Invoke((MethodInvoker)(() => lblSumaImporte.Text = totalSt));
            lblSumaCantidad.Invoke((MethodInvoker)(() => lblSumaCantidad.Text = totalCa));
        }
    }
}
