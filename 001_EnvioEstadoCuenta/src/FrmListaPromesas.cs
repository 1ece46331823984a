using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using sku_6;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Promesas de pago de un cliente.
    /// </summary>
    public class FrmListaPromesas : Form
    {
        public Label lbCliente = new Label();
        private string empresa;
        private int idCliente;

        ClsDatos datos = new ClsDatos();
        public DateTimePicker dtpDesde = new DateTimePicker(), dtpHasta = new DateTimePicker();
        public Button btnBuscar = new Button();
        public DataGridView dgvPromesas = new DataGridView();

        public FrmListaPromesas(string empresa, int idCliente)
        {
            this.empresa = empresa;
            this.idCliente = idCliente;
            Text = "Promesas de Pago";
            // Load runs btnBuscar_Click, so the grid fills on opening with the default range of
            // one month either side of today.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ClientSize = new Size(760, 400);
            StartPosition = FormStartPosition.CenterParent;
            lbCliente.Location = new Point(10, 10);
            lbCliente.Size = new Size(740, 20);
            Controls.Add(new Label { Text = "Desde:", Location = new Point(10, 43), Size = new Size(50, 20) });
            Controls.Add(new Label { Text = "Hasta:", Location = new Point(200, 43), Size = new Size(50, 20) });
            dtpDesde.Location = new Point(60, 40);
            dtpHasta.Location = new Point(250, 40);
            dtpDesde.Format = dtpHasta.Format = DateTimePickerFormat.Short;
            dtpDesde.Width = dtpHasta.Width = 120;
            dtpDesde.Value = DateTime.Today.AddMonths(-1);
            dtpHasta.Value = DateTime.Today.AddMonths(1);
            btnBuscar.Text = "Buscar";
            btnBuscar.Location = new Point(390, 38);
            btnBuscar.Click += new EventHandler(btnBuscar_Click);
            dgvPromesas.Location = new Point(10, 75);
            dgvPromesas.Size = new Size(740, 315);
            dgvPromesas.ReadOnly = true;
            dgvPromesas.AllowUserToAddRows = false;
            dgvPromesas.RowHeadersVisible = false;
            Controls.AddRange(new Control[] { lbCliente, dtpDesde, dtpHasta, btnBuscar, dgvPromesas });
            Load += new EventHandler(btnBuscar_Click);
        }

        /// <summary>
        /// Promesas del periodo (ReporteGeneralPromesas, sin filtro de agente) que son del cliente.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Only the first element's table is shown; any further elements in the returned list
            // are ignored.
            List<_mdtl> promesas = datos.ReporteGeneralPromesas(empresa, dtpDesde.Value.ToString("yyyy-MM-dd"), dtpHasta.Value.ToString("yyyy-MM-dd"), -1);
            DataTable dt = promesas.Count > 0 && promesas[0].datos != null ? promesas[0].datos : new DataTable();
            // Without a Cliente column no filter is set, and every promise in the period is shown.
            if (dt.Columns.Contains("Cliente"))
                dt.DefaultView.RowFilter = string.Format("Cliente = {0}", idCliente);
            dgvPromesas.DataSource = dt;
        }
    }
}
