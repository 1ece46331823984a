using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using sku_6;

namespace EnvioEstadoCuenta
{
    public partial class FrmAgendar : Form
    {
        /// <summary>
        /// Oculta el panel de las barras de progreso.
        /// </summary>
        private void hbprogreso()
        {
            pnlProgresBar.Visible = false;
        }

        /// <summary>
        /// Oculta el panel de las barras de progreso.
        /// </summary>
        private void ocultar()
        {
           pnlProgresBar.Visible = false;
        }

        /// <summary>
        ///  Muestra el panel de las barras de progreso.
        /// </summary>
        private void mostrar()
        {
           pnlProgresBar.Visible = true;
        }

        /// <summary>
        /// Habilita el tab de agenda.
        /// </summary>
        private void ochtl()
        {
            tabAgenda.Enabled = true;
        }

        /// <summary>
        /// Oculta el panel de las barras de progreso.
        /// </summary>
        private void rao()
        {
            pnlProgresBar.Visible = false;
        }

        /// <summary>
        /// Habilita el radiobutton de clientes agendados.
        /// </summary>
        private void habilitargb()
        {
            rbAgendados.Enabled = true;
        }

        /// <summary>
        /// Habilita el radiobutton de clientes no agendados.
        /// </summary>
        private void habilitargb2()
        {
            rbNoAgendados.Enabled = true;
        }

        /// <summary>
        /// Habilita el tab de agenda.
        /// </summary>
        private void habilitarTabAgenda()
        {
            tabAgenda.Enabled = true;
        }

        /// <summary>
        /// Oculta el panel de las barras de progreso.
        /// </summary>
        private void ocultarBarraProgreso()
        {
            pnlProgresBar.Visible = false;
        }

        /// <summary>
        /// Habilita el radiobutton de clientes agendados.
        /// </summary>
        private void habilitarAgendados()
        {
            rbAgendados.Enabled = true;
        }

        /// <summary>
        /// Habilita el radiobutton de clientes no agendados.
        /// </summary>
        private void habilitarNoAgendados()
        {
            rbNoAgendados.Enabled = true;
        }

        /// <summary>
        /// Muestra u oculta los radiobuttons segun el tab seleccionado y
        /// carga los datos del cliente al abrir el tab de clientes.
        /// </summary>
        private async void TabAgenda_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab indices are positional: 0 restores the radio buttons, 1 hides both, 2 loads
            // customer data. Reordering the tabs in the designer changes which branch runs.
            if (tabAgenda.SelectedIndex == 0)
            {                    
                // Each radio button reappears only if its flag is set, so returning to tab 0 never
                // shows an option that was not offered before.
                if (agendados)
                {
                    rbAgendados.Visible = true;
                }

                if (noAgendados)
                {
                    rbNoAgendados.Visible = true;
                }
            }
            else if (tabAgenda.SelectedIndex == 1)
            {
                rbAgendados.Visible = false;
                rbNoAgendados.Visible = false;
            }
            else if (tabAgenda.SelectedIndex == 2)
            {
                // IsRunning is shared with TotalImporte. While a load is pending, reselecting tab
                // 2 returns without querying again, and a total requested meanwhile returns 0.
                if (IsRunning)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                // Set before the await so that a tab change raised during the query sees the flag
                // and does not start a second query.
                IsRunning = true;

                try
                {
                    dtClientes = await datos.ConsultaDCliente(empresa, IdCliente);
                }
                catch
                {
                    Cursor.Current = Cursors.Default;
                    throw;
                }
                finally
                {
                    // Cleared right after the query, before binding, also when ConsultaDCliente
                    // throws.
                    IsRunning = false;
                }

                // On a null or empty result the grid keeps its previous data source, so the
                // previous customer's rows stay visible.
                if (dtClientes != null && dtClientes.Rows.Count > 0)
                {
                    dgvClientes.DataSource = dtClientes;
                }

                // Set after the await on the UI thread, so the wait cursor lasts through the query
                // and the binding.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Obtiene la moneda seleccionada y la fecha desde el hilo de la interfaz.
        /// </summary>
        private void ValidarMoneda()
        {
            string moneda = string.Empty;
            string fecha = string.Empty;

            // Invoke reads the control text on the UI thread and blocks until it finishes, so
            // calling this from a worker thread is allowed.
            Invoke(new MethodInvoker(() => moneda = cmbMonedas.Text));
            Invoke(new MethodInvoker(() => fecha = lblFecha.Text));
        }

        private void MostrarConfiguraciones()
        {
            int idagente = 0;
            string agente = string.Empty;

            Invoke(new MethodInvoker(() =>
            {
                // Throws if nothing is selected, because SelectedValue is then null, or if the
                // value is not an integer string.
                idagente = Convert.ToInt32(tscbAgentes.ComboBox.SelectedValue.ToString());

                agente = tscbAgentes.ComboBox.SelectedText;
            }));
        }

        /// <summary>
        /// Suma los saldos vencidos y actuales de los clientes del grid y los muestra.
        /// </summary>
        /// <returns>El total del saldo vencido.</returns>
        private double TotalImporte()
        {

            // Returns 0 instead of a sum while a load holds IsRunning, so callers cannot tell a
            // zero balance from a skipped total.
            if (IsRunning)
            {
                return 0;
            }

            IsRunning = true;

            try
            {
                var total = from DataGridViewRow t in dgvClientes.Rows
                            select Convert.ToDouble(t.Cells["SaldoVencido"].Value);
                double totalImporte = total.Sum();

                // Example: 1234.5 is shown as "$ 1,234.50", with the group and decimal separators of
                // the current culture.
                lblImporteVencido.Text = string.Format("{0}", "$" + " " + string.Format("{0:#,0.00}", totalImporte));

                var total2 = from DataGridViewRow t in dgvClientes.Rows
                             select Convert.ToDouble(t.Cells["SaldoActual"].Value);
                double totatoImporte2 = total2.Sum();

                lblImporteActual.Text = string.Format("{0}", "$" + " " + string.Format("{0:#,0.00}", totatoImporte2));

                return totalImporte;
            }
            finally
            {
                // Cleared also when either sum throws.
                IsRunning = false;
            }
        }

        /// <summary>
        /// Confirma la edicion de la celda y recarga los envios agendados de la empresa.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void DgvClientes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Commits the edit right away so that a checkbox change reaches the bound data
                // before the reload, not only when the cell loses focus.
                dgvClientes.CommitEdit(DataGridViewDataErrorContexts.Commit);

                bool misagendados = chkMisAgendados.Checked;
                bool incluirRemisiones = chkbIncluirR.Checked;

                // Obtener el clientes del datagridview cdgvAgendados
                sku_6._mdtl info = await datos.ObtenerEnvios_c(empresa);
                cdgvAgendados.DataSource = info.datos;
                DataTable dt = cdgvAgendados.DataSource as DataTable;
                cdgvAgendados.DataSource = dt;
            }
            catch (Exception ex)
            {
                // Only the message is rethrown. The original exception type and stack trace are
                // lost.
                throw new Exception(ex.Message);
            }
        }
    }
}
