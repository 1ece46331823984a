using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using sku_6;

namespace EnvioEstadoCuenta.Vistas.Agenda
{
    /// <summary>
    /// Elige concepto, plantilla y documento para generar un estado de cuenta desde la agenda.
    /// estatus queda en true cuando se confirma.
    /// </summary>
    public class FrmGenerarEdoCuenta : Form
    {
        public bool estatus = false;
        public ComboBox cbConcepto = new ComboBox();
        public ComboBox cbPlantilla = new ComboBox();
        public ComboBox cbDocumento = new ComboBox();
        private Button btnAceptar = new Button();
        private Button btnCancelar = new Button();
        private string empresa, formatoFecha;
        private int idEmpresa;

        public FrmGenerarEdoCuenta(string empresa, int idEmpresa, string formatoFecha)
        {
            this.empresa = empresa;
            this.idEmpresa = idEmpresa;
            this.formatoFecha = formatoFecha;
            Text = "Generar Estado de Cuenta";
            InitializeComponent();
            Load += FrmGenerarEdoCuenta_Load;
        }

        private void InitializeComponent()
        {
            Name = "FrmGenerarEdoCuenta";
            ClientSize = new Size(400, 170);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            int y = 14;
            foreach (var par in new[] { Tuple.Create("Concepto", cbConcepto), Tuple.Create("Plantilla", cbPlantilla), Tuple.Create("Documento", cbDocumento) })
            {
                Controls.Add(new Label { Text = par.Item1, Location = new Point(12, y + 4), AutoSize = true });
                par.Item2.Name = "cb" + par.Item1;
                par.Item2.Location = new Point(100, y);
                par.Item2.Size = new Size(286, 24);
                par.Item2.DropDownStyle = ComboBoxStyle.DropDownList;
                Controls.Add(par.Item2);
                y += 34;
            }
            cbDocumento.Items.AddRange(new object[] { "Original", "TODOS" });
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Text = "Aceptar";
            btnAceptar.Location = new Point(206, 128);
            btnAceptar.Click += btnAceptar_Click;
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Text = "Cancelar";
            btnCancelar.Location = new Point(298, 128);
            btnCancelar.Click += (s, e) => Close();
            Controls.Add(btnAceptar);
            Controls.Add(btnCancelar);
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
        }

        private void FrmGenerarEdoCuenta_Load(object sender, EventArgs e)
        {
            ClsDatos datos = new ClsDatos();
            frmEnvioEdoCliente.LlenarConceptos(datos, cbConcepto, cbPlantilla, empresa, idEmpresa, formatoFecha);
            cbDocumento.SelectedIndex = 0;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            estatus = true;
            Close();
        }
    }
}
