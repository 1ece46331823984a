/*
 * Shows up to nine recipient addresses, each with a checkbox, plus a template combo, then checks
 * the ticked addresses on a BackgroundWorker and reports the result in a message box. The
 * constructor fills the address boxes and pre-checks them. Load binds the template list. The
 * Enviar label starts the worker, and the completion handler closes the form. The process flag is
 * shared by these handlers: it blocks a second start and cancels closing while the worker runs.
 * After a run, the public fields status and IdPlantilla hold the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using ClsListas = sku_6._mdtl;

namespace EnvioEstadoCuenta
{
    public partial class FrmPopUpCorreosEnvFac : Form
    {
        /// <summary>
        /// Helper used by the constructor, Load and the worker; its IsValidEmail decides which
        /// addresses are kept and which count as found.
        /// </summary>
        ClsDatos datos = new ClsDatos();
        EnvioFacturas EF = new EnvioFacturas();
        /// <summary>
        /// empresa, idEmpresa and formato are stored by the constructor and passed unchanged to
        /// ReporteGeneral in Load.
        /// </summary>
        private string empresa = "";
        private int idEmpresa = 0;
        private string formato;
        /// <summary>
        /// True from the moment the worker starts until the completion handler runs. It stops
        /// EnviarEstadoDeCuenta from starting a second run and makes FrmEdoCtaSimple_FormClosing
        /// cancel.
        /// </summary>
        private bool process = false;
        /// <summary>
        /// Set only when at least one ticked recipient passed validation: IdPlantilla becomes the
        /// selected template value as text and status becomes true. Otherwise both keep their
        /// defaults.
        /// </summary>
        public string IdPlantilla;
       public bool status;

        public FrmPopUpCorreosEnvFac(string empresas, int idEmpresas, string formato, string correo1 = "", string correo2= "", string correo3= "", string correo4= "", string correo5= "", string correo6= "", string correo7= "", string correo8 = "", string correo9 = "")
        {
            // InitializeComponent must run first because the checks below write into the text
            // boxes and checkboxes it creates.
            InitializeComponent();

            //Correos de contacto:
            if (correo1.Trim() != "" && datos.IsValidEmail(correo1.Trim())) {  txtCorreo1.Text = correo1; } else { txtCorreo1.Text = ""; cbxCorreo1.Checked = false; }
            // Each address is kept only if its trimmed form is non-blank and passes IsValidEmail,
            // but the untrimmed value goes into the box. A rejected address is cleared and its
            // checkbox unchecked. Slots 1 to 3 keep the designer's checked state when valid, while
            // 4 to 6 stay unchecked even when valid, because the designer leaves them unchecked.
            if (correo2.Trim() != "" && datos.IsValidEmail(correo2.Trim())) {  txtCorreo2.Text = correo2; } else { txtCorreo2.Text = ""; cbxCorreo2.Checked = false; }
            if (correo3.Trim() != "" && datos.IsValidEmail(correo3.Trim())) {  txtCorreo3.Text = correo3; } else { txtCorreo3.Text = ""; cbxCorreo3.Checked = false; }
            if (correo4.Trim() != "" && datos.IsValidEmail(correo4.Trim())) {  txtCorreo4.Text = correo4; } else { txtCorreo4.Text = ""; cbxCorreo4.Checked = false; }
            if (correo5.Trim() != "" && datos.IsValidEmail(correo5.Trim())) {  txtCorreo5.Text = correo5; } else { txtCorreo5.Text = ""; cbxCorreo5.Checked = false; }
            if (correo6.Trim() != "" && datos.IsValidEmail(correo6.Trim())) {  txtCorreo6.Text = correo6; } else { txtCorreo6.Text = ""; cbxCorreo6.Checked = false; }
            // Slots 7 to 9 set the checkbox in both branches, so a valid address is always ticked.
            // Their text boxes, like those of 4 to 6, are disabled in the designer and cannot be
            // edited.
            if (correo7.Trim() != "" && datos.IsValidEmail(correo7.Trim())) {  txtCorreo7.Text = correo7; cbxCorreo7.Checked = true; } else { txtCorreo7.Text = ""; cbxCorreo7.Checked = false; }
            if (correo8.Trim() != "" && datos.IsValidEmail(correo8.Trim())) { txtCorreo8.Text = correo8; cbxCorreo8.Checked = true; } else { txtCorreo8.Text = ""; cbxCorreo8.Checked = false; }
            if (correo9.Trim() != "" && datos.IsValidEmail(correo9.Trim())) { txtCorreo9.Text = correo9; cbxCorreo9.Checked = true; } else { txtCorreo9.Text = ""; cbxCorreo9.Checked = false; }
            //Empresa para el correo:
            this.formato = formato;
            this.empresa = empresas;
            this.idEmpresa = idEmpresas;
        }

        private void FrmEdoCtaSimple_Load(object sender, EventArgs e)
        {
            // Only the entry whose alias is wb_estado_cta_cobranza is used; every other entry
            // returned by ReporteGeneral is ignored.
            List<ClsListas> lista = new List<ClsListas>();
            lista = datos.ReporteGeneral(empresa, idEmpresa,formato, true);

            foreach (var item in lista)
            {
                switch (item.alias)
                {
                    case "wb_estado_cta_cobranza":
                        //Fijando la fuente de datos del combo de plantillas:
                        DataRow drfilaNueva;
                        // A placeholder row is inserted at index 0 of the returned DataTable, with
                        // -1 in the first column and the prompt text in the second, so the combo
                        // opens on it. The row is added to that table itself.
                        drfilaNueva = item.datos.NewRow();
                        drfilaNueva[0] = -1;
                        drfilaNueva[1] = "<Seleccionar uno>";
                        item.datos.Rows.InsertAt(drfilaNueva, 0);
                        cmbPlantilla.DataSource = item.datos;
                        // The combo displays the dato column and exposes the valor column through
                        // SelectedValue, which the worker reads later.
                        cmbPlantilla.DisplayMember = "dato";
                        cmbPlantilla.ValueMember = "valor";
                        cmbPlantilla.DataSource = item.datos;
                        break;
                }
            }
        }

        private void EnviarEstadoDeCuenta(object sender, EventArgs e)
        {
            // Clicks during a run are ignored. RunWorkerAsync would throw if the worker were still
            // busy.
            if (!process)
            {
                lblMensaje.Visible = true;
                pbEspera.Visible = true;
                process = true;
                bgwEnvio.RunWorkerAsync();
            }
            
        }

        private void bgwEnvio_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> lstDestinatarios = new List<string>();
            StringBuilder sb = new StringBuilder();
            // Becomes true as soon as any ticked slot holds a valid address, and only then are the
            // template value and status set.
            bool flagEnvio = false;
            // DoWork runs off the UI thread, so all reads of checkboxes, text boxes and labels are
            // done inside one Invoke block, which the worker waits on.
            this.Invoke((MethodInvoker)(() => {

              #region Enviado Correos A Clientes

            #region Envio de Factura
            // Slots are checked in the order 7, 8, 9, 1, 2, 3, 4, 5, 6. For each ticked slot, a
            // valid address adds a line ending in Listo!, and an invalid or empty one adds a
            // not-found line; unticked slots add nothing. Example: slot 7 valid and slot 8 ticked
            // but empty gives a Listo! line for Correo Factura and a not-found line for Correo
            // Nota de Crédito.
            if (cbxCorreo7.Checked)
            {
                if (datos.IsValidEmail(txtCorreo7.Text))
                {
                    lstDestinatarios.Add(txtCorreo7.Text);
                    sb.AppendLine("" + LblCorreo1.Text + " -> " + txtCorreo7.Text + ": Listo!");
                    flagEnvio = true;
                }
                else
                {
                    sb.AppendLine("No se ha encontrado el " + LblCorreo1.Text + " -> " + txtCorreo7.Text + ".");
                }
            }
            #endregion

            #region Envio de Nota de Credito
            if (cbxCorreo8.Checked)
            {
                if (datos.IsValidEmail(txtCorreo8.Text))
                {
                    lstDestinatarios.Add(txtCorreo8.Text);
                    sb.AppendLine("" + LblCorreo2.Text + " -> " + txtCorreo8.Text + ": Listo!");
                    flagEnvio = true;
                }
                else
                {
                    sb.AppendLine("No se ha encontrado el " + LblCorreo2.Text + " -> " + txtCorreo8.Text + ".");
                }
            }
            #endregion

            #region Envio de Carta Porce
            if (cbxCorreo9.Checked)
            {
                if (datos.IsValidEmail(txtCorreo9.Text))
                {
                    lstDestinatarios.Add(txtCorreo9.Text);
                    sb.AppendLine("" + LblCorreo3.Text + " -> " + txtCorreo9.Text + ": Listo!");
                    flagEnvio = true;
                }
                else
                {
                    sb.AppendLine("No se ha encontrado el " + LblCorreo3.Text + " -> " + txtCorreo9.Text + ".");
                }
            }
            #endregion

            #region Envio de Estado de Cuenta
            //Validando el envio del e-mail 1:
            if (cbxCorreo1.Checked)
            {
                if (datos.IsValidEmail(txtCorreo1.Text))
                {
                    lstDestinatarios.Add(txtCorreo1.Text);
                    sb.AppendLine("" + LblCorreoExtra1.Text + " -> " + txtCorreo1.Text + ": Listo!");
                    flagEnvio = true;
                }
                else
                {
                    sb.AppendLine("No se ha encontrado el " + LblCorreoExtra1.Text + " -> " + txtCorreo1.Text + ".");
                }
            }

            //Validando el envio del e-mail 2:
            if (cbxCorreo2.Checked)
            {
                if (datos.IsValidEmail(txtCorreo2.Text))
                {
                    lstDestinatarios.Add(txtCorreo2.Text);
                    sb.AppendLine("" + LblCorreoExtra2.Text + " -> " + txtCorreo2.Text + ": Listo!");
                    flagEnvio = true;
                }
                else
                {
                    sb.AppendLine("No se ha encontrado el " + LblCorreoExtra2.Text + " -> " + txtCorreo2.Text + ".");
                }
            }

            //Validando el envio del e-mail 3:
            if (cbxCorreo3.Checked)
            {
                if (datos.IsValidEmail(txtCorreo3.Text))
                {
                    lstDestinatarios.Add(txtCorreo3.Text);
                    sb.AppendLine("" + LblCorreoExtra3.Text + " -> " + txtCorreo3.Text + ": Listo!");
                    flagEnvio = true;
                }
                else
                {
                    sb.AppendLine("No se ha encontrado el " + LblCorreoExtra3.Text + " -> " + txtCorreo3.Text + ".");
                }
            }

            #endregion
            #endregion

            #region Enviado Correos A Agente
            //Validando el envio del e-mail del agente 1:
            if (cbxCorreo4.Checked)
            {
                if (datos.IsValidEmail(txtCorreo4.Text))
                {
                    lstDestinatarios.Add(txtCorreo4.Text);
                    sb.AppendLine("" + LblCorreoAgente1.Text + " -> " + txtCorreo4.Text + ": Listo!");
                    flagEnvio = true;
                }
                else
                {
                    sb.AppendLine("No se ha encontrado el " + LblCorreoAgente1.Text + " -> " + txtCorreo4.Text + ".");
                }
            }

            //Validando el envio del e-mail del agente 2:
            if (cbxCorreo5.Checked)
            {
                if (datos.IsValidEmail(txtCorreo5.Text))
                {
                    lstDestinatarios.Add(txtCorreo5.Text);
                    sb.AppendLine("" + LblCorreoAgente2.Text + " -> " + txtCorreo5.Text + ": Listo!");
                    flagEnvio = true;
                }
                else
                {
                    sb.AppendLine("No se ha encontrado el " + LblCorreoAgente2.Text + " -> " + txtCorreo5.Text + ".");
                }
            }

            //Validando el envio del e-mail del agente 3:
            if (cbxCorreo6.Checked)
            {
                if (datos.IsValidEmail(txtCorreo6.Text))
                {
                    lstDestinatarios.Add(txtCorreo6.Text);
                    sb.AppendLine("" + LblCorreoAgente3.Text + " -> " + txtCorreo6.Text + ": Listo!");
                    flagEnvio = true;
                }
                else
                {
                    sb.AppendLine("No se ha encontrado el " + LblCorreoAgente3.Text + " -> " + txtCorreo6.Text + ".");
                }
            }
            #endregion
            }));
            // The blank line separates the per-address lines from the closing text.
            sb.AppendLine("");

            if (!flagEnvio)
            {
                sb.AppendLine("No se ingresó ningún correo electrónico para el envío.");
            }
            else
            {

                // The selection is read on the UI thread. -1 is only the starting value, and
                // Convert.ToInt32 turns a null SelectedValue into 0.
                int plantilla = -1;
                cmbPlantilla.Invoke((MethodInvoker)(() => plantilla = Convert.ToInt32(cmbPlantilla.SelectedValue)));
                status = true;
                IdPlantilla = plantilla.ToString();
                
            }
            //Mostrando el mensaje respectivo:
            MessageBox.Show(null, sb.ToString(), "Envio de Estado de Cuenta", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void bgwEnvio_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The wait label and marquee bar are hidden again before the form closes.
            lblMensaje.Invoke((MethodInvoker)(() => lblMensaje.Visible = false));
            pbEspera.Invoke((MethodInvoker)(() => pbEspera.Visible = false));
            // process must be cleared before Close; otherwise FrmEdoCtaSimple_FormClosing would
            // cancel this close and the form would stay open.
            process = false;
            this.Close();
        }

        private void FrmEdoCtaSimple_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels every close request, including the title-bar button, while a run is in
            // progress.
            if (process)
            {
                e.Cancel = true;
            }
        }
    }
}
