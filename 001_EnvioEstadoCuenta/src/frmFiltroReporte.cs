/*
 * Modal dialog that collects a date range. Aceptar rejects an end date earlier than the start with
 * a warning and stays open; otherwise it stores both picker dates, with the time of day stripped,
 * in the public fields and closes with OK. Cancelar and Escape close with Cancel and leave the
 * fields untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Rango de fechas del reporte de promesas; se lee en fechaActual y fechaFinal tras OK.
    /// </summary>
    public class frmFiltroReporte : Form
    {
        /// <summary>
        /// Until Aceptar succeeds, these fields hold the construction time including the time of
        /// day; after OK they hold midnight dates.
        /// </summary>
        public DateTime fechaActual = DateTime.Now, fechaFinal = DateTime.Now;
        private DateTimePicker dtpDesde = new DateTimePicker(), dtpHasta = new DateTimePicker();
        private Button btnAceptar = new Button(), btnCancelar = new Button();

        public frmFiltroReporte()
        {
            Text = "Reporte de Promesas";
            ClientSize = new Size(300, 120);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label { Text = "Desde:", Location = new Point(10, 14), Size = new Size(60, 20) });
            Controls.Add(new Label { Text = "Hasta:", Location = new Point(10, 44), Size = new Size(60, 20) });
            dtpDesde.Location = new Point(80, 10);
            dtpHasta.Location = new Point(80, 40);
            dtpDesde.Format = dtpHasta.Format = DateTimePickerFormat.Short;
            btnAceptar.Text = "Aceptar";
            btnAceptar.Location = new Point(80, 80);
            btnCancelar.Text = "Cancelar";
            btnCancelar.Location = new Point(170, 80);
            btnCancelar.DialogResult = DialogResult.Cancel;
            btnAceptar.Click += new EventHandler(btnAceptar_Click);
            Controls.AddRange(new Control[] { dtpDesde, dtpHasta, btnAceptar, btnCancelar });
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Only calendar days are compared, so choosing the same day in both pickers passes,
            // whatever the times.
            if (dtpHasta.Value.Date < dtpDesde.Value.Date)
            {
                MessageBox.Show(this, "La fecha final no puede ser menor a la inicial.", "Reporte de Promesas", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fechaActual = dtpDesde.Value.Date;
            fechaFinal = dtpHasta.Value.Date;
            // Setting DialogResult closes the modal dialog. btnAceptar has no DialogResult of its
            // own, so the early return above keeps the dialog open.
            DialogResult = DialogResult.OK;
        }
    }
}
