/*
 * Shows a company's responsables in an editable grid, filters it on the client, and saves each
 * edited cell straight away. The constructor stores the company code that every data call needs.
 * Load fills the two filter combos and binds the grid. The text box and both combos all call
 * FiltroChang, which rebuilds one RowFilter from the current state of all three on every call. A
 * committed cell edit sends only that column and value, keyed by the row's hidden id.
 */
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.CustomControls;
using EnvioEstadoCuenta.Properties;
using sku_6;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    public class FrmListaResponsable : Form
    {
        private ConfigGlobal.ControlCompilado acceso = new ConfigGlobal.ControlCompilado();

        private ClsDatos datos = new ClsDatos();

        private IContainer components = null;

        /// <summary>
        /// Holds the last filter expression built by FiltroChang; it is reset and rebuilt on each
        /// call.
        /// </summary>
        private string clas = "";

        private string sEmpresa = "";

        private CustomDataGridView cdgvListaResponsables;

        private GroupBox groupBox1;

        private Panel panel19;

        private PictureBox picBuscarCli;

        private Label label17;

        private TextBox txtResponsable;

        private CustomPanel customPanel1;

        private GroupBox groupBox2;

        private Panel panel32;

        private Label label8;

        private Panel panel33;

        private ComboBox cmbSexo;

        private TableLayoutPanel tableLayoutPanel1;

        private TableLayoutPanel tableLayoutPanel2;

        private Panel panel1;

        private Label label1;

        private Panel panel2;

        private ComboBox cmbInterno;

        private DataGridViewTextBoxColumn idResponsables;

        private DataGridViewTextBoxColumn codigo;

        private DataGridViewTextBoxColumn nombre;

        private DataGridViewTextBoxColumn apellido1;

        private DataGridViewTextBoxColumn apellido2;

        private DataGridViewTextBoxColumn nacimiento;

        private DataGridViewTextBoxColumn sexo;

        private DataGridViewTextBoxColumn correo;

        private DataGridViewTextBoxColumn telefono1;

        private DataGridViewTextBoxColumn telefono2;

        private DataGridViewTextBoxColumn trabajadorinterno;

        private DataGridViewTextBoxColumn adicional;

        public FrmListaResponsable(string empresa)
        {
            this.InitializeComponent();
            // Index 0 is read without a check, so an empty list from main() throws here.
            List<ConfigGlobal.InformacionControlMain> informacionControlMains = this.acceso.main();
            base.Icon = informacionControlMains[0].icomodulo;
            this.sEmpresa = empresa;
        }

        /// <summary>
        /// The grid column Name is sent as the field to update; in this grid every Name equals its
        /// DataPropertyName. For example, editing correo to "x@y" sends {"correo": "x@y"}.
        /// </summary>
        private void cdgvListaResponsables_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, which holds no data to save.
            if (e.RowIndex > -1)
            {
                Dictionary<string, string> strs = new Dictionary<string, string>()
                {
                    { this.cdgvListaResponsables.Columns[e.ColumnIndex].Name, Convert.ToString(this.cdgvListaResponsables.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) }
                };
                // The row is keyed by the hidden idResponsables column, so that column must stay
                // in the grid and be filled for every row, even though it is never shown.
                // ActualizaResponsables quotes the value itself and answers true when the update failed.
                if (this.datos.ActualizaResponsables(this.sEmpresa, strs, this.cdgvListaResponsables.Rows[e.RowIndex].Cells["idResponsables"].Value.ToString()))
                {
                    // The colour is set on the cell's own style, so it stays after the selection
                    // moves.
                    this.cdgvListaResponsables.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
                    this.cdgvListaResponsables.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Color.GreenYellow;
                    this.cdgvListaResponsables.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Color.Black;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmListaResponsable_Load(object sender, EventArgs e)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("sValor");
            dataTable.Columns.Add("sDescripcion");
            DataTable dataTable1 = new DataTable();
            dataTable1.Columns.Add("sValor");
            dataTable1.Columns.Add("sDescripcion");
            dataTable.Rows.Add(new object[] { "", "Todos" });
            dataTable.Rows.Add(new object[] { "M", "Masculino" });
            dataTable.Rows.Add(new object[] { "F", "Femenino" });
            dataTable1.Rows.Add(new object[] { "", "Todos" });
            // Choosing "Si" filters on trabajadorinterno LIKE '0*', and choosing "No" filters on
            // '1*'.
            dataTable1.Rows.Add(new object[] { "0", "Si" });
            dataTable1.Rows.Add(new object[] { "1", "No" });
            // SelectionChangeCommitted fires only on a user's choice, so binding here does not run
            // the filter.
            this.cmbInterno.DataSource = dataTable1;
            this.cmbInterno.DisplayMember = "sDescripcion";
            this.cmbInterno.ValueMember = "sValor";
            this.cmbSexo.DataSource = dataTable;
            this.cmbSexo.DisplayMember = "sDescripcion";
            this.cmbSexo.ValueMember = "sValor";
            // Only the table whose alias is "Responsable" is bound; other tables in the result are
            // ignored. If it arrives empty, the grid keeps no data source.
            List<_mdtl> listaResponsables = this.datos.ListaResponsables(this.sEmpresa);
            if (listaResponsables.Count > 0)
            {
                // If more than one table carries this alias, the last non-empty one stays bound.
                foreach (_mdtl _mdtl in listaResponsables)
                {
                    string str = _mdtl.alias;
                    string str1 = str;
                    if (str1 != "Responsable")
                    {
                        continue;
                    }
                    if (_mdtl.datos != null && _mdtl.datos.Rows.Count > 0)
                    {
                        this.cdgvListaResponsables.DataSource = _mdtl.datos;
                    }
                }
            }
        }

        /// <summary>
        /// Example: Sexo "F" and text "ana" give "sexo LIKE 'F*' AND (nombre LIKE '*ana*' OR
        /// apellido1 LIKE '*ana*')"; apellido2 is not searched. When no condition applies, the
        /// empty string clears the filter.
        /// </summary>
        public void FiltroChang()
        {
            List<string> strs = new List<string>();
            // Load only ever assigns a DataTable, so this cast gives either that table or null.
            DataTable dataSource = (DataTable)this.cdgvListaResponsables.DataSource;
            this.clas = "";
            if (this.cmbInterno.SelectedValue != null && this.cmbInterno.SelectedValue.ToString() != "")
            {
                // The filter uses a trailing wildcard, so a stored value such as "10" would also
                // match "1". Combo values are fixed and hold no quotes, so they go in unescaped.
                strs.Add(string.Format("trabajadorinterno LIKE '{0}*'", this.cmbInterno.SelectedValue));
            }
            if (this.cmbSexo.SelectedValue != null && this.cmbSexo.SelectedValue.ToString() != "")
            {
                strs.Add(string.Format("sexo LIKE '{0}*'", this.cmbSexo.SelectedValue));
            }
            if (this.txtResponsable.Text.Trim() != "")
            {
                // Inside a RowFilter, a quote is doubled to escape it. Wildcard and bracket
                // characters typed here are wrapped in brackets so they match literally.
                string texto = FrmBuscarClientes.EscaparFiltro(this.txtResponsable.Text.Trim());
                strs.Add(string.Concat("(nombre LIKE '*", texto, "*' OR apellido1 LIKE '*", texto, "*')"));
            }
            this.clas = string.Join(" AND ", strs);
            // DataSource is only set when the "Responsable" table has rows, so filtering can run
            // before any data is bound.
            if (dataSource != null)
            {
                dataSource.DefaultView.RowFilter = this.clas;
            }
        }

        /// <summary>
        /// The columns idResponsables, codigo, nacimiento, sexo and trabajadorinterno are
        /// read-only. Edits to any other column go through CellValueChanged and are saved.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.panel19 = new Panel();
            this.picBuscarCli = new PictureBox();
            this.label17 = new Label();
            this.txtResponsable = new TextBox();
            this.groupBox2 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.cmbInterno = new ComboBox();
            this.panel32 = new Panel();
            this.label8 = new Label();
            this.panel33 = new Panel();
            this.cmbSexo = new ComboBox();
            this.customPanel1 = new CustomPanel();
            this.cdgvListaResponsables = new CustomDataGridView();
            this.idResponsables = new DataGridViewTextBoxColumn();
            this.codigo = new DataGridViewTextBoxColumn();
            this.nombre = new DataGridViewTextBoxColumn();
            this.apellido1 = new DataGridViewTextBoxColumn();
            this.apellido2 = new DataGridViewTextBoxColumn();
            this.nacimiento = new DataGridViewTextBoxColumn();
            this.sexo = new DataGridViewTextBoxColumn();
            this.correo = new DataGridViewTextBoxColumn();
            this.telefono1 = new DataGridViewTextBoxColumn();
            this.telefono2 = new DataGridViewTextBoxColumn();
            this.trabajadorinterno = new DataGridViewTextBoxColumn();
            this.adicional = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picBuscarCli).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel33.SuspendLayout();
            this.customPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.cdgvListaResponsables).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(443, 89);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtrar por Responsable";
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel2.Controls.Add(this.panel19, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 26);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(431, 47);
            this.tableLayoutPanel2.TabIndex = 17;
            this.panel19.BackColor = Color.FromArgb(0, 99, 177);
            this.panel19.Controls.Add(this.picBuscarCli);
            this.panel19.Controls.Add(this.label17);
            this.panel19.Controls.Add(this.txtResponsable);
            this.panel19.Dock = DockStyle.Top;
            this.panel19.Location = new System.Drawing.Point(3, 3);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(425, 40);
            this.panel19.TabIndex = 15;
            this.picBuscarCli.Anchor = AnchorStyles.Right;
            this.picBuscarCli.BackColor = Color.White;
            this.picBuscarCli.BackgroundImage = Resources.Search;
            this.picBuscarCli.BackgroundImageLayout = ImageLayout.Stretch;
            this.picBuscarCli.Cursor = Cursors.Default;
            this.picBuscarCli.Location = new System.Drawing.Point(406, 22);
            this.picBuscarCli.Name = "picBuscarCli";
            this.picBuscarCli.Size = new System.Drawing.Size(16, 16);
            this.picBuscarCli.TabIndex = 1000;
            this.picBuscarCli.TabStop = false;
            this.label17.Cursor = Cursors.Hand;
            this.label17.Dock = DockStyle.Fill;
            this.label17.ForeColor = Color.White;
            this.label17.ImageAlign = ContentAlignment.MiddleLeft;
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(425, 20);
            this.label17.TabIndex = 2;
            this.label17.Text = "Descripción";
            this.label17.TextAlign = ContentAlignment.MiddleLeft;
            this.txtResponsable.BackColor = Color.White;
            this.txtResponsable.Dock = DockStyle.Bottom;
            this.txtResponsable.Location = new System.Drawing.Point(0, 20);
            this.txtResponsable.Name = "txtResponsable";
            this.txtResponsable.Size = new System.Drawing.Size(425, 20);
            this.txtResponsable.TabIndex = 5;
            this.txtResponsable.TextChanged += new EventHandler(this.txtCli_TextChanged);
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Location = new System.Drawing.Point(461, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(521, 89);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filtros Adicionales";
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.92344f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1.435407f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.92344f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1.435407f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.92344f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel32, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 26);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(508, 47);
            this.tableLayoutPanel1.TabIndex = 18;
            this.panel1.BackColor = Color.FromArgb(0, 99, 177);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(174, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(156, 40);
            this.panel1.TabIndex = 19;
            this.label1.Cursor = Cursors.Hand;
            this.label1.Dock = DockStyle.Fill;
            this.label1.ForeColor = Color.White;
            this.label1.ImageAlign = ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Interno en Empresa";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cmbInterno);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(156, 20);
            this.panel2.TabIndex = 10;
            this.cmbInterno.Dock = DockStyle.Fill;
            this.cmbInterno.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInterno.FlatStyle = FlatStyle.Flat;
            this.cmbInterno.FormattingEnabled = true;
            this.cmbInterno.Location = new System.Drawing.Point(0, 0);
            this.cmbInterno.Name = "cmbInterno";
            this.cmbInterno.Size = new System.Drawing.Size(154, 21);
            this.cmbInterno.TabIndex = 1;
            this.cmbInterno.SelectionChangeCommitted += new EventHandler(this.SeleccionaFiltro);
            this.panel32.BackColor = Color.FromArgb(0, 99, 177);
            this.panel32.Controls.Add(this.label8);
            this.panel32.Controls.Add(this.panel33);
            this.panel32.Dock = DockStyle.Top;
            this.panel32.Location = new System.Drawing.Point(3, 3);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(156, 40);
            this.panel32.TabIndex = 17;
            this.label8.Cursor = Cursors.Hand;
            this.label8.Dock = DockStyle.Fill;
            this.label8.ForeColor = Color.White;
            this.label8.ImageAlign = ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(156, 20);
            this.label8.TabIndex = 2;
            this.label8.Text = "Sexo";
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            this.panel33.BorderStyle = BorderStyle.FixedSingle;
            this.panel33.Controls.Add(this.cmbSexo);
            this.panel33.Dock = DockStyle.Bottom;
            this.panel33.Location = new System.Drawing.Point(0, 20);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(156, 20);
            this.panel33.TabIndex = 10;
            this.cmbSexo.Dock = DockStyle.Fill;
            this.cmbSexo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSexo.FlatStyle = FlatStyle.Flat;
            this.cmbSexo.FormattingEnabled = true;
            this.cmbSexo.Location = new System.Drawing.Point(0, 0);
            this.cmbSexo.Name = "cmbSexo";
            this.cmbSexo.Size = new System.Drawing.Size(154, 21);
            this.cmbSexo.TabIndex = 1;
            this.cmbSexo.SelectionChangeCommitted += new EventHandler(this.SeleccionaFiltro);
            this.customPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.customPanel1.Controls.Add(this.cdgvListaResponsables);
            this.customPanel1.Location = new System.Drawing.Point(12, 124);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(970, 363);
            this.customPanel1.TabIndex = 2;
            this.cdgvListaResponsables.AllowUserToAddRows = false;
            this.cdgvListaResponsables.AllowUserToDeleteRows = false;
            this.cdgvListaResponsables.AllowUserToOrderColumns = true;
            this.cdgvListaResponsables.AllowUserToResizeRows = false;
            this.cdgvListaResponsables.BackgroundColor = SystemColors.ActiveCaption;
            this.cdgvListaResponsables.BorderStyle = BorderStyle.None;
            this.cdgvListaResponsables.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cdgvListaResponsables.Columns.AddRange(new DataGridViewColumn[] { this.idResponsables, this.codigo, this.nombre, this.apellido1, this.apellido2, this.nacimiento, this.sexo, this.correo, this.telefono1, this.telefono2, this.trabajadorinterno, this.adicional });
            this.cdgvListaResponsables.Dock = DockStyle.Fill;
            this.cdgvListaResponsables.Location = new System.Drawing.Point(0, 0);
            this.cdgvListaResponsables.MultiSelect = false;
            this.cdgvListaResponsables.Name = "cdgvListaResponsables";
            this.cdgvListaResponsables.RowHeadersVisible = false;
            this.cdgvListaResponsables.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.cdgvListaResponsables.Size = new System.Drawing.Size(968, 361);
            this.cdgvListaResponsables.TabIndex = 0;
            this.cdgvListaResponsables.CellValueChanged += new DataGridViewCellEventHandler(this.cdgvListaResponsables_CellValueChanged);
            this.idResponsables.DataPropertyName = "idResponsables";
            this.idResponsables.Frozen = true;
            this.idResponsables.HeaderText = "";
            this.idResponsables.Name = "idResponsables";
            this.idResponsables.ReadOnly = true;
            this.idResponsables.Visible = false;
            this.codigo.DataPropertyName = "codigo";
            this.codigo.Frozen = true;
            this.codigo.HeaderText = "Código";
            this.codigo.Name = "codigo";
            this.codigo.ReadOnly = true;
            this.nombre.DataPropertyName = "nombre";
            this.nombre.HeaderText = "Nombre";
            this.nombre.Name = "nombre";
            this.nombre.Width = 200;
            this.apellido1.DataPropertyName = "apellido1";
            this.apellido1.HeaderText = "Primer Apellido";
            this.apellido1.Name = "apellido1";
            this.apellido1.Width = 200;
            this.apellido2.DataPropertyName = "apellido2";
            this.apellido2.HeaderText = "Segundo Apellido";
            this.apellido2.Name = "apellido2";
            this.apellido2.Width = 200;
            this.nacimiento.DataPropertyName = "nacimiento";
            this.nacimiento.HeaderText = "Nacimiento";
            this.nacimiento.Name = "nacimiento";
            this.nacimiento.ReadOnly = true;
            this.nacimiento.Width = 70;
            this.sexo.DataPropertyName = "sexo";
            this.sexo.HeaderText = "Sexo";
            this.sexo.Name = "sexo";
            this.sexo.ReadOnly = true;
            this.sexo.Width = 50;
            this.correo.DataPropertyName = "correo";
            this.correo.HeaderText = "Correo";
            this.correo.Name = "correo";
            this.correo.Width = 150;
            this.telefono1.DataPropertyName = "telefono1";
            this.telefono1.HeaderText = "Teléfono1";
            this.telefono1.Name = "telefono1";
            this.telefono2.DataPropertyName = "telefono2";
            this.telefono2.HeaderText = "Teléfono2";
            this.telefono2.Name = "telefono2";
            this.trabajadorinterno.DataPropertyName = "trabajadorinterno";
            this.trabajadorinterno.HeaderText = "Interno";
            this.trabajadorinterno.Name = "trabajadorinterno";
            this.trabajadorinterno.ReadOnly = true;
            this.trabajadorinterno.Width = 50;
            this.adicional.DataPropertyName = "adicional";
            this.adicional.HeaderText = "Adicional";
            this.adicional.Name = "adicional";
            this.adicional.Width = 300;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new System.Drawing.Size(996, 499);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.customPanel1);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmListaResponsable";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Lista de Responsables";
            base.Load += new EventHandler(this.FrmListaResponsable_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.picBuscarCli).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.customPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.cdgvListaResponsables).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Shared by both combos, so a change to either one reapplies all three conditions.
        /// </summary>
        private void SeleccionaFiltro(object sender, EventArgs e)
        {
            this.FiltroChang();
        }

        /// <summary>
        /// Runs on every keystroke, so the filter is updated while the user types.
        /// </summary>
        private void txtCli_TextChanged(object sender, EventArgs e)
        {
            this.FiltroChang();
        }
    }
}
