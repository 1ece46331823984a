/*
 * Shows or hides columns of the FrmAgendar document grid and lets the user search clients and open
 * their contacts. Each of five checkboxes toggles one column of cdgvDocumentosAg and saves that
 * choice to user settings. Typing in txtBuscar filters dtClientes through its default view, and
 * Enter or a double-click on dgvClientes passes the selected row's values to FrmContactosCliente.
 * Searching and opening the dialog are skipped while IsRunning is true.
 */
using System;
using System.Windows.Forms;
using EnvioEstadoCuenta.Properties;
namespace EnvioEstadoCuenta
{
    public partial class FrmAgendar : Form
    {
        
        private void chkAgCPendiente_CheckedChanged(object sender, EventArgs e)
        {
            // The column is found by a name looked up from CadenasOcultas.Textos. The setting is
            // saved at once, so the choice carries into the next run. The other four checkbox
            // handlers follow the same pattern.
            cdgvDocumentosAg.Columns[CadenasOcultas.Textos.Obtener(21044)].Visible = chkAgCPendiente.Checked;
            Settings.Default.Pendiente = chkAgCPendiente.Checked;
            Settings.Default.Save();
        }
        private void chkAgCPromesa_CheckedChanged(object sender, EventArgs e)
        {
            cdgvDocumentosAg.Columns[CadenasOcultas.Textos.Obtener(20984)].Visible = chkAgCPromesa.Checked;
            Settings.Default.Promesa = chkAgCPromesa.Checked;
            Settings.Default.Save();
        }

        private void chkAgCFecha_CheckedChanged(object sender, EventArgs e)
        {
            cdgvDocumentosAg.Columns[CadenasOcultas.Textos.Obtener(21086)].Visible = chkAgCFecha.Checked;
            Settings.Default.Fecha = chkAgCFecha.Checked;
            Settings.Default.Save();
        }

        private void chkAgCMoneda_CheckedChanged(object sender, EventArgs e)
        {
            cdgvDocumentosAg.Columns[CadenasOcultas.Textos.Obtener(21004)].Visible = chkAgCMoneda.Checked;
            Settings.Default.Moneda = chkAgCMoneda.Checked;
            Settings.Default.Save();
        }

        private void chkAgCUnidades_CheckedChanged(object sender, EventArgs e)
        {
            cdgvDocumentosAg.Columns[CadenasOcultas.Textos.Obtener(21022)].Visible = chkAgCUnidades.Checked;
            Settings.Default.Unidades = chkAgCUnidades.Checked;
            Settings.Default.Save();
        }
        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts only on Enter with non-blank text while IsRunning is false. If the client grid
            // has no rows, a message is shown instead of the dialog.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtBuscar.Text.Trim().Length > 0)
                {
                    if (!IsRunning)
                    {
                        if (dgvClientes != null && dgvClientes.Rows.Count > 0)
                        {
                            // Cell 0 of the selected row supplies the client id.
                            AsignarCliente(dgvClientes.SelectedRows[0].Cells[0].Value.ToString());
                        }
                        else
                        {
                            MessageBox.Show(CadenasOcultas.Textos.Obtener(24084), CadenasOcultas.Textos.Obtener(24212), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        private void txtBuscar_MouseHover(object sender, EventArgs e)
        {
            lblMensaje.Visible = true;
        }

        private void txtBuscar_MouseLeave(object sender, EventArgs e)
        {
            lblMensaje.Visible = false;
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            // Each text change re-applies the filter unless IsRunning is set.
            if (!IsRunning)
            {
                BuscarClientes();
            }
        }
        private void BuscarClientes()
        {
            // Any exception raised while building or applying the filter is caught and discarded,
            // so typing never brings up an error.
            try
            {
                string filtro = "";
                // With fewer than four non-blank characters the filter stays empty, which shows
                // every row. For example, "ab" clears the filter while "abcd" builds one. The
                // untrimmed text is inserted four times between looked-up fragments, so leading or
                // trailing spaces reach the filter.
                if (txtBuscar.Text.Trim().Length >= 4)
                {
                    filtro = CadenasOcultas.Textos.Obtener(24248) + txtBuscar.Text + CadenasOcultas.Textos.Obtener(24298) + txtBuscar.Text + CadenasOcultas.Textos.Obtener(24354) + txtBuscar.Text + CadenasOcultas.Textos.Obtener(24398) + txtBuscar.Text + CadenasOcultas.Textos.Obtener(22234);
                }
                dtClientes.DefaultView.RowFilter = filtro;
                
            }
            catch (Exception)
            {
                    
            }
        }

        private void dgvClientes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!IsRunning)
            {
                if (dgvClientes != null && dgvClientes.Rows.Count > 0)
                {
                    AsignarCliente(dgvClientes.SelectedRows[0].Cells[0].Value.ToString());
                }
                else
                {
                    MessageBox.Show(CadenasOcultas.Textos.Obtener(24084), CadenasOcultas.Textos.Obtener(24212), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void AsignarCliente(string IdCliente)
        {
            // Cells 7 to 13 of the currently selected row are passed as strings, along with
            // PermisoModificarContacto, empresa and the id. ShowDialog blocks this form until the
            // contacts dialog closes.
            FrmContactosCliente f = new FrmContactosCliente(PermisoModificarContacto, dgvClientes.SelectedRows[0].Cells[7].Value.ToString(), dgvClientes.SelectedRows[0].Cells[8].Value.ToString(), dgvClientes.SelectedRows[0].Cells[9].Value.ToString(), dgvClientes.SelectedRows[0].Cells[10].Value.ToString(), dgvClientes.SelectedRows[0].Cells[11].Value.ToString(), dgvClientes.SelectedRows[0].Cells[12].Value.ToString(), dgvClientes.SelectedRows[0].Cells[13].Value.ToString(), empresa,IdCliente);
            f.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // from a finalizer, before the base form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
