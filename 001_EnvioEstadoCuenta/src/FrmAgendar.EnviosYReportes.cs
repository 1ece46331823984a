/*
 * Event handlers for the scheduling form, covering the scheduled-clients grid (cdgvAgendados) and
 * the scheduled-documents grid (cdgvDocumentosAg). Most handlers read the selected grid rows, then
 * open modal dialogs for account statements, contacts or invoice e-mail, or start BackgroundWorker
 * jobs that query data and build Excel reports. The worker DoWork methods read controls through
 * Invoke, and their RunWorkerCompleted handlers hide the progress panel and re-enable controls.
 * The shared `process` flag is set when invoice sending starts; it makes AbrirEnviarEstado and the
 * client search refuse to run until a completion handler or EnvioDocumentos clears it. bgwReporte
 * passes the `pathsExcel` list from its DoWork to its completion handler, and every rebind of the
 * documents grid recolors its rows through ColorearFilasGrid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using System.IO;
using System.Xml.Linq;
using sku_6;

namespace EnvioEstadoCuenta
{
    public partial class FrmAgendar : Form
    {
        #region Eventos Form
        /// <summary>
        /// Opens the simple account-statement dialog for the selected client, but only when the
        /// user has the envioEdoCta permission. It also needs rows in the grid and no operation
        /// marked as running in `process`; otherwise it shows a warning.
        /// </summary>
        private void AbrirEnviarEstado(object sender, EventArgs e)
        {
            if (!envioEdoCta)
            {
                MessageBox.Show(null, "El usuario no cuenta con el permiso para enviar estado de cuenta", "Envío Masivo Estado de Cuenta",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // When `process` is true, this falls through to the "select a client" message even
                // if rows are selected.
                if (cdgvAgendados.Rows.Count > 0 && process == false)
                {
                    // These defaults go to the dialog unchanged when the grid has rows but none is
                    // selected, for example docNoTim stays -1 and idD stays 0.
                    string codAlt = "";
                    string codClie = "", codClieAux = "", ccodigoC = "", razon = "", IdCliente = "";
                    int docNoTim = -1;
                    string serie = "", nroDoc = "", fa = "";
                    int idD = 0, idA = 0;
                    // Each iteration overwrites the same variables, so with several rows selected
                    // only the last one is used. A DBNull cell gives an empty string through
                    // ToString, while Convert.ToInt32 on DBNull throws.
                    foreach (DataGridViewRow row in cdgvAgendados.SelectedRows)
                    {
                        // Writes every cell value of the row to the console output.
                        for (int i = 0; i < row.Cells.Count; i++)
                        {
                            Console.WriteLine(row.Cells[i].Value);
                        }
                        codClie = row.Cells["Cliente alias"].Value.ToString();
                        codClieAux = row.Cells["Cliente alias auxiliar"].Value.ToString();
                        ccodigoC = row.Cells["Código"].Value.ToString();
                        razon = row.Cells["Razón Social"].Value.ToString();
                        codAlt = row.Cells["CodAlt"].Value.ToString();
                        IdCliente = row.Cells["IdCliente"].Value.ToString();
                        docNoTim = Convert.ToInt32(row.Cells["DocNoTimbrado"].Value);
                        serie = row.Cells["Serie"].Value.ToString();
                        nroDoc = row.Cells["NroDocumento"].Value.ToString();
                        fa = row.Cells["FechaActual"].Value.ToString();
                        idD = Convert.ToInt32(row.Cells["idDocumento"].Value);
                        idA = Convert.ToInt32(row.Cells["idAlias"].Value);
                    }
                    // Both the form fields this.codAlt and this.docNoTim and the row's local
                    // codAlt and docNoTim are passed, in separate argument positions. The date
                    // passed here comes from the FechaActual column.
                    FrmEdoCtaSimple edoCta = new FrmEdoCtaSimple(docNoTim, serie, nroDoc, fa, idD, idA, formatoFecha, rutaEmp, idUsuario, this.codAlt, campoExtra, this.docNoTim, false, codClie, codClieAux, ccodigoC, razon, codAlt, IdCliente, empresa, idEmpresas);
                    edoCta.ShowDialog();
                    // A form shown with ShowDialog is only hidden when closed, so it is disposed
                    // explicitly here.
                    edoCta.Dispose();
                }
                else
                {
                    MessageBox.Show(null, "Seleccione un cliente de la lista", "Envío Masivo Estado de Cuenta",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        /// <summary>
        /// Keeps the progress panel near the middle of the tab control. For example, a 1000x600 tab
        /// gives x = 500 - 225 = 275 and y = 300 - 45 = 255.
        /// </summary>
        private void FrmAgendar_Resize(object sender, EventArgs e)
        {
            int posProgresX = tabAgenda.Size.Width / 2 - 225;
            int posProgresY = tabAgenda.Size.Height / 2 - 45;
            pnlProgresBar.Location = new Point(posProgresX, posProgresY);
        }
        #endregion
        #region gerenarEdoCta
        /// <summary>
        /// Runs on the worker thread. It takes the last selected client row and asks
        /// frmEnvioEdoCliente to generate the statement, using the concept, template and report
        /// currently chosen on this form. Unlike AbrirEnviarEstado, it passes the FechaVencimiento
        /// column as the date.
        /// </summary>
        private void bgwGenerarEdo_DoWork(object sender, DoWorkEventArgs e)
        {
            string codClie = "", codClieAux = "", cod = "", fv = "";
            int docNoTim = -1;
            string serie = "", nroDoc = "";
            int idD = 0, idA = 0;
            foreach (DataGridViewRow row in cdgvAgendados.SelectedRows)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    Console.WriteLine(row.Cells[i].Value);
                }

                codClie = row.Cells["Cliente alias"].Value.ToString();
                codClieAux = row.Cells["Cliente alias auxiliar"].Value.ToString();
                cod = row.Cells["Código"].Value.ToString();
                docNoTim = Convert.ToInt32(row.Cells["DocNoTimbrado"].Value);
                serie = row.Cells["Serie"].Value.ToString();
                nroDoc = row.Cells["NroDocumento"].Value.ToString();
                fv = row.Cells["FechaVencimiento"].Value.ToString();
                idD = Convert.ToInt32(row.Cells["idDocumento"].Value);
                idA = Convert.ToInt32(row.Cells["idAlias"].Value);
            }
            // The envio instance is built with fixed arguments ("EDOCTA", false flags and 1) plus
            // this form's company and user data.
            frmEnvioEdoCliente envio = new frmEnvioEdoCliente(this.formatoFecha, this.empresa, this.rutaEmp, this.idEmpresas, false, "EDOCTA", idUsuario, codAlt, campoExtra, this.docNoTim, false, 1);
            envio.GeneracionSimpleEdoCuenta(docNoTim, serie, nroDoc, fv, idD, idA, conceptoSeleccionado, plantillaSeleccionada, reporteSeleccionado);
        }

        /// <summary>
        /// Ends a statement generation: hides the progress panel and clears `process` so new
        /// searches and statement dialogs are allowed again.
        /// </summary>
        private void bgwGenerarEdo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pnlProgresBar.Invoke((MethodInvoker)(() => pnlProgresBar.Visible = (false)));
            process = false;
        }
        #endregion
        #region enviarFactura
        private void lblEnviarFactura_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void tsmiSalirEf_Click(object sender, EventArgs e)
        {
            // Closes the invoice context menu without doing anything else.
            cmsEnvioFacturas.Close();
        }

        /// <summary>
        /// Marks an invoice send as in progress. While `process` stays true, AbrirEnviarEstado and
        /// bgwBuscar_DoWork do nothing; it is cleared by EnvioDocumentos after a confirmed send or
        /// by a worker completion handler.
        /// </summary>
        private void tsmiEnviarF_Click(object sender, EventArgs e)
        {
            pnlProgresBar.Visible = true;
            process = true;
            lblMensajeProgress.Text = "Enviando Documentos";
        }

        /// <summary>
        /// Collects the e-mail addresses of the first selected document row, lets the user choose
        /// recipients and a template in a popup, and then sends documents through FrmEnvioFactura.
        /// </summary>
        private void EnvioDocumentos()
        {
            //agregar informacion correo
            foreach (DataGridViewRow row in cdgvDocumentosAg.SelectedRows)
            {
                // Writes every cell value of the row to the console output.
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    Console.WriteLine(row.Cells[i].Value);
                }
                // The nine addresses come from three groups of columns (extra, agent and client
                // addresses). They are passed to the popup in that order.
                string extra1 = row.Cells["ccorreoext1"].Value.ToString();
                string extra2 = row.Cells["ccorreoext2"].Value.ToString();
                string extra3 = row.Cells["ccorreoext3"].Value.ToString();
                string agente1 = row.Cells["cemailag1"].Value.ToString();
                string agente2 = row.Cells["cemailag2"].Value.ToString();
                string agente3 = row.Cells["cemailag3"].Value.ToString();
                string email1 = row.Cells["cemail1"].Value.ToString();
                string email2 = row.Cells["cemail2"].Value.ToString();
                string email3 = row.Cells["cemail3"].Value.ToString();
                


                FrmPopUpCorreosEnvFac popUpCorreos = new FrmPopUpCorreosEnvFac(empresa, idEmpresas, formatoFecha, extra1, extra2, extra3, agente1, agente2, agente3, email1, email2, email3);
                popUpCorreos.ShowDialog();

                // Nothing is sent unless the popup reports a confirmed status. In that case the
                // progress panel and `process` are left as they were.
                if (popUpCorreos.status)
                {
                    string idPlantilla = popUpCorreos.IdPlantilla;
                    // Each of the nine checkboxes pairs with the text box of the same number and
                    // marks whether that address is used.
                    bool Chek1 = popUpCorreos.cbxCorreo1.Checked;
                    bool Chek2 = popUpCorreos.cbxCorreo2.Checked;
                    bool Chek3 = popUpCorreos.cbxCorreo3.Checked;
                    bool Chek4 = popUpCorreos.cbxCorreo4.Checked;
                    bool Chek5 = popUpCorreos.cbxCorreo5.Checked;
                    bool Chek6 = popUpCorreos.cbxCorreo6.Checked;
                    bool Chek7 = popUpCorreos.cbxCorreo7.Checked;
                    bool Chek8 = popUpCorreos.cbxCorreo8.Checked;
                    bool Chek9 = popUpCorreos.cbxCorreo9.Checked;
                    string txtC1 = popUpCorreos.txtCorreo1.Text.Trim();
                    string txtC2 = popUpCorreos.txtCorreo2.Text.Trim();
                    string txtC3 = popUpCorreos.txtCorreo3.Text.Trim();
                    string txtC4 = popUpCorreos.txtCorreo4.Text.Trim();
                    string txtC5 = popUpCorreos.txtCorreo5.Text.Trim();
                    string txtC6 = popUpCorreos.txtCorreo6.Text.Trim();
                    string txtC7 = popUpCorreos.txtCorreo7.Text.Trim();
                    string txtC8 = popUpCorreos.txtCorreo8.Text.Trim();
                    string txtC9 = popUpCorreos.txtCorreo9.Text.Trim();

                    FrmEnvioFactura envioF = new FrmEnvioFactura(empresa, idEmpresas, idUsuario, formatoFecha, minImp, minImpExt, rutaEmp, correoG, servidorG, puertoG, passwordG, sslG);
                    // The whole documents grid is passed, not just the selected row. The argument
                    // order is the first six flags, the template id, the nine addresses and then
                    // flags seven to nine, and it must follow EnviarDocumentosExTerno's parameter
                    // order.
                    envioF.EnviarDocumentosExTerno(cdgvDocumentosAg, idCliente, ccodigoC, razon, Chek1, Chek2, Chek3, Chek4, Chek5, Chek6, idPlantilla, txtC1, txtC2, txtC3, txtC4, txtC5, txtC6, txtC7, txtC8, txtC9, Chek7, Chek8, Chek9);
                    pnlProgresBar.Invoke((MethodInvoker)(() => pnlProgresBar.Visible = (false)));
                    process = false;
                    popUpCorreos.Dispose();
                }
                // Leaves after the first selected row, so at most one popup and one send happen
                // per call.
                break;
            }
        }
        #endregion
        #region envioFactura
        /// <summary>
        /// Writes the promise date and comment into the documents grid cells without saving them
        /// anywhere.
        /// </summary>
        private void AplicarSinGuardar(object sender, EventArgs e)
        {
            if (cdgvDocumentosAg != null)
            {
                if (cdgvDocumentosAg.Rows.Count > 0)
                {
                    DataTable Documentos = (DataTable)cdgvDocumentosAg.DataSource;
                    // Clearing the filter on the bound table's DefaultView also shows every row in
                    // the grid. This keeps the position of each row in dt the same as its index in
                    // the grid rows, which rowNum depends on.
                    Documentos.DefaultView.RowFilter = "";
                    DataTable dt = Documentos.DefaultView.ToTable();

                    string Comentario = rtbComentario.Text.Trim();
                    int rowNum = 0;
                    foreach (DataRow datRow in dt.Rows)
                    {
                        // Only invoice rows (CTIPO "F") get the promise date and comment; other
                        // document types are left untouched.
                        if (datRow["CTIPO"].ToString() == "F")
                        {
                            // FechaPromesa is computed with this.formatoFecha, but the grid cell
                            // below gets the fixed dd/MM/yyyy form, for example day 5 of month 3
                            // becomes "05/03/...".
                            string FechaPromesa = dtpFecha.Value.ToString(this.formatoFecha);
                            // Column 11 is overwritten only when the "new date" checkbox is
                            // checked. The comment in column 12 is written either way.
                            if (ChkNuevaFecha.Checked)
                                cdgvDocumentosAg.Rows[rowNum].Cells[11].Value = dtpFecha.Value.ToString("dd/MM/yyyy");

                            cdgvDocumentosAg.Rows[rowNum].Cells[12].Value = Comentario;
                        }
                        // rowNum advances for every row, including the ones skipped as
                        // non-invoices, so it stays aligned with the grid index.
                        rowNum = rowNum + 1;
                    }
                }
            }
        }

        /// <summary>
        /// The editing TextBox is reused across cells, so the handler is removed first. Without
        /// that, handlers would pile up, or the digit filter would stay on columns other than 20.
        /// </summary>
        private void cdgvDocumentosAg_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //remove an existing event-handler
            e.Control.KeyPress -= new KeyPressEventHandler(cdgvDocumentosAg_KeyPress);
            if (cdgvDocumentosAg.CurrentCell.ColumnIndex == 20) //Desired Column
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    //now attach the event handler
                    tb.KeyPress += new KeyPressEventHandler(cdgvDocumentosAg_KeyPress);
                }
            }
        }

        /// <summary>
        /// Lets through only control keys such as Backspace and decimal digits. Any other character
        /// is discarded by marking the key handled.
        /// </summary>
        private void cdgvDocumentosAg_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Replaces the grid's default data-error handling with a single message for any value the
        /// cell cannot accept.
        /// </summary>
        private void cdgvDocumentosAg_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(null, "Presiono una secuencia de teclas no valida, intentelo de nuevo", "Aceesso a Datos", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        #endregion
        #region cdgvDocumentosAg
        /// <summary>
        /// Runs off the UI thread, so the currency combo and date label are read through Invoke.
        /// The list is cleared before CalendarioExcel fills it by ref, so the completion handler
        /// only sees paths from this run.
        /// </summary>
        private void bgwReporte_DoWork(object sender, DoWorkEventArgs e)
        {
            EnvioEstadoCuenta.Clases.ClsGeneraEdoCuenta generaExcel = new EnvioEstadoCuenta.Clases.ClsGeneraEdoCuenta();

            string monedaF = "";
            cmbMonedas.Invoke((MethodInvoker)(() => monedaF = cmbMonedas.SelectedValue.ToString()));
            string fechaF = "";
            lblFecha.Invoke((MethodInvoker)(() => fechaF = lblFecha.Text.ToString()));

            pathsExcel.Clear();
            generaExcel.CalendarioExcel(calAux, nomEmpresa, fechaF, monedaF, ref  pathsExcel);
        }

        /// <summary>
        /// Each path in pathsExcel has no extension; ".xls" is appended here. Only files that exist
        /// are opened with the associated application, and an empty list leads to the "no
        /// documents" message instead.
        /// </summary>
        private void bgwReporte_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pnlProgresBar.Visible = false;

            if (pathsExcel.Count > 0)
            {
                foreach (string path in pathsExcel)
                {
                    FileInfo excelFile = new FileInfo(path + ".xls");
                    if (excelFile.Exists)
                    {
                        System.Diagnostics.Process.Start(path + ".xls");
                    }
                }
            }
            else
                MessageBox.Show(null, "No se han encontrado documentos en el reporte", "Reporte Promesas Generado", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Ignores header clicks (RowIndex -1) and the first two columns, and only acts in
        /// "scheduled" mode. Column 0 supplies the client id and column 3 the name shown in the
        /// promises list.
        /// </summary>
        private void cdgvDocumentosAg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 1 && e.RowIndex >= 0)
            {
                if (rbAgendados.Checked)
                {
                    int idCliente = Convert.ToInt32(cdgvDocumentosAg.Rows[e.RowIndex].Cells[0].Value);

                    FrmListaPromesas listaPromesas = new FrmListaPromesas(empresa, idCliente);
                     listaPromesas.lbCliente.Text = string.Format("Promesas de Pago de: {0}", cdgvDocumentosAg.Rows[e.RowIndex].Cells[3].Value);

                    listaPromesas.ShowDialog();
                    listaPromesas.Dispose();
                }
            }

        }
        private void cdgvDocumentosAg_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }
        #endregion
        #region ReportePromesa
        /// <summary>
        /// Builds the general promises report. The filter dialog is created and shown through
        /// Invoke, so ShowDialog runs on the UI thread while this worker waits for the result.
        /// </summary>
        private void bgwReportePromesa_DoWork(object sender, DoWorkEventArgs e)
        {
            if (cdgvAgendados.Rows.Count > 0)
            {
                string agente = "";
                // This filter dialog is created and shown on the UI thread through Invoke.
                frmFiltroReporte filtro = null;
                this.Invoke((MethodInvoker)(() => filtro = new frmFiltroReporte()));
                DateTime fechaDesde = new DateTime();
                DateTime fechaHasta = new DateTime();
                int idagente = -1;
                this.Invoke((MethodInvoker)(() => idagente = agentCb.idAgente));
                Console.WriteLine(agente);
                DialogResult resultadoFiltro = DialogResult.None;
                this.Invoke((MethodInvoker)(() => resultadoFiltro = filtro.ShowDialog(this)));
                if (resultadoFiltro == DialogResult.OK)
                {
                    fechaDesde = filtro.fechaActual;
                    fechaHasta = filtro.fechaFinal;
                    // The chosen range is sent to ReporteGeneralPromesas as yyyy-MM-dd strings
                    // together with the agent id read from agentCb.
                    string fa = fechaDesde.ToString("yyyy-MM-dd");
                    string fv = fechaHasta.ToString("yyyy-MM-dd");
                    List<_mdtl> infoR = datos.ReporteGeneralPromesas(empresa, fa, fv, idagente);
                    if (infoR.Count > 0)
                    {
                        pnlProgresBar.Invoke((MethodInvoker)(() => pnlProgresBar.Visible = (false)));
                        // The report is generated only when the first result block has a table
                        // with rows. Any other result produces no file and no message.
                        if (infoR[0].datos != null && infoR[0].datos.Rows.Count > 0)
                        {
                            ClsGeneraEdoCuenta generaE = new ClsGeneraEdoCuenta();
                            if (idagente < 0)
                            {
                                agente = "";
                            }
                            generaE.ReporteGeneralPromesa(infoR, nomEmpresa, fa, fv, agente);
                        }
                    }
                }
            }
            else
            {
                // Shown through Invoke with this form as owner because the worker thread cannot
                // touch the form directly.
                this.Invoke((MethodInvoker)(() => MessageBox.Show(this, "No hay información en la gráfica de clientes", "Envío Masivo Estado de Cuenta", MessageBoxButtons.OK, MessageBoxIcon.Information)));
            }
        }

        /// <summary>
        /// Restores the controls for the promises report: re-enables the tab and both mode radio
        /// buttons and hides the progress panel.
        /// </summary>
        private void bgwReportePromesa_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tabAgenda.Invoke((MethodInvoker)(() => tabAgenda.Enabled = (true)));
            pnlProgresBar.Invoke((MethodInvoker)(() => pnlProgresBar.Visible = (false)));
            rbAgendados.Invoke((MethodInvoker)(() => rbAgendados.Enabled = (true)));
            rbNoAgendados.Invoke((MethodInvoker)(() => rbNoAgendados.Enabled = (true)));
        }
        #endregion
        #region buscar Clientes Agendados
        /// <summary>
        /// Reloads the scheduled-clients grid. All control reads and grid updates go through Invoke
        /// because this runs on a worker thread, and nothing happens while `process` is true.
        /// </summary>
        private void bgwBuscar_DoWork(object sender, DoWorkEventArgs e)
        {
            int idagente = -1;
            this.Invoke((MethodInvoker)(() => idagente = agentCb.idAgente));

            List<_mdtl> infoR = new List<_mdtl>();
            if (process == false)
            {

                string condMias = "";
                bool misagendados = false;
                chkMisAgendados.Invoke((MethodInvoker)(() => misagendados = chkMisAgendados.Checked));
                if (misagendados)
                {
                    // The query quotes the user id itself; an empty string means no "only mine"
                    // filter.
                    condMias = string.Format("{0}", idUsuario);
                }

                bool incluirRemisiones = false;
                chkbIncluirR.Invoke((MethodInvoker)(() => incluirRemisiones = chkbIncluirR.Checked));
                // The two minimum amounts are wrapped in single quotes before being passed, for
                // example a minImp of 100 becomes the text '100'. docNoTim is passed as its string
                // form.
                infoR = datos.ClientesAgendados(empresa, string.Format("'{0}'", minImp), string.Format("'{0}'", minImpExt)
                                                       , condMias, idagente, agenNoAgen, incluirRemisiones, docNoTim.ToString());

                if (infoR.Count > 0)
                {
                    foreach (_mdtl info in infoR)
                    {
                        // Only the result block with the alias "Cliente" (ClsDatos.ClientesAgendados)
                        // is bound; other blocks in the list are ignored.
                        if (info.alias == "Cliente")
                        {
                            if (info.datos != null)
                            {
                                // Binding the block's table also refreshes txtCliente with the
                                // grid's row count.
                                cdgvAgendados.Invoke((MethodInvoker)(() => cdgvAgendados.DataSource = (info.datos)));
                                txtCliente.Invoke((MethodInvoker)(() => txtCliente.Text = (cdgvAgendados.RowCount.ToString())));
                            }
                            else
                            {
                                // A block without a table leaves the grid bound to an empty
                                // DataTable and the counter at the empty grid's row count.
                                DataTable dt = new DataTable();
                                cdgvAgendados.Invoke((MethodInvoker)(() => cdgvAgendados.DataSource = (dt)));
                                if (dt != null)
                                {
                                    dt.Rows.Clear();
                                    cdgvAgendados.Invoke((MethodInvoker)(() => cdgvAgendados.DataSource = (dt)));

                                    txtCliente.Invoke((MethodInvoker)(() => txtCliente.Text = (cdgvAgendados.RowCount.ToString())));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No result blocks at all gives the same empty grid and counter as a block
                    // without data.
                    DataTable dt = new DataTable();
                    dt.Rows.Clear();
                    cdgvAgendados.Invoke((MethodInvoker)(() => cdgvAgendados.DataSource = (dt)));

                    txtCliente.Invoke((MethodInvoker)(() => txtCliente.Text = (cdgvAgendados.RowCount.ToString())));
                }
            }
        }

        /// <summary>
        /// After a search, re-enables the tab and radio buttons and hides the progress panel. It
        /// also empties the documents grid's table, so documents from an earlier client are not
        /// left showing.
        /// </summary>
        private void bgwBuscar_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tabAgenda.Invoke((MethodInvoker)(() => tabAgenda.Enabled = (true)));
            pnlProgresBar.Invoke((MethodInvoker)(() => pnlProgresBar.Visible = (false)));
            rbAgendados.Invoke((MethodInvoker)(() => rbAgendados.Enabled = (true)));
            rbNoAgendados.Invoke((MethodInvoker)(() => rbNoAgendados.Enabled = (true)));
            DataTable dt = cdgvDocumentosAg.DataSource as DataTable;

            if (dt != null)
                dt.Rows.Clear();
        }
        #endregion

        private void lblEnviarFactura_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Sending invoices needs clients in the grid, the envioFactura permission and at least one
        /// scheduled document. With no clients nothing happens and no message is shown.
        /// </summary>
        private void lblEnviarFactura_Click_1(object sender, EventArgs e)
        {
            if (cdgvAgendados.Rows.Count > 0)
            {
                if (!envioFactura)
                {
                    MessageBox.Show(null, "El usuario no cuenta con el permiso para enviar factura", "Envío Masivo Estado de Cuenta",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    if (cdgvDocumentosAg.Rows.Count > 0)
                    {
                        EnvioDocumentos();


                    }
                    else
                    {
                        MessageBox.Show("Debe tener al menos un documento agendado para seleccionar la actividad de Enviar Factura", "Debe existir almenos un documento",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void cdgvDocumentosAg_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Row colors are set per row, so they are applied again after every rebind of the
            // documents grid.
            ColorearFilasGrid();
        }


        private void cdgvDocumentosAg_Sorted(object sender, EventArgs e)
        {
            // Sorting leaves a highlighted row at a new position, so the selection is cleared.
            cdgvDocumentosAg.ClearSelection();
        }

        private void PanelLeyendaFacturaVigente_MouseMove(object sender, MouseEventArgs e)
        {
            TtipColores.SetToolTip(PanelLeyendaFacturaVigente,"La fecha de vencimiento de la factura es igual o mayor al dia actual");
        }

        private void PanelLeyendaFacturaVencida_MouseMove(object sender, MouseEventArgs e)
        {
            TtipColores.SetToolTip(PanelLeyendaFacturaVencida, "La fecha de vencimiento de la factura es menor al dia actual");
        }

        /// <summary>
        /// Loads the current-invoice and overdue colors from the saved settings as HTML color
        /// strings. It paints the two legend panels with them and then colors each document row by
        /// its due date in column 5.
        /// </summary>
        public void ColorearFilasGrid()
        {
            //Colores FechaVigente 
            ColorFechaVig = Properties.Settings.Default.ColorFVig;
            ColorFechaVen = Properties.Settings.Default.ColorFVen;
            PanelLeyendaFacturaVigente.BackColor = System.Drawing.ColorTranslator.FromHtml(ColorFechaVig);
            PanelLeyendaFacturaVencida.BackColor = System.Drawing.ColorTranslator.FromHtml(ColorFechaVen);

            if (cdgvDocumentosAg.Rows.Count > 0)
            {
                foreach (DataGridViewRow r in cdgvDocumentosAg.Rows)
                {
                    // Convert.ToDateTime throws on a value that is not a date; a DBNull value
                    // is treated as DateTime.MinValue and the row is colored as overdue.
                    if (r.Cells[5].Value != DBNull.Value && Convert.ToDateTime(r.Cells[5].Value).Date >= DateTime.Now.Date)
                        r.DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(ColorFechaVig);
                    else
                        r.DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(ColorFechaVen);
                }



                // Clears the selection so the row colors are visible, and sets the color used when
                // rows are selected later.
                cdgvDocumentosAg.ClearSelection();
                cdgvDocumentosAg.DefaultCellStyle.SelectionBackColor = Color.CornflowerBlue;
            }
        }

        /// <summary>
        /// Makes the grid's selection follow the "selctAll" column after any cell change.
        /// Value.Equals(1) is true only for a boxed Int32 equal to 1, so a bool true, a null value
        /// or 1 stored as another numeric type leaves the row unselected.
        /// </summary>
        private void cdgvDocumentosAg_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            foreach (DataGridViewRow r in cdgvDocumentosAg.Rows)
            {
                if (r.Cells["selctAll"].Value != null && r.Cells["selctAll"].Value.Equals(1))
                    r.Selected = true;
                else
                    r.Selected = false;
            }
        }

        /// <summary>
        /// Abre el popUp de contactos del cliente
        /// </summary>
        private void lblAgregaCont_MouseClick(object sender, MouseEventArgs e)
        {
            // The contacts menu opens only on a left click and only when the clients grid has
            // rows, at the click position inside the label.
            if (e.Button == MouseButtons.Left)
                if (cdgvAgendados.Rows.Count > 0)
                    CmsContactos.Show(lblAgregaCont, e.X, e.Y);
        }

        private void contactosDeCobranzaToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Only left-button presses are passed to ContactoMenu.
            if (e.Button == MouseButtons.Left)
                ContactoMenu(sender, e);
        }

        /// <summary>
        /// Opens the contacts dialog for the last selected client, sets the IdCliente field from it
        /// and reloads the client list when the dialog reports a change.
        /// </summary>
        private void contactosDelClienteToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            string codClie = "", codClieAux = "", cod = "", razon = "", fa = "", fv = "", texExtra4 = "";
            foreach (DataGridViewRow row in cdgvAgendados.SelectedRows)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    Console.WriteLine(row.Cells[i].Value);
                }

                codClie = row.Cells["Cliente alias"].Value.ToString();
                codClieAux = row.Cells["Cliente alias auxiliar"].Value.ToString();
                cod = row.Cells["Código"].Value.ToString();
                razon = row.Cells["Razón Social"].Value.ToString();
                // The local fa takes the CodAlt column and fv takes the IdCliente column; they go
                // to FrmContactosCliente in those argument positions.
                fa = row.Cells["CodAlt"].Value.ToString();
                fv = row.Cells["IdCliente"].Value.ToString();
                IdCliente = row.Cells["IdCliente"].Value.ToString();
            }
            // The extra text is loaded through datos before the dialog is built, using the
            // IdCliente field just set from the row.
            texExtra4 = datos.QueryTextoExtra4(IdCliente, empresa);
            FrmContactosCliente contactoCliente = new FrmContactosCliente(PermisoModificarContacto, codClie, codClieAux, cod, razon, fa, fv, texExtra4, empresa, IdCliente);
            //Visualizar el form solo cuando se le haya dado click a contactos del cliente
            if (e.Button == MouseButtons.Left)
                contactoCliente.ShowDialog();
            // A true result restarts bgwBuscar to refresh the grid. RunWorkerAsync throws
            // InvalidOperationException if that worker is still busy.
            if (contactoCliente.resultado)
                bgwBuscar.RunWorkerAsync();
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the contacts context menu.
            CmsContactos.Close();
        }

        /// <summary>
        /// Shows or hides the Vence column and saves the choice to the user settings, so it
        /// persists across sessions.
        /// </summary>
        private void chkAgCVence_CheckedChanged(object sender, EventArgs e)
        {
            cdgvDocumentosAg.Columns["Vence"].Visible = chkAgCVence.Checked;
            EnvioEstadoCuenta.Properties.Settings.Default.Vence = chkAgCVence.Checked;
            EnvioEstadoCuenta.Properties.Settings.Default.Save();
            
        }
    }
}
