/*
 * Saves a delivery date, and optionally a status and a responsible person, for each checked row of
 * the document grid, and handles the form's search, clear, filter, tag-box and layout events.
 * bgwSave_DoWork runs on a BackgroundWorker thread and reads control values through Invoke. For
 * each checked row it builds a string-keyed dictionary and passes it to GuardarFecha, which calls
 * datos to update the delivery, record a status, register a responsible with up to twelve tag
 * values and write log entries. Shared fields such as idTempDoc, dias, aplicarVencimiento and
 * edicion carry state between these methods, so GuardarFecha depends on bgwSave_DoWork having set
 * aplicarVencimiento for the current row first. ResizeForm picks the client height from the
 * responsible-assignment choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using _tj = EnvioEstadoCuenta.My.Resources.Resources;
using _mn = sku_2._mn;
using _mdl = sku_2._mdl;

namespace EnvioEstadoCuenta
{
    public partial class frmFechaEntrega : Form
    {
        /// <summary>
        /// Expects every key that bgwSave_DoWork adds (E_FECHAENTREGA through COMENTARIO). A
        /// missing key throws KeyNotFoundException, and the default null argument throws
        /// NullReferenceException on the first lookup; both land in the catch block, which only
        /// logs, so the caller keeps going.
        /// </summary>
        public void GuardarFecha(Dictionary<string, object> clienteDatos = null)
        {
            string fecha = "",
                   vencimiento = "";
            int sIdModoC = 0;
            string tituloMail = "",
                   disclaimer = "",
                   iConsecutivo = "";
            bool vence = false;
            string serie = "", folio = "", descripcion = "";

            try
            {
                #region Campos "Listos"

                fecha = clienteDatos["E_FECHAENTREGA"].ToString();
                vencimiento = clienteDatos["F_VENCEENTREGA"].ToString();
                // Sets the shared idTempDoc field as well as the local copy; the field is reset to
                // -1 near the end of the method, after the datos calls have used it.
                idTempDoc = sIdModoC = Convert.ToInt32(clienteDatos["CLAVE"].ToString());
                tituloMail = clienteDatos["PASSWORD"].ToString();
                disclaimer = clienteDatos["CONSECUTIVO"].ToString();
                iConsecutivo = clienteDatos["REFERENCIA"].ToString();

                // When aplicarVencimiento is set, the row is always treated as expiring. Otherwise
                // the ACTIVO value, stored by bgwSave_DoWork as a bool, is turned into "True" or
                // "False" by ToString, and Convert.ToBoolean reads it back.
                if (!aplicarVencimiento)
                {
                    vence = Convert.ToBoolean(clienteDatos["ACTIVO"].ToString());
                }
                else
                {
                    vence = true;
                }

                serie = clienteDatos["C_SERIE"].ToString();
                folio = clienteDatos["NOMBRE"].ToString();
                descripcion = clienteDatos["COMENTARIO"].ToString();

                #endregion

                string BitacoraMensaje = "";

                // Built from the date picker's current value, not from the fecha string. So when
                // the caller passed "NO" as the delivery date, the message still shows the
                // picker's date.
                BitacoraMensaje = "Fecha de entrega: " + dtpFechaEntrega.Value.ToString("dd/MM/yyyy") +
                                  " del documento: " + serie + folio + " modificada exitosamente";

                // Everything below branches only on this flag. False goes on to status
                // registration and logging; true goes to the else branch, which shows the
                // _tj.MensajeModificacionFallida warning outside edit mode.
                bool estatus = datos.UpdateEntrega(sEmpresa, fecha, vencimiento, vence, idTempDoc);

                if (!estatus)
                {
                    // The resource format string gets idTempDoc. tituloMail and disclaimer here
                    // hold the dictionary's PASSWORD value (the selected status id) and its
                    // CONSECUTIVO value (the user's comment).
                    estatus = datos.InsertarEstatusRegistro(sEmpresa, string.Format(_tj.DetalleRegistro, idTempDoc), tituloMail,
                                                            disclaimer);

                    if (!estatus)
                    {
                        int responsable = 1, idresponsable = -1, idrol = -1;
                        int id = idTempDoc;

                        // This method runs on the save worker thread, so the combo values are read
                        // through Invoke on the UI thread. A null SelectedValue becomes 0 through
                        // Convert.ToInt32, and 0 passes the later > -1 checks.
                        cmbAsignarResponsable.Invoke(new MethodInvoker(delegate() { responsable = Convert.ToInt32(cmbAsignarResponsable.SelectedValue); }));
                        cmbResponsable.Invoke(new MethodInvoker(delegate() { idresponsable = Convert.ToInt32(cmbResponsable.SelectedValue); }));
                        cmbRol.Invoke(new MethodInvoker(delegate() { idrol = Convert.ToInt32(cmbRol.SelectedValue); }));

                        // A responsible is registered only when the assignment combo holds 2 and
                        // both the responsible id and the role id are above -1.
                        if (responsable == 2)
                        {
                            if (idresponsable > -1)
                            {
                                if (idrol > -1)
                                {
                                    Dictionary<int, string> etiquetas = new Dictionary<int, string>();
                                    GroupBox gbpr = Controls["gbpar"] as GroupBox;
                                    TableLayoutPanel tlpLayout = gbpr.Controls["tlpResponsable"] as TableLayoutPanel;

                                    // Reads the fixed set of panels pnlTag1 to pnlTag12 inside
                                    // tlpResponsable in the gbpar group box. Child 0 of each panel
                                    // is the text box, so keys 1 to 12 map to the tag texts. A
                                    // missing panel throws NullReferenceException, which the outer
                                    // catch logs.
                                    for (int i = 1; i <= 12; i++)
                                    { 
                                        Panel pnlEti = tlpLayout.Controls["pnlTag" + i] as Panel;
                                        Label lbpr = pnlEti.Controls[2] as Label;
                                        TextBox txtArg = pnlEti.Controls[0] as TextBox;

                                        etiquetas.Add(i, txtArg.Text);
                                    }

                                    datos.RegistrarResponsableDocumento(sEmpresa, etiquetas, id, idresponsable, idrol);
                                }                                
                            }
                        }

                        // Replaces the delivery message, so the log call that follows, and the one
                        // after the branch, record the status text instead.
                        BitacoraMensaje = "Se asignó estatus al documento: " + serie + folio + ".";

                        datos.InsertarBitacora(iEmpresa, sIdModoC, iConsecutivo, descripcion, 1, BitacoraMensaje, iUsuario);
                    }

                    // Runs whenever UpdateEntrega returned false, with whichever message
                    // BitacoraMensaje holds at this point.
                    datos.InsertarBitacora(iEmpresa, sIdModoC, iConsecutivo, descripcion, 1, BitacoraMensaje, iUsuario);

                    if (vence)
                    {
                        // For an expiring document the due-date box shows today's date as
                        // dd-MM-yyyy in dark gray, and one more log entry is written.
                        txtFechaVence.Invoke(new MethodInvoker(delegate()
                            {
                                txtFechaVence.Text = DateTime.Now.ToString("dd-MM-yyyy");
                            }));

                        txtFechaVence.Invoke(new MethodInvoker(delegate()
                            {
                                txtFechaVence.ForeColor = Color.FromArgb(32, 32, 32);
                            }));

                        datos.InsertarBitacora(iEmpresa, sIdModoC, iConsecutivo, descripcion, 1, BitacoraMensaje, iUsuario);
                    }

                    // Resets the picker and the due-date box to today whether or not edit mode is
                    // on.
                    dtpFechaEntrega.Invoke(new MethodInvoker(delegate()
                        {
                            dtpFechaEntrega.Value = DateTime.Now;
                        }));

                    txtFechaVence.Invoke(new MethodInvoker(delegate()
                        {
                            txtFechaVence.Text = DateTime.Now.ToString("dd-MM-yyyy");
                        }));

                    txtFechaVence.Invoke(new MethodInvoker(delegate()
                        {
                            txtFechaVence.ForeColor = Color.FromArgb(32, 32, 32);
                        }));
                    
                    // In edit mode the per-document message box is held back, since bgwSave_DoWork
                    // shows one confirmation after the whole batch.
                    if (!edicion)
                    {
                        MessageBox.Show(null, _tj.MensajeConfirmacion, _tj.TextoInformacion,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    if (!edicion)
                    {
                        MessageBox.Show(null, _tj.MensajeModificacionFallida, _tj.TextoProblemas,
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Clears the shared row state. bgwSave_DoWork sets dias again for each row before
                // building that row's dictionary.
                rowIndex = -1;
                idTempDoc = -1;
                dias = -1;

                // Outside edit mode the comment box is also cleared, so a single-document save
                // leaves the input area blank.
                if (!edicion)
                {
                    dtpFechaEntrega.Invoke(new MethodInvoker(delegate()
                        {
                            dtpFechaEntrega.Value = DateTime.Now;
                        }));

                    txtFechaVence.Invoke(new MethodInvoker(delegate()
                        {
                            txtFechaVence.Text = DateTime.Now.ToString("dd-MM-yyyy");
                        }));

                    rtbComentario.Invoke(new MethodInvoker(delegate()
                    {
                        rtbComentario.Text = "";
                    }));
                }
            }
            catch (Exception ex)
            {
                // Takes the line number from the last frame of the exception's stack trace.
                // GetFileLineNumber returns 0 when no debug symbols are available, so the logged
                // number can be 0.
                StackTrace st = new StackTrace(ex, true);
                StackFrame sf = st.GetFrame(st.FrameCount - 1);
                int nLinea = sf.GetFileLineNumber();

                // The entry is appended to the shared bitacora list with the current time, and the
                // whole list is handed to logg._lg together with pathEvent. The exception is not
                // rethrown.
                bitacora.Add(new _mdl()
                {
                    _tl = "ClsDatos",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("Error al actualizar entrega de documento {0}, mensaje: {1}", nLinea, ex.Message)
                });

                logg._lg(bitacora, pathEvent, "Envio_Masivos_Rallalin");
                Console.WriteLine(ex.Message);
            }
        }
       
        /// <summary>
        /// Performs the full reset (tipo 0).
        /// </summary>
        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            Clean();
        }

        /// <summary>
        /// Runs its body through this.Invoke so it can be called from the search worker thread.
        /// Tipo 0 resets every filter and input and hides the action labels. Any other value only
        /// clears the grid selection, makes the first grid column editable again and reloads the
        /// client table.
        /// </summary>
        public void Clean(int tipo = 0)
        {
            this.Invoke(new MethodInvoker(delegate()
              {
                  if (tipo == 0)
                  {
                      cdgvDocumentos.ClearSelection();

                      linfoClientes.Clear();
                      // The client table is reloaded from datos for the current company, and
                      // column 1 of each row becomes an autocomplete suggestion for txtCli.
                      linfoClientes = datos.GetClientes(sEmpresa);

                      txtCli.AutoCompleteCustomSource.Clear();
                      txtCli.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                      txtCli.AutoCompleteSource = AutoCompleteSource.CustomSource;

                      foreach (DataRow lrowClientes in linfoClientes.Rows)
                      {
                          txtCli.AutoCompleteCustomSource.Add(lrowClientes[1].ToString());
                      }

                      // After a reset only the invoice checkbox is checked and enabled; the other
                      // four document types are unchecked and locked.
                      cbxFacturas.Checked = true;
                      cbxFacturas.Enabled = true;
                      cbxPedidos.Checked = cbxPedidos.Enabled = false;
                      cbxRemision.Checked = cbxRemision.Enabled = false;
                      cbxCotizacion.Checked = cbxCotizacion.Enabled = false;
                      cbxDoctosCon.Checked = cbxDoctosCon.Enabled = false;

                      cmbConcepto.SelectedItem = 0;
                      cmbVencimiento.SelectedItem = 0;
                      cmbEstatus.SelectedItem = 0;
                      cmbAsignarResponsable.SelectedItem = 0;
                      cmbResponsable.SelectedItem = 0;
                      cmbRol.SelectedItem = 0;
                      // Unbinding these two lists empties them, so the responsible and role
                      // choices must be bound again before an assignment can be chosen.
                      cmbResponsable.DataSource = null;
                      cmbRol.DataSource = null;

                      dtpFechaEntrega.Value = DateTime.Now;
                      
                      txtFechaVence.Text = "";
                      txtFechaVence.ForeColor = Color.FromArgb(32, 32, 32);

                      rtbComentario.Text = "";
                      txtCli.Text = "";

                      cbxDoctosCon.Checked = false;
                      chkFechEntr.Checked = false;

                      lblLimpiar.Visible = false;
                      lblAplicar.Visible = false;
                      lblEditar.Visible = false;
                  }
                  else
                  {
                      cdgvDocumentos.ClearSelection();
                      cdgvDocumentos.Columns[0].ReadOnly = false;

                      linfoClientes.Clear();
                      linfoClientes = datos.GetClientes(sEmpresa);
                  }
              }));
        }

        /// <summary>
        /// Hides its own link, empties the cached client table and clears the client text. It does
        /// not reload the table or the autocomplete list the way Clean does.
        /// </summary>
        private void lbCleanCli_Click(object sender, EventArgs e)
        {
            lbCleanCli.Visible = false;
            linfoClientes.Clear();
            txtCli.Text = "";
        }

        /// <summary>
        /// A concept id above 0 locks all five document-type checkboxes. A value of 0, or a null
        /// selection (which converts to 0), unlocks them.
        /// </summary>
        private void cmbConcepto_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cmbConcepto.SelectedValue) > 0)
            {
                cbxFacturas.Enabled = false;
                cbxPedidos.Enabled = false;
                cbxRemision.Enabled = false;
                cbxCotizacion.Enabled = false;
                cbxDoctosCon.Enabled = false;
            }
            else
            {
                cbxFacturas.Enabled = true;
                cbxPedidos.Enabled = true;
                cbxRemision.Enabled = true;
                cbxCotizacion.Enabled = true;
                cbxDoctosCon.Enabled = true;
            }
        }

        /// <summary>
        /// Column 17 holds a hex color without the leading '#'. For example, "FFCC00" becomes
        /// "#FFCC00" and paints the whole row. Header rows (index -1) and empty values are skipped.
        /// </summary>
        private void dgvDocumentos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (cdgvDocumentos.Rows[e.RowIndex].Cells[17].Value != null)
                {
                    cdgvDocumentos.Rows[e.RowIndex].DefaultCellStyle.BackColor =
                        ColorTranslator.FromHtml(string.Format("#{0}", cdgvDocumentos.Rows[e.RowIndex].Cells[17].Value));
                }
            }

        }

        /// <summary>
        /// Centers the progress panel on the grid using fixed offsets. For example, a 1000 by 600
        /// grid places it at (275, 255).
        /// </summary>
        private void frmFechaEntrega_Resize(object sender, EventArgs e)
        {
            int x = cdgvDocumentos.Size.Width / 2 - 225;
            int y = cdgvDocumentos.Size.Height / 2 - 45;

            pnlProgresBar.Location = new Point(x, y);
        }

        /// <summary>
        /// Runs on the search worker thread. The progress panel is shown through Invoke before
        /// BuscarDocumentos runs. When the search produced rows, Clean(0) resets the filters but
        /// not the grid data.
        /// </summary>
        private void bgwSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            pnlProgresBar.Invoke(new MethodInvoker(delegate()
            {
                pnlProgresBar.Visible = true;
            }));

            BuscarDocumentos();

            if (cdgvDocumentos.Rows.Count > 0)
            {
                Clean();
            }
        }

        /// <summary>
        /// Runs after the search finishes. It sets the grid's own lblMensaje caption and hides the
        /// progress panel; both happen inside one Invoke.
        /// </summary>
        private void bgwSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pnlProgresBar.Invoke(new MethodInvoker(delegate()
            {
                cdgvDocumentos.lblMensaje.Text = "Resultados de la búsqueda";
                pnlProgresBar.Visible = false;
            }));
        }

        /// <summary>
        /// Opens the calendar modally for the current company, passing an empty second argument.
        /// </summary>
        private void AbreCalendario(object sender, EventArgs e)
        {
            frmCalendario formularioCalendario = new frmCalendario(sEmpresa, "");
            formularioCalendario.ShowDialog();
        }

        /// <summary>
        /// Toggles edit mode. Entering it does a full reset; leaving it does the light reset that
        /// makes the first column editable again. bgwSave_DoWork toggles the flag once more when a
        /// save ends.
        /// </summary>
        private void EditarSeleccionados(object sender, EventArgs e)
        {
            edicion = !edicion;

            if (edicion)
            {
                Clean();                
            }
            else
            {
                Clean(1);

            }         
        }

        /// <summary>
        /// Runs on the save worker thread. The status, date and comment are read once through
        /// Invoke, the matching status row is found, and then each grid row whose column 1 is
        /// checked is turned into a dictionary for GuardarFecha and repainted.
        /// </summary>
        private void bgwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            string idEstatus = "";
            string tituloMail = "";
            string disclaimer = "";
            string iConsecutivo  = "";
            Dictionary<string, object> clienteDatos = new Dictionary<string, object>();
             
            lblMensajeProgress.Invoke(new MethodInvoker(delegate()
                {
                    lblMensajeProgress.Text = "Guardando...";
                }));

            DataTable linfoDocumentos = (DataTable)cdgvDocumentos.DataSource;

            // The status table is expected to have the id in column 0, the observation text in
            // column 1 and, in column 2, the value formatted into tituloMail. That value is later
            // used with a '#' prefix as the row color.
            DataTable linfoLugartrEstatus = (DataTable) (cmbEstatus.DataSource);

            cmbEstatus.Invoke(new MethodInvoker(delegate()
                {
                    idEstatus = Convert.ToString(cmbEstatus.SelectedValue).Trim();
                }));

            DateTime fechaEntrega = DateTime.Now;
            string comentario = "";

            dtpFechaEntrega.Invoke(new MethodInvoker(delegate()
                {
                    fechaEntrega = dtpFechaEntrega.Value;
                }));

            rtbComentario.Invoke(new MethodInvoker(delegate()
                {
                    comentario = rtbComentario.Text;
                }));

            // If several rows share the selected id, the last one wins. If none matches,
            // tituloMail and disclaimer stay empty.
            foreach (DataRow rowEstatus in linfoLugartrEstatus.Rows)
            {
                if (idEstatus == rowEstatus[0].ToString().Trim())
                {
                    tituloMail = string.Format(_tj.DetalleRegistro, rowEstatus[2]);
                    disclaimer = rowEstatus[1].ToString();
                }
            }

            // Column 1 holds 0, 1 or an empty string, and an empty string counts as unchecked.
            // This conversion sits outside the per-row try block, so a failure here ends the
            // worker and reaches bgwSave_RunWorkerCompleted through e.Error.
            foreach (DataGridViewRow filas in cdgvDocumentos.Rows)
            {
                bool activo = false;

                if (filas.Cells[1].Value.ToString() != "")
                {
                    activo = Convert.ToBoolean(Convert.ToInt32(filas.Cells[1].Value));
                }

                if (activo)
                {
                    // The same dictionary is reused for each row. Clearing it keeps the Add calls
                    // from throwing ArgumentException on duplicate keys.
                    clienteDatos.Clear();

                    try
                    {

                        // Column 15 gives the number of days added to reach the due date. For
                        // example, dias = 30 makes the due date 30 days after the chosen delivery
                        // date, or after the column 9 date when no new delivery date is applied.
                        dias = Convert.ToInt32(filas.Cells[15].Value);

                        cdgvDocumentos.Invoke(new MethodInvoker(delegate()
                        { 
                            iConsecutivo = filas.Cells[16].Value.ToString();
                        }));

                        // With the checkbox on, both dates come from the picker value captured
                        // before the loop. With it off, E_FECHAENTREGA is the literal "NO" and the
                        // due date comes from the row's existing column 9 date.
                        if (chkFechEntr.Checked)
                        {
                            dtpFechaEntrega.Invoke(new MethodInvoker(delegate
                            {
                                clienteDatos.Add("E_FECHAENTREGA", fechaEntrega.ToString("dd/MM/yyyy"));
                            }));

                            dtpFechaEntrega.Invoke(new MethodInvoker(delegate
                            {
                                clienteDatos.Add("F_VENCEENTREGA", fechaEntrega.AddDays(dias).ToString("dd/MM/yyyy"));
                            }));

                        }
                        else
                        {
                            clienteDatos.Add("E_FECHAENTREGA", "NO");
                            clienteDatos.Add("F_VENCEENTREGA", Convert.ToDateTime(filas.Cells[9].Value).AddDays(dias).ToString("dd/MM/yyyy"));
                        }

                        cdgvDocumentos.Invoke(new MethodInvoker(delegate()
                        {                            
                            clienteDatos.Add("CLAVE", filas.Cells[0].Value);
                        }));

                        // The PASSWORD key carries the selected status id. CONSECUTIVO carries the
                        // comment and REFERENCIA the row's column 16 value; GuardarFecha reads all
                        // three back by these keys.
                        clienteDatos.Add("PASSWORD", idEstatus);

                        rtbComentario.Invoke(new MethodInvoker(delegate()
                            {
                                clienteDatos.Add("CONSECUTIVO", comentario);
                            }));

                        cdgvDocumentos.Invoke(new MethodInvoker(delegate()
                            {                                
                                clienteDatos.Add("REFERENCIA", iConsecutivo); 
                            }));

                        int cVencimiento;

                        // A selection of 0 clears aplicarVencimiento and 1 sets it. Any other
                        // value leaves the field as it was from the previous row or call. ACTIVO
                        // stores the resulting bool.
                        cmbVencimiento.Invoke(new MethodInvoker(delegate()
                            { 
                                int seleccionVencimiento = Convert.ToInt32(cmbVencimiento.SelectedValue);

                                if (seleccionVencimiento == 0)
                                {
                                    aplicarVencimiento = false;
                                }
                                else
                                {
                                    if (seleccionVencimiento == 1)
                                    {
                                        aplicarVencimiento = true;
                                    }
                                }

                                clienteDatos.Add("ACTIVO", aplicarVencimiento);
                        }));

                        bool vencimiento;

                        cdgvDocumentos.Invoke(new MethodInvoker(delegate()
                        {
                            // C_SERIE and NOMBRE come from columns 3 and 2, which GuardarFecha
                            // joins into the document name in its messages. COMENTARIO comes from
                            // column 13.
                            clienteDatos.Add("C_SERIE", filas.Cells[3].Value.ToString());
                        }));

                        cdgvDocumentos.Invoke(new MethodInvoker(delegate()
                        {
                            clienteDatos.Add("NOMBRE", filas.Cells[2].Value.ToString());
                        }));

                        cdgvDocumentos.Invoke(new MethodInvoker(delegate()
                            {                                
                                clienteDatos.Add("COMENTARIO", filas.Cells[13].Value.ToString());
                            }));

                        // GuardarFecha catches its own exceptions, so the row is repainted below
                        // even when that save failed.
                        GuardarFecha(clienteDatos);

                        cdgvDocumentos.Invoke(new MethodInvoker(delegate()
                        {
                            // The row takes the status color and value. cVencEntrega shows the
                            // comment and cObs the status observation text.
                            filas.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#" + tituloMail);
                            filas.Cells["cbcFechaEntrega"].Value = tituloMail;

                            filas.Cells["cVencEntrega"].Value = clienteDatos["CONSECUTIVO"];
                            filas.Cells["cObs"].Value = disclaimer;
                        }));

                        cVencimiento = 0;
                        vencimiento = false;

                        cmbVencimiento.Invoke(new MethodInvoker(delegate()
                            {
                                cVencimiento = Convert.ToInt32(cmbVencimiento.SelectedValue);
                            }));

                        // ACTIVO was stored from aplicarVencimiento, so both branches give
                        // vencimiento the current value of that field.
                        if (!aplicarVencimiento)
                        {
                            vencimiento = Convert.ToBoolean(clienteDatos["ACTIVO"].ToString());
                        }
                        else
                        {
                            vencimiento = true;
                        }

                        // Column 9 is overwritten only when a new delivery date was applied.
                        // Otherwise it keeps the date that was used to compute the due date.
                        cdgvDocumentos.Invoke(new MethodInvoker(delegate()
                        {
                            if (chkFechEntr.Checked)
                            {
                                filas.Cells[9].Value = clienteDatos["E_FECHAENTREGA"];
                            }
                        }));

                        // With the non-short-circuit |, both operands are evaluated. The due date
                        // is written into column 10 and highlighted yellow when the expiry combo
                        // holds 2 or the row is treated as expiring.
                        if (cVencimiento == 2 | vencimiento )
                        {
                            cdgvDocumentos.Invoke(new MethodInvoker(delegate()
                            {
                                filas.Cells[10].Value = clienteDatos["F_VENCEENTREGA"];
                                filas.Cells[10].Style.BackColor = Color.FromArgb(0xFF, 0xFF, 0x0C);
                            }));
                        }                                              
                    }
                    catch (Exception ex)
                    {
                        // Same logging as in GuardarFecha. The loop then moves on to the next
                        // checked row.
                        StackTrace st = new StackTrace(ex, true);
                        StackFrame sf = st.GetFrame(st.FrameCount - 1);
                        int nLinea = sf.GetFileLineNumber();

                        bitacora.Add(new _mdl()
                        {
                            _tl = "ClsDatos",
                            _sc = 1,
                            _te = 2,
                            _dt = DateTime.Now,
                            _ml = string.Format("Error al llenar datos del cliente {0}, mensaje: {1}", nLinea, ex.Message)
                        });

                        logg._lg(bitacora, pathEvent, "Envio_Masivos_Rallalin");
                        Console.WriteLine(ex.Message);
                    }
                }
            }

            // After the loop, the input controls are re-enabled and reset through Invoke, and the
            // clear, edit and apply labels are shown again.
            rtbComentario.Invoke(new MethodInvoker(delegate()
                {
                    rtbComentario.Text = "";
                }));

            dtpFechaEntrega.Invoke(new MethodInvoker(delegate()
                {
                    dtpFechaEntrega.Value = DateTime.Now;
                }));

            chkFechEntr.Invoke(new MethodInvoker(delegate()
                {
                    chkFechEntr.Enabled = true;
                }));

            chkFechEntr.Invoke(new MethodInvoker(delegate()
                {
                    chkFechEntr.Checked = false;
                }));

            rtbComentario.Invoke(new MethodInvoker(delegate()
                {
                    rtbComentario.Enabled = true;
                }));

            cmbVencimiento.Invoke(new MethodInvoker(delegate()
                {
                    cmbVencimiento.Enabled = true;
                }));

            cmbEstatus.Invoke(new MethodInvoker(delegate()
                {
                    cmbEstatus.Enabled = true;
                }));

            lblLimpiar.Invoke(new MethodInvoker(delegate()
                {
                    lblLimpiar.Visible = true;
                }));

            lblEditar.Invoke(new MethodInvoker(delegate()
                {
                    lblEditar.Visible = true;
                }));

            lblAplicar.Invoke(new MethodInvoker(delegate()
                {
                    lblAplicar.Visible = true;
                }));

            cmbVencimiento.Invoke(new MethodInvoker(delegate()
                {
                    cmbVencimiento.SelectedItem = 0;
                }));

            cmbAsignarResponsable.Invoke(new MethodInvoker(delegate()
            {
                cmbAsignarResponsable.Enabled = false;
            }));

            // Sets the assignment combo to the TagRol group value and locks it. The responsible
            // and role lists are then emptied, so a new assignment needs them bound again.
            cmbAsignarResponsable.Invoke(new MethodInvoker(delegate()
            {
                cmbAsignarResponsable.SelectedValue = (int)ClsConstanteGrupoAcceso.TagRol;
            }));

            cmbResponsable.Invoke(new MethodInvoker(delegate()
            {
                cmbResponsable.DataSource = null;
            }));

            cmbResponsable.Invoke(new MethodInvoker(delegate()
            {
                cmbResponsable.Enabled = false;
            }));

            cmbRol.Invoke(new MethodInvoker(delegate()
            {
                cmbRol.DataSource = null;
            }));

            cmbRol.Invoke(new MethodInvoker(delegate()
            {
                cmbVencimiento.Enabled = true;
            }));

            lblEditar.Invoke(new MethodInvoker(delegate()
                {
                    lblEditar.Text = "Editar Seleccionados";
                }));

            // Resizes for the assignment value just set. ResizeForm uses its own Invoke calls, so
            // it can run from this worker thread.
            ResizeForm();
            
            // Flips edit mode back, pairing with the toggle in EditarSeleccionados that started
            // the edit.
            edicion = !edicion;

            // Shown from the worker thread with no owner window, once per batch.
            MessageBox.Show(null, _tj.MensajeConfirmacion, _tj.TextoInformacion,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// e.Error is set only when DoWork threw outside its per-row try block. Failures inside a
        /// row were already logged and still count as a success here.
        /// </summary>
        private void bgwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StringBuilder mensaje = new StringBuilder();

            if (e.Error != null)
            {
                mensaje.AppendLine(_tj.MensajeModificacionFallida);
            }
            else
            {
                mensaje.AppendLine("Modificación exitosa");
                mensaje.AppendLine("los documentos fueron modificados exitosamente.");
            }

            lblMensajeProgress.Invoke(new MethodInvoker(delegate()
            {
                lblMensajeProgress.Text = mensaje.ToString();
            }));

            pnlProgresBar.Invoke(new MethodInvoker(delegate()
            {
                pnlProgresBar.Visible = false;
            }));
        }

        /// <summary>
        /// Changing the assignment type changes the form height through ResizeForm.
        /// </summary>
        private void cmbAsignarResponsable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ResizeForm();
        }

        /// <summary>
        /// Does nothing while no responsible list is bound. Otherwise the role combo is enabled
        /// only for an id above -1.
        /// </summary>
        private void cmbResponsable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbResponsable.DataSource != null)
            {
                if (Convert.ToInt32(cmbResponsable.SelectedValue) > -1)
                {
                    cmbRol.Enabled = true;
                }
                else
                {
                    cmbRol.Enabled = false;
                }
            }
        }

        /// <summary>
        /// A role id above -1 sets up the tag boxes from that role's configuration. Anything else
        /// clears and disables them.
        /// </summary>
        private void cmbRol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cmbRol.SelectedValue) > -1)
            {
                HabilitarEtiquetas();
            }
            else
            {
                InhabilitarEtiquetas();
            }
        }

        /// <summary>
        /// Resets all twelve tag boxes: each is disabled, emptied, relabelled "Etiqueta" plus its
        /// number, and stripped of its input handlers. Removing a handler that is not attached has
        /// no effect, so repeated calls do not stack or fail.
        /// </summary>
        public void InhabilitarEtiquetas()
        {
            GroupBox gbpr = Controls["gbpar"] as GroupBox;
            TableLayoutPanel tlpLayout = gbpr.Controls["tlpResponsable"] as TableLayoutPanel;

            for (int i = 1; i <= 12; i++)
            {
                Panel pnlEti = tlpLayout.Controls["pnlTag" + i] as Panel;
                Label lbpr = pnlEti.Controls[2] as Label;
                TextBox txtArg = pnlEti.Controls[0] as TextBox;
                
                txtArg.Enabled = false;
                txtArg.Text = "";
                lbpr.Text = "Etiqueta" + i;

                try { txtArg.KeyPress -= EventNumber; }
                catch (Exception ex) { Console.WriteLine(ex.Message); }

                try { txtArg.KeyPress -= EventDecimal; }
                catch (Exception ex) { Console.WriteLine(ex.Message); }

                try { txtArg.Leave -= FormatMoney; }
                catch (Exception ex) { Console.WriteLine(ex.Message); }

                try { txtArg.Enter -= FocusMoney; }
                catch (Exception ex) { Console.WriteLine(ex.Message); }

                try { txtArg.Enter -= FocusDate; }
                catch (Exception ex) { Console.WriteLine(ex.Message); }

                try { txtArg.Leave -= FormatDate; }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
        }

        /// <summary>
        /// Looks up the selected role's row by ID in the role table and configures each tag box
        /// from that row's ARGCAJA1 to ARGCAJA12 columns. Each column holds "enabled|type|label".
        /// For example, "1|4|Importe" enables the box, labels it Importe and attaches the decimal
        /// key filter plus the money focus and format handlers.
        /// </summary>
        public void HabilitarEtiquetas()
        {
            string selectedRol = cmbRol.SelectedValue.ToString();

            DataTable lResponable = (DataTable)cmbRol.DataSource;
            DataRow[] arrResponable = lResponable.Select("ID=" + selectedRol);

            GroupBox gbpr = Controls["gbpar"] as GroupBox;
            TableLayoutPanel tlpLayout = gbpr.Controls["tlpResponsable"] as TableLayoutPanel;

            if (arrResponable.Length > 0)
            {
                for (int i = 1; i <= 12; i++)
                {
                    Panel pnlEti = tlpLayout.Controls["pnlTag" + i] as Panel;
                    Label lbpr = pnlEti.Controls[2] as Label;
                    TextBox txtArg = pnlEti.Controls[0] as TextBox;

                    // A value with fewer than three parts leaves that box unchanged, and a role
                    // with no matching row leaves all twelve unchanged.
                    string[] configComponents = arrResponable[0]["ARGCAJA" + i].ToString().Split('|');

                    if (configComponents.Length >= 3)
                    {

                        // An empty type part also blanks the label, even when a label text is
                        // present.
                        if (configComponents[1] != "")
                        {
                            lbpr.Text = configComponents[2];
                        }
                        else
                        {
                            lbpr.Text = "";
                        }

                        txtArg.Enabled = Convert.ToBoolean(Convert.ToInt32(configComponents[0]));

                        // All handlers are removed before the new ones are attached, so switching
                        // roles never leaves a box with handlers from an earlier type.
                        try { txtArg.KeyPress -= EventNumber; }
                        catch (Exception ex) { Console.WriteLine(ex.Message); }

                        try { txtArg.KeyPress -= EventDecimal; }
                        catch (Exception ex) { Console.WriteLine(ex.Message); }

                        try { txtArg.Leave -= FormatMoney; }
                        catch (Exception ex) { Console.WriteLine(ex.Message); }

                        try { txtArg.Enter -= FocusMoney; }
                        catch (Exception ex) { Console.WriteLine(ex.Message); }

                        try { txtArg.Enter -= FocusDate; }
                        catch (Exception ex) { Console.WriteLine(ex.Message); }

                        try { txtArg.Leave -= FormatDate; }
                        catch (Exception ex) { Console.WriteLine(ex.Message); }

                        // Type 1 and an empty type attach nothing. Types 2 and 3 only filter keys
                        // (number or decimal). Type 4 adds money focus and formatting, and type 5
                        // adds date focus and formatting on top of the number filter.
                        switch (configComponents[1] != "" ? Convert.ToInt32(configComponents[1]) : 0)
                        {
                            case 1: break;
                            case 2:
                                txtArg.KeyPress += new KeyPressEventHandler(EventNumber);
                                break;
                            case 3:
                                txtArg.KeyPress += new KeyPressEventHandler(EventDecimal);
                                break;
                            case 4:
                                txtArg.KeyPress += new KeyPressEventHandler(EventDecimal);
                                txtArg.Enter += new EventHandler(FocusMoney);
                                txtArg.Leave += new EventHandler(FormatMoney);
                                break;
                            case 5:
                                txtArg.KeyPress += new KeyPressEventHandler(EventNumber);
                                txtArg.Enter += new EventHandler(FocusDate);
                                txtArg.Leave += new EventHandler(FormatDate);
                                break;
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Reads the assignment choice on the UI thread. A value of 1 gives an 800 by 762 client
        /// area; 2, and any other value, give 800 by 557. The form is recentered afterwards in both
        /// cases.
        /// </summary>
        public void ResizeForm()
        {
            int res = 1;

            cmbAsignarResponsable.Invoke(new MethodInvoker(delegate()
            {
                res = Convert.ToInt32(cmbAsignarResponsable.SelectedValue);
            }));
            
            switch (res)
            {
                case 1:
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        ClientSize = new Size(800, 762);
                    }));

                    break;

                case 2:
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        ClientSize = new Size(800, 557);
                    }));
                    break;

                default:
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        ClientSize = new Size(800, 557);
                    }));
                    break;
            }

            this.Invoke(new MethodInvoker(delegate()
            {
                CenterToScreen();
            }));
        }
    }       
}
