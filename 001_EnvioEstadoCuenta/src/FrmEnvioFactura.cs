using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.Modelos;
using sku_6;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Envío de facturas, complementos de pago o notas de crédito (según opcion): busca los
    /// documentos de ese tipo en un rango de fechas (ClsDatos.enviarFacturas), el usuario marca los
    /// que quiere y se envían con su PDF y XML (ClsDatos.EnvioCorreosFactura).
    /// </summary>
    public class FrmEnvioFactura : Form
    {
        /// <summary>
        /// Tipo de documento: "Factura", "Complemento" o "NotaCredito" (el alias del tipo de
        /// documento, DOCTBL).
        /// </summary>
        public string opcion = "Factura";
        private string empresa, formatoFecha, rutaEmp, correoG, servidorG, passwordG;
        private int idEmpresa, idUsuario, puertoG;
        private double importeMin, importeMinExt;
        private bool sslG;
        private ClsDatos datos = new ClsDatos();

        private Label lblDesde, lblHasta;
        private DateTimePicker dtpDesde, dtpHasta;
        private CheckBox chkLimites;
        private Button btnBuscar, btnEnviar;
        private DataGridView dgvDocumentos;
        private ProgressBar pbEnvio;

        public FrmEnvioFactura(string empresa, int idEmpresa, int idUsuario, string formatoFecha, double importeMin, double importeMinExt,
                               string rutaEmp, string correoG, string servidorG, int puertoG, string passwordG, bool sslG)
        {
            this.empresa = empresa;
            this.idEmpresa = idEmpresa;
            this.idUsuario = idUsuario;
            this.formatoFecha = formatoFecha;
            this.importeMin = importeMin;
            this.importeMinExt = importeMinExt;
            this.rutaEmp = rutaEmp;
            this.correoG = correoG;
            this.servidorG = servidorG;
            this.puertoG = puertoG;
            this.passwordG = passwordG;
            this.sslG = sslG;
            InitializeComponent();
            Load += FrmEnvioFactura_Load;
        }

        private void InitializeComponent()
        {
            lblDesde = new Label { Text = "Desde:", Location = new Point(12, 15), AutoSize = true };
            dtpDesde = new DateTimePicker { Name = "dtpDesde", Format = DateTimePickerFormat.Short, Location = new Point(60, 12), Width = 110 };
            lblHasta = new Label { Text = "Hasta:", Location = new Point(185, 15), AutoSize = true };
            dtpHasta = new DateTimePicker { Name = "dtpHasta", Format = DateTimePickerFormat.Short, Location = new Point(230, 12), Width = 110 };
            chkLimites = new CheckBox { Name = "chkLimites", Text = "Usar importes mínimos", Location = new Point(355, 13), AutoSize = true };
            btnBuscar = new Button { Name = "btnBuscar", Text = "Buscar", Location = new Point(520, 10), Width = 90 };
            dgvDocumentos = new DataGridView
            {
                Name = "dgvDocumentos",
                Location = new Point(12, 45),
                Size = new Size(700, 330),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false
            };
            pbEnvio = new ProgressBar { Name = "pbEnvio", Location = new Point(12, 385), Size = new Size(590, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            btnEnviar = new Button { Name = "btnEnviar", Text = "Enviar", Location = new Point(622, 385), Width = 90, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnBuscar.Click += new EventHandler(BuscarDocumentos);
            btnEnviar.Click += new EventHandler(EnviarDocumentos);
            ClientSize = new Size(724, 420);
            Controls.AddRange(new Control[] { lblDesde, dtpDesde, lblHasta, dtpHasta, chkLimites, btnBuscar, dgvDocumentos, pbEnvio, btnEnviar });
            StartPosition = FormStartPosition.CenterParent;
            Text = "Envío de Documentos";
        }

        private void FrmEnvioFactura_Load(object sender, EventArgs e)
        {
            switch (opcion)
            {
                case "Complemento": Text = "Envío de Complementos de Pago"; break;
                case "NotaCredito": Text = "Envío de Notas de Crédito"; break;
                default: Text = "Envío de Facturas"; break;
            }
            dtpDesde.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpHasta.Value = DateTime.Today;
        }

        /// <summary>
        /// Los documentos del tipo de la ventana en el rango de fechas, con una casilla para
        /// elegirlos.
        /// </summary>
        private void BuscarDocumentos(object sender, EventArgs e)
        {
            DataTable tabla = null;
            List<_mdtl> resultado = datos.enviarFacturas(empresa, dtpDesde.Value.ToString("yyyy-MM-dd") + " 00:00:00", dtpHasta.Value.ToString("yyyy-MM-dd") + " 23:59:59",
                                                          importeMin, importeMinExt, chkLimites.Checked, "C");
            foreach (_mdtl item in resultado)
            {
                if (item.alias == "CorreosFacturas" && item.datos != null)
                {
                    tabla = item.datos;
                }
            }
            if (tabla == null || tabla.Columns.Count == 0)
            {
                tabla = new DataTable();
            }
            else
            {
                tabla.DefaultView.RowFilter = "DOCTBL = '" + opcion.Replace("'", "''") + "'";
                tabla = tabla.DefaultView.ToTable();
            }
            if (!tabla.Columns.Contains("Enviar"))
            {
                tabla.Columns.Add("Enviar", typeof(bool)).SetOrdinal(0);
                foreach (DataRow fila in tabla.Rows) fila["Enviar"] = false;
            }
            dgvDocumentos.DataSource = tabla;
            if (tabla.Rows.Count == 0)
            {
                MessageBox.Show(this, "No se han encontrado documentos.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Los documentos marcados, por cliente (Ter), con el correo del cliente; cada cliente recibe
        /// un correo con el PDF y el XML de sus documentos.
        /// </summary>
        private void EnviarDocumentos(object sender, EventArgs e)
        {
            dgvDocumentos.EndEdit();
            Dictionary<int, MClientes> clientes = new Dictionary<int, MClientes>();
            int total = 0;
            DataTable tabla = dgvDocumentos.DataSource as DataTable;
            if (tabla != null)
            {
                foreach (DataRow fila in tabla.Rows)
                {
                    if (!(fila["Enviar"] is bool) || !(bool)fila["Enviar"]) continue;
                    int ter = Convert.ToInt32(fila["Ter"]);
                    if (!clientes.ContainsKey(ter))
                    {
                        List<string> correos = new List<string>();
                        foreach (string c in fila["Correo"].ToString().Split(';'))
                        {
                            if (datos.IsValidEmail(c.Trim())) correos.Add(c.Trim());
                        }
                        clientes.Add(ter, new MClientes { CIDCLIENTEPROVEEDOR = ter, CCODIGOCLIENTE = ter.ToString(), CRAZONSOCIAL = "", correos = correos, documentos = new List<MDocumento>() });
                    }
                    clientes[ter].documentos.Add(new MDocumento
                    {
                        ciddocumento = Convert.ToInt32(fila["Doc"]),
                        cserie = "",
                        cfolio = fila["Folio"].ToString(),
                        ccodigoconcepto = fila["Cto"].ToString(),
                        plantilla = ""
                    });
                    total++;
                }
            }
            if (total == 0)
            {
                MessageBox.Show(this, "Seleccione al menos un documento para enviar.", "Envío de Documentos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            pbEnvio.Maximum = total;
            pbEnvio.Value = 0;
            // Sin servidor SMTP en la configuración del usuario el correo sale por Outlook.
            bool usoOutlook = string.IsNullOrEmpty(servidorG);
            datos.EnvioCorreosFactura(clientes, idEmpresa, rutaEmp, "", idUsuario, pbEnvio, false, false, usoOutlook, correoG, servidorG, puertoG, passwordG, sslG, false, false, false, empresa);
        }

        /// <summary>
        /// Envío desde la agenda: los documentos elegidos (casilla chAg o fila seleccionada) del
        /// cliente, a los correos marcados en FrmPopUpCorreosEnvFac.
        /// </summary>
        public void EnviarDocumentosExTerno(DataGridView documentos, int idCliente, string codigoCliente, string razon,
                                            bool correo1, bool correo2, bool correo3, bool correo4, bool correo5, bool correo6, string idPlantilla,
                                            string txtCorreo1, string txtCorreo2, string txtCorreo3, string txtCorreo4, string txtCorreo5,
                                            string txtCorreo6, string txtCorreo7, string txtCorreo8, string txtCorreo9,
                                            bool correo7, bool correo8, bool correo9)
        {
            bool[] marcados = { correo1, correo2, correo3, correo4, correo5, correo6, correo7, correo8, correo9 };
            string[] textos = { txtCorreo1, txtCorreo2, txtCorreo3, txtCorreo4, txtCorreo5, txtCorreo6, txtCorreo7, txtCorreo8, txtCorreo9 };
            List<string> correos = new List<string>();
            for (int i = 0; i < marcados.Length; i++)
            {
                if (marcados[i] && datos.IsValidEmail(textos[i]) && !correos.Contains(textos[i])) correos.Add(textos[i]);
            }
            List<MDocumento> docs = new List<MDocumento>();
            foreach (DataGridViewRow row in documentos.Rows)
            {
                // The agenda's grid columns by name (FrmAgendar.Designer), as frmAgendar reads them.
                bool elegido = documentos.Columns.Contains("chAg") && row.Cells["chAg"].Value is bool ? (bool)row.Cells["chAg"].Value : row.Selected;
                if (!elegido) continue;
                docs.Add(new MDocumento
                {
                    ciddocumento = Convert.ToInt32(row.Cells["cIdDocumento"].Value),
                    cserie = Convert.ToString(row.Cells["cseriedocumento"].Value),
                    cfolio = Convert.ToString(row.Cells["cfolio"].Value),
                    ccodigoconcepto = Convert.ToString(row.Cells["ccodigoconcepto"].Value),
                    plantilla = documentos.Columns.Contains("cPlantilla") ? Convert.ToString(row.Cells["cPlantilla"].Value) : ""
                });
            }
            if (docs.Count == 0 || correos.Count == 0)
            {
                MessageBox.Show(null, "Seleccione al menos un documento para enviar.", "Envío de Documentos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Dictionary<int, MClientes> clientes = new Dictionary<int, MClientes>();
            clientes.Add(idCliente, new MClientes { CIDCLIENTEPROVEEDOR = idCliente, CCODIGOCLIENTE = codigoCliente, CRAZONSOCIAL = razon, correos = correos, documentos = docs });
            string plantilla = idPlantilla == null || idPlantilla == "-1" ? "" : idPlantilla;
            bool usoOutlook = string.IsNullOrEmpty(servidorG);
            datos.EnvioCorreosFactura(clientes, idEmpresa, rutaEmp, plantilla, idUsuario, null, true, false, usoOutlook, correoG, servidorG, puertoG, passwordG, sslG, false, false, false, empresa);
        }
    }
}
