/*
 * Shows or hides the form's progress panel, and sets the event log path once for the whole type.
 */
using System.Net.Mail;
using System.Windows.Forms;
using sku_5;
using System.IO;
using sku_6;

namespace EnvioEstadoCuenta
{
    public partial class frmFechaEntrega : Form
    {
        /// <summary>
        /// Runs once before the type is first used, so pathEvent names logEvents.txt beside the
        /// executable.
        /// </summary>
        static frmFechaEntrega()
        {
            pathEvent = Path.GetDirectoryName(Application.ExecutablePath) + @"\logEvents.txt";
        }

        private void activarProgress()
        {
            pnlProgresBar.Visible = true;
        }

        private void InitiateProgress()
        {
            pnlProgresBar.Visible = true;
        }

        private void ProgressForm_Disable()
        {
            pnlProgresBar.Visible = false;
        }

        private void RecibirInfo_Load()
        {
            this.pnlProgresBar.Visible = true;
        }

        /// <summary>
        /// Hides the panel shown by the three showing methods.
        /// </summary>
        private void RecibirInfo_Unload()
        {
            pnlProgresBar.Visible = false;
        }
    }
}
