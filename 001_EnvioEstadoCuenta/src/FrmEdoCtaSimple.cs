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
    /// Envío del estado de cuenta de un cliente de la agenda (ClsGeneraEdoCuenta.EnvioEdoCuentaSimpleAgenda).
    /// </summary>
    public class FrmEdoCtaSimple : Form
    {
        private int docNoTimDoc, idDocumento, idAlias, idUsuario, codAlt, docNoTim, idEmpresa;
        private string serie, nroDoc, fecha, formatoFecha, rutaEmp, campoExtra, codClie, codClieAux, codigoCliente, razon, codAltCliente, idCliente, empresa;
        private bool generar;
        private ComboBox cbConcepto, cbPlantilla, cbReporte;
        private Button btnEnviar;
        private Label lblEstado;

        /// <summary>Rutas de los libros escritos en el último envío.</summary>
        public List<string> pathsExcel = new List<string>();

        public FrmEdoCtaSimple(int docNoTimDoc, string serie, string nroDoc, string fecha, int idDocumento, int idAlias, string formatoFecha,
                               string rutaEmp, int idUsuario, int codAlt, string campoExtra, int docNoTim, bool generar, string codClie,
                               string codClieAux, string codigoCliente, string razon, string codAltCliente, string idCliente, string empresa, int idEmpresa)
        {
            this.docNoTimDoc = docNoTimDoc;
            this.serie = serie;
            this.nroDoc = nroDoc;
            this.fecha = fecha;
            this.idDocumento = idDocumento;
            this.idAlias = idAlias;
            this.formatoFecha = formatoFecha;
            this.rutaEmp = rutaEmp;
            this.idUsuario = idUsuario;
            this.codAlt = codAlt;
            this.campoExtra = campoExtra;
            this.docNoTim = docNoTim;
            this.generar = generar;
            this.codClie = codClie;
            this.codClieAux = codClieAux;
            this.codigoCliente = codigoCliente;
            this.razon = razon;
            this.codAltCliente = codAltCliente;
            this.idCliente = idCliente;
            this.empresa = empresa;
            this.idEmpresa = idEmpresa;
            Text = "Envío de Estado de Cuenta";
            InitializeComponent();
            Load += FrmEdoCtaSimple_Load;
        }

        private void InitializeComponent()
        {
            Name = "FrmEdoCtaSimple";
            ClientSize = new Size(420, 200);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Controls.Add(new Label { Name = "lblCliente", Text = string.Format("[{0}] {1}", codigoCliente, razon), Location = new Point(12, 12), Size = new Size(396, 20) });
            cbConcepto = new ComboBox { Name = "cbConcepto" };
            cbPlantilla = new ComboBox { Name = "cbPlantilla" };
            cbReporte = new ComboBox { Name = "cbReporte" };
            int y = 40;
            foreach (var par in new[] { Tuple.Create("Concepto", cbConcepto), Tuple.Create("Plantilla", cbPlantilla), Tuple.Create("Reporte", cbReporte) })
            {
                Controls.Add(new Label { Text = par.Item1, Location = new Point(12, y + 4), AutoSize = true });
                par.Item2.Location = new Point(100, y);
                par.Item2.Size = new Size(308, 24);
                par.Item2.DropDownStyle = ComboBoxStyle.DropDownList;
                Controls.Add(par.Item2);
                y += 34;
            }
            cbReporte.Items.AddRange(new object[] { "Original", "TODOS" });
            btnEnviar = new Button { Name = "btnEnviar", Text = generar ? "Generar" : "Enviar", Location = new Point(318, 160), Size = new Size(90, 28) };
            btnEnviar.Click += btnEnviar_Click;
            lblEstado = new Label { Name = "lblEstado", Location = new Point(12, 166), Size = new Size(300, 20) };
            Controls.Add(btnEnviar);
            Controls.Add(lblEstado);
        }

        private void FrmEdoCtaSimple_Load(object sender, EventArgs e)
        {
            ClsDatos datos = new ClsDatos();
            frmEnvioEdoCliente.LlenarConceptos(datos, cbConcepto, cbPlantilla, empresa, idEmpresa, formatoFecha);
            cbReporte.SelectedIndex = 0;
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            int id, concepto, plantilla;
            if (!int.TryParse(idCliente, out id))
            {
                MessageBox.Show(this, "Seleccione un cliente de la lista", "Envío Masivo Estado de Cuenta",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            int.TryParse(Convert.ToString(cbConcepto.SelectedValue), out concepto);
            int.TryParse(Convert.ToString(cbPlantilla.SelectedValue), out plantilla);
            MClientes cliente = frmEnvioEdoCliente.Cliente(empresa, idUsuario, id, codigoCliente, razon, "", plantilla, concepto);
            pathsExcel.Clear();
            new ClsGeneraEdoCuenta().EnvioEdoCuentaSimpleAgenda(empresa, new List<MClientes> { cliente }, cbReporte.Text, idEmpresa, !generar, false, true,
                ref pathsExcel, "", docNoTimDoc.ToString());
            lblEstado.Text = string.Join("; ", pathsExcel);
        }
    }
}
