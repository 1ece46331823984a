/*
 * A client search dialog. The caller fills the public clientes table before showing the form, and
 * Load binds the grid to it. Each keystroke in either box rebuilds a RowFilter on the table's
 * default view. Enter in a box, or a double-click on a row, copies the selected row into
 * infoCliente and closes the form, so the caller reads infoCliente after the dialog returns. If
 * the form closes with no row picked, infoCliente stays empty.
 */
namespace EnvioEstadoCuenta
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class FrmBuscarClientes : Form
    {
        /// <summary>
        /// Set by the caller before the form loads. The grid columns and the filter read
        /// cCodigoCliente, cRazonSocial, CveCliente and DiaCredito from it by name.
        /// </summary>
        public DataTable clientes;
        /// <summary>
        /// Null until Load runs. It then holds one row for each accepted selection.
        /// </summary>
        public DataTable infoCliente;
        /// <summary>
        /// Holds the last RowFilter expression built by FilterBox.
        /// </summary>
        private string clas;
        private IContainer components;
        private Panel pn1;
        private DataGridView dgvClientes;
        private Panel pn4;
        private TextBox txtRazon;
        private TextBox txtCodigo;
        private Label lb4;
        private Label lb3;
        private DataGridViewTextBoxColumn cId;
        private DataGridViewTextBoxColumn cCodigo;
        private DataGridViewTextBoxColumn cRazon;
        private DataGridViewTextBoxColumn cDiasCredito;

        public FrmBuscarClientes()
        {
            this.clientes = new DataTable();
            this.clas = "";
            this.components = null;
            this.InitializeComponent();
        }

        private void frmBuscarClientes_Load(object sender, EventArgs e)
        {
            this.dgvClientes.DataSource = this.clientes;
            // The four columns are filled by position from grid cells 0 to 3 in ContenidoCli, so
            // their order must match the grid's column order.
            this.infoCliente = new DataTable();
            this.infoCliente.Columns.Add("CveProveedor");
            this.infoCliente.Columns.Add("RazonSocial");
            this.infoCliente.Columns.Add("DiaCredito");
            this.infoCliente.Columns.Add("CveEmpresa");
        }

        public void FilterBox()
        {
            List<string> list = new List<string>();
            // Depends on Load having bound the grid to clientes.
            DataTable dataSource = (DataTable)this.dgvClientes.DataSource;
            this.clas = "";
            if (this.txtCodigo.Text.Trim() != "")
            {
                list.Add("(cCodigoCliente LIKE '%" + EscaparFiltro(this.txtCodigo.Text.Trim()) + "%')");
            }
            if (this.txtRazon.Text.Trim() != "")
            {
                list.Add("(cRazonSocial LIKE '%" + EscaparFiltro(this.txtRazon.Text.Trim()) + "%')");
            }
            // The parentheses keep the joined terms apart even though "OR" has no spaces, so a row
            // shows if it matches either box. Code "A1" and name "Sol" give "(cCodigoCliente LIKE
            // '%A1%')OR(cRazonSocial LIKE '%Sol%')". When both boxes are blank the filter is "",
            // which shows every row.
            this.clas = String.Join("OR", list);
            dataSource.DefaultView.RowFilter = this.clas;
        }

        /// <summary>
        /// Makes user text literal inside a quoted LIKE pattern. *, %, [ and ] are wrapped in
        /// brackets, and a single quote is doubled so it cannot end the literal. For example,
        /// "50%O'Neil" becomes "50[%]O''Neil".
        /// </summary>
        internal static string EscaparFiltro(string valor)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in valor)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                {
                    sb.Append('[').Append(ch).Append(']');
                }
                else if (ch == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        private void txtRazon_TextChanged(object sender, EventArgs e)
        {
            this.FilterBox();
        }

        private void txtCodigo_TextChanged(object sender, EventArgs e)
        {
            this.FilterBox();
        }

        private void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key.
            if (e.KeyChar == '\r')
            {
                this.ContenidoCli();
            }
        }

        private void txtRazon_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ContenidoCli();
            }
        }

        /// <summary>
        /// Reads the first selected row by cell index, hidden columns included: cId, cCodigo,
        /// cRazon, cDiasCredito. It does nothing when no row is selected.
        /// </summary>
        private void ContenidoCli()
        {
            if (this.dgvClientes.SelectedRows.Count > 0)
            {
                string str = this.dgvClientes.SelectedRows[0].Cells[0].Value.ToString();
                string str2 = this.dgvClientes.SelectedRows[0].Cells[1].Value.ToString();
                string str3 = this.dgvClientes.SelectedRows[0].Cells[2].Value.ToString();
                string str4 = this.dgvClientes.SelectedRows[0].Cells[3].Value.ToString();
                this.infoCliente.Rows.Add(new object[] { str, str2, str3, str4 });
                base.Close();
            }
        }

        private void dgvClientes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicks there are ignored.
            if (e.RowIndex >= 0)
            {
                this.ContenidoCli();
            }
        }

        /// <summary>
        /// Limpiar los recursos que se esten utilizando.
        /// </summary>
        /// <param name="disposing">*Si es true, debe desechar los recursos administrados; de lo contrario, false.*</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmBuscarClientes));
            this.pn1 = new Panel();
            this.pn4 = new Panel();
            this.txtRazon = new TextBox();
            this.txtCodigo = new TextBox();
            this.lb4 = new Label();
            this.lb3 = new Label();
            this.dgvClientes = new DataGridView();
            this.cId = new DataGridViewTextBoxColumn();
            this.cCodigo = new DataGridViewTextBoxColumn();
            this.cRazon = new DataGridViewTextBoxColumn();
            this.cDiasCredito = new DataGridViewTextBoxColumn();
            this.pn1.SuspendLayout();
            this.pn4.SuspendLayout();
            ((ISupportInitialize)this.dgvClientes).BeginInit();
            base.SuspendLayout();
            this.pn1.Controls.Add(this.pn4);
            this.pn1.Dock = DockStyle.Top;
            this.pn1.Location = new Point(0, 0);
            this.pn1.Name = "pn1";
            this.pn1.Size = new Size(0x144, 0x51);
            this.pn1.TabIndex = 0;
            this.pn4.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.pn4.BackColor = Color.White;
            this.pn4.BorderStyle = BorderStyle.FixedSingle;
            this.pn4.Controls.Add(this.txtRazon);
            this.pn4.Controls.Add(this.txtCodigo);
            this.pn4.Controls.Add(this.lb4);
            this.pn4.Controls.Add(this.lb3);
            this.pn4.Location = new Point(3, 5);
            this.pn4.Name = "pn4";
            this.pn4.Size = new Size(0x13e, 0x47);
            this.pn4.TabIndex = 9;
            this.txtRazon.Location = new Point(110, 40);
            this.txtRazon.Name = "txtRazon";
            this.txtRazon.Size = new Size(200, 20);
            this.txtRazon.TabIndex = 7;
            this.txtRazon.TextChanged += new EventHandler(this.txtRazon_TextChanged);
            this.txtRazon.KeyPress += new KeyPressEventHandler(this.txtRazon_KeyPress);
            this.txtCodigo.Location = new Point(5, 40);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(100, 20);
            this.txtCodigo.TabIndex = 6;
            this.txtCodigo.TextChanged += new EventHandler(this.txtCodigo_TextChanged);
            this.txtCodigo.KeyPress += new KeyPressEventHandler(this.txtCodigo_KeyPress);
            this.lb4.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lb4.BackColor = Color.FromArgb(0, 0x63, 0xb1);
            this.lb4.ForeColor = Color.White;
            this.lb4.Location = new Point(110, 5);
            this.lb4.Name = "lb4";
            this.lb4.Size = new Size(200, 0x17);
            this.lb4.TabIndex = 1;
            this.lb4.Text = "RAZON SOCIAL";
            this.lb4.TextAlign = ContentAlignment.MiddleCenter;
            this.lb3.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lb3.BackColor = Color.FromArgb(0, 0x63, 0xb1);
            this.lb3.ForeColor = Color.White;
            this.lb3.Location = new Point(5, 5);
            this.lb3.Name = "lb3";
            this.lb3.Size = new Size(100, 0x17);
            this.lb3.TabIndex = 0;
            this.lb3.Text = "CODIGO";
            this.lb3.TextAlign = ContentAlignment.MiddleCenter;
            this.dgvClientes.AllowUserToAddRows = false;
            this.dgvClientes.AllowUserToDeleteRows = false;
            this.dgvClientes.AllowUserToResizeColumns = false;
            this.dgvClientes.AllowUserToResizeRows = false;
            this.dgvClientes.BackgroundColor = Color.White;
            this.dgvClientes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClientes.Columns.AddRange(new DataGridViewColumn[] { this.cId, this.cCodigo, this.cRazon, this.cDiasCredito });
            this.dgvClientes.Dock = DockStyle.Fill;
            this.dgvClientes.Location = new Point(0, 0x51);
            this.dgvClientes.Name = "dgvClientes";
            this.dgvClientes.RowHeadersVisible = false;
            this.dgvClientes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvClientes.Size = new Size(0x144, 180);
            this.dgvClientes.TabIndex = 1;
            this.dgvClientes.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvClientes_CellDoubleClick);
            this.cId.DataPropertyName = "CveCliente";
            this.cId.HeaderText = "Id";
            this.cId.Name = "cId";
            this.cId.ReadOnly = true;
            this.cId.Visible = false;
            this.cCodigo.DataPropertyName = "cCodigoCliente";
            this.cCodigo.HeaderText = "CODIGO";
            this.cCodigo.Name = "cCodigo";
            this.cCodigo.ReadOnly = true;
            this.cRazon.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.cRazon.DataPropertyName = "cRazonSocial";
            this.cRazon.HeaderText = "RAZON SOCIAL";
            this.cRazon.Name = "cRazon";
            this.cRazon.ReadOnly = true;
            this.cDiasCredito.DataPropertyName = "DiaCredito";
            this.cDiasCredito.HeaderText = "DiaCredito";
            this.cDiasCredito.Name = "cDiasCredito";
            this.cDiasCredito.ReadOnly = true;
            this.cDiasCredito.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x144, 0x105);
            base.Controls.Add(this.dgvClientes);
            base.Controls.Add(this.pn1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "FrmBuscarCliente";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Buscar clientes";
            base.Load += new EventHandler(this.frmBuscarClientes_Load);
            this.pn1.ResumeLayout(false);
            this.pn4.ResumeLayout(false);
            this.pn4.PerformLayout();
            ((ISupportInitialize)this.dgvClientes).EndInit();
            base.ResumeLayout(false);
        }
    }
}
