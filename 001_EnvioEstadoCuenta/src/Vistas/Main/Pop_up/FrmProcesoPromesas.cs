using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;

namespace EnvioEstadoCuenta.Vistas.Main.Pop_up
{
    /// <summary>
    /// Verifica el estatus de las promesas de la agenda.
    /// </summary>
    public class FrmProcesoPromesas : Form
    {
        private string empresa;

        ClsDatos datos = new ClsDatos();
        clsFunciones funciones = new clsFunciones();
        clsFuncionesConexionSQL conexionSQL = new clsFuncionesConexionSQL();
        public Label lblTitulo = new Label();
        public ProgressBar pbPromesas = new ProgressBar();
        public Button btnIniciar = new Button(), btnCerrar = new Button();
        public BackgroundWorker bgwPromesas = new BackgroundWorker();
        /// <summary>
        /// Error con el que terminó el último proceso; null cuando terminó bien.
        /// </summary>
        public Exception error;

        public FrmProcesoPromesas(string empresa)
        {
            this.empresa = empresa;
            Text = "Verificar Estatus de Promesas";
            ClientSize = new Size(420, 120);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            lblTitulo.Location = new Point(10, 10);
            lblTitulo.Size = new Size(400, 20);
            pbPromesas.Location = new Point(10, 40);
            pbPromesas.Size = new Size(400, 20);
            btnIniciar.Text = "Iniciar";
            btnIniciar.Location = new Point(240, 80);
            btnIniciar.Click += new EventHandler(btnIniciar_Click);
            btnCerrar.Text = "Cerrar";
            btnCerrar.Location = new Point(330, 80);
            btnCerrar.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblTitulo, pbPromesas, btnIniciar, btnCerrar });
            bgwPromesas.DoWork += new DoWorkEventHandler(bgwPromesas_DoWork);
            bgwPromesas.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwPromesas_RunWorkerCompleted);
        }

        private void btnIniciar_Click(object sender, EventArgs e)
        {
            if (bgwPromesas.IsBusy) return;
            btnIniciar.Enabled = btnCerrar.Enabled = false;
            error = null;
            lblTitulo.Text = "Verificando promesas";
            bgwPromesas.RunWorkerAsync();
        }

        private void bgwPromesas_DoWork(object sender, DoWorkEventArgs e)
        {
            // Seguimiento de promesas del programa (base principal), luego las promesas de la empresa.
            SqlConnection conexion = conexionSQL.doConexionSQL();
            try
            {
                funciones.ActualizaEstatusPromesas(conexion);
            }
            finally
            {
                conexionSQL.doCerrarConexionSQL(conexion);
            }
            datos.ActualizarPromesas(empresa, pbPromesas, lblTitulo);
        }

        private void bgwPromesas_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            error = e.Error;
            lblTitulo.Text = e.Error == null ? "Proceso terminado" : "Error: " + e.Error.Message;
            btnIniciar.Enabled = btnCerrar.Enabled = true;
        }
    }
}
