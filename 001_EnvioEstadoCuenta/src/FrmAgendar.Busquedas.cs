/*
 * Drives the scheduling form's searches: loading sets up menus, combos, column visibility and
 * contact permissions, and later handlers fill the client and document grids. On load, header
 * labels are inserted into the context menus and a select-all checkbox is placed over the document
 * grid's header. Permission flags then remove tabs and disable or force the scheduled/unscheduled
 * radio buttons, and combos are bound to the tables that `datos` returns. Clicking a client row
 * loads that client's documents and totals, while switching radio mode sets `agenNoAgen`, empties
 * both grids and resets the totals. The three context menus stay open until their exit item sets a
 * `closinContext*` flag, which their Closing handler then clears.
 */
using sku_6;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    public partial class FrmAgendar : Form
    {

        /// <summary>
        /// Each header label is inserted at an index that already counts the labels inserted before
        /// it. For `cmsContacto`, inserting at 0 moves the first two designer items to 1 and 2, so
        /// the label inserted at 3 lands after them, and each later label follows the next two
        /// items.
        /// </summary>
        private void FrmAgendar_Load(object sender, EventArgs e)
        {
            // Multiline must be set before the resize, because a single-line TextBox keeps its own
            // height and would ignore the 100-pixel height.
            cmstbxNota.TextBox.Multiline = true;
            cmstbxNota.Size = new Size(200, 100);
            cmsAgentes.Items.Insert(0, new ToolStripLabel("Seleccionar o agregar agente"));
            cmsContacto.Items.Insert(0, new ToolStripLabel("Editar Contacto"));
            cmsContacto.Items.Insert(3, new ToolStripLabel("Correos seleccionados"));
            cmsContacto.Items.Insert(6, new ToolStripLabel("Telefonos seleccionados"));
            cmsContacto.Items.Insert(9, new ToolStripLabel("Notas"));

            cmsClasificaciones.Items.Insert(0, new ToolStripLabel("Clasificación 1"));
            cmsClasificaciones.Items.Insert(3, new ToolStripLabel("Clasificación 2"));
            cmsClasificaciones.Items.Insert(6, new ToolStripLabel("Clasificación 3"));
            cmsClasificaciones.Items.Insert(9, new ToolStripLabel("Clasificación 4"));
            cmsClasificaciones.Items.Insert(12, new ToolStripLabel("Clasificación 5"));
            cmsClasificaciones.Items.Insert(15, new ToolStripLabel("Clasificación 6"));

            cmsEnvioFacturas.Items.Insert(0, new ToolStripLabel("Envío de facturas"));
            cmsEnvioFacturas.Items.Insert(6, new ToolStripLabel("Envío de remisiones"));

            // Column 1 with row -1 is that column's header cell. The 18x18 checkbox is offset 8
            // and 2 pixels into it, and it is added to the grid's own Controls so it draws over
            // the header.
            Point cellLocation = cdgvDocumentosAg.GetCellDisplayRectangle(1, -1, true).Location;
            headerCheckBox.Click += new EventHandler(HeaderCheckBox_Clicked);
            headerCheckBox.Location = new Point(cellLocation.X + 8, cellLocation.Y + 2);
            headerCheckBox.BackColor = Color.White;
            headerCheckBox.Size = new Size(18, 18);
            cdgvDocumentosAg.Controls.Add(headerCheckBox);
            if (!calendar)
            {
                tabAgenda.TabPages.Remove(tbCalendario);
            }
            // The scheduled tab is removed only when both modes are denied. If only one mode is
            // denied, the two blocks below force the radio buttons to the other mode.
            if (!agendados && !noAgendados)
            {
                tabAgenda.TabPages.Remove(tbAgendado);
            }
            if (!agendados)
            {
                rbAgendados.Checked = false;
                rbAgendados.Enabled = false;
                rbNoAgendados.Checked = true;
                lblReagendar.Text = "Agendar";
            }
            // When both flags are false, this block runs last and leaves `rbAgendados` checked
            // with "Reagendar", but both radios end up disabled.
            if (!noAgendados)
            {
                rbAgendados.Checked = true;
                rbNoAgendados.Checked = false;
                rbNoAgendados.Enabled = false;
                lblReagendar.Text = "Reagendar";
            }
            // The reschedule label and picture are hidden only when both `mAgendados` and
            // `mNoAgendados` are false.
            if (!mAgendados && !mNoAgendados)
            {
                lblReagendar.Visible = false;
                picReagendar.Visible = false;
            }
            if (!mReportes)
            {
                pnlReporte.Visible = false;
            }

            // Each returned item rebinds the same combo, so with several items the last one's
            // table is the one shown.
            List<_mdtl> listita = datos.AgentesComercial(empresa);
            if (listita.Count > 0)
            {
                foreach (_mdtl item in listita)
                {
                    // The ToolStrip-hosted combo is given the form's BindingContext so its
                    // DataSource can populate it. Setting SelectedValue to -1 then leaves nothing
                    // selected unless some row's value is -1.
                    tscbAgentes.ComboBox.BindingContext = this.BindingContext;
                    tscbAgentes.ComboBox.DataSource = item.datos;
                    tscbAgentes.ComboBox.DisplayMember = "nombre";
                    tscbAgentes.ComboBox.ValueMember = "AGENTE_VALUE_MEMBER";
                    tscbAgentes.ComboBox.SelectedValue = -1;
                }
            }
            listita = datos.ClasificacionesComercial(empresa);
            if (listita.Count > 0)
            {
                foreach (_mdtl item in listita)
                {
                    // Each alias `clas1` to `clas6` binds one classification combo. Any other
                    // alias is ignored, and a combo whose alias is not returned stays empty.
                    switch(item.alias)
                    {
                        case "clas1":
                            tscbClas1.ComboBox.BindingContext = this.BindingContext;
                            tscbClas1.ComboBox.DataSource = item.datos;
                            tscbClas1.ComboBox.DisplayMember = "descripcion";
                            tscbClas1.ComboBox.ValueMember = "idTablaClasificador";
                            tscbClas1.ComboBox.SelectedValue = -1;
                            break;
                        case "clas2":
                            tscbClas2.ComboBox.BindingContext = this.BindingContext;
                            tscbClas2.ComboBox.DataSource = item.datos;
                            tscbClas2.ComboBox.DisplayMember = "descripcion";
                            tscbClas2.ComboBox.ValueMember = "idTablaClasificador";
                            tscbClas2.ComboBox.SelectedValue = -1;
                            break;
                        case "clas3":
                            tscbClas3.ComboBox.BindingContext = this.BindingContext;
                            tscbClas3.ComboBox.DataSource = item.datos;
                            tscbClas3.ComboBox.DisplayMember = "descripcion";
                            tscbClas3.ComboBox.ValueMember = "idTablaClasificador";
                            tscbClas3.ComboBox.SelectedValue = -1;
                            break;
                        case "clas4":
                            tscbClas4.ComboBox.BindingContext = this.BindingContext;
                            tscbClas4.ComboBox.DataSource = item.datos;
                            tscbClas4.ComboBox.DisplayMember = "descripcion";
                            tscbClas4.ComboBox.ValueMember = "idTablaClasificador";
                            tscbClas4.ComboBox.SelectedValue = -1;
                            break;
                        case "clas5":
                            tscbClas5.ComboBox.BindingContext = this.BindingContext;
                            tscbClas5.ComboBox.DataSource = item.datos;
                            tscbClas5.ComboBox.DisplayMember = "descripcion";
                            tscbClas5.ComboBox.ValueMember = "idTablaClasificador";
                            tscbClas5.ComboBox.SelectedValue = -1;
                            break;
                        case "clas6":
                            tscbClas6.ComboBox.BindingContext = this.BindingContext;
                            tscbClas6.ComboBox.DataSource = item.datos;
                            tscbClas6.ComboBox.DisplayMember = "descripcion";
                            tscbClas6.ComboBox.ValueMember = "idTablaClasificador";
                            tscbClas6.ComboBox.SelectedValue = -1;
                            break;
                    }
                }
            }
            /*combo de monedas*/
            listita = datos.MonedasComercial(empresa);
            // Only the first returned table feeds the currency combo.
            if (listita.Count > 0)
            {
                cmbMonedas.BindingContext = this.BindingContext;
                cmbMonedas.DataSource = listita[0].datos;
                cmbMonedas.DisplayMember = "descripcion";
                cmbMonedas.ValueMember = "idMoneda";
                cmbMonedas.SelectedValue = -1;
            }
            GetValues();
            // The six saved checkbox states are restored before `VisualizaColumnas` applies them
            // to the document grid's columns.
            chkAgCVence.Checked = Properties.Settings.Default.Vence;
            chkAgCPromesa.Checked = Properties.Settings.Default.Promesa;
            chkAgCMoneda.Checked = Properties.Settings.Default.Moneda;
            chkAgCPendiente.Checked = Properties.Settings.Default.Pendiente;
            chkAgCFecha.Checked = Properties.Settings.Default.Fecha;
            chkAgCUnidades.Checked = Properties.Settings.Default.Unidades;
            VisualizaColumnas(this, EventArgs.Empty);
            ColorFechaVig = Properties.Settings.Default.ColorFVig;
            ColorFechaVen = Properties.Settings.Default.ColorFVen;
            PanelLeyendaFacturaVigente.BackColor = ColorTranslator.FromHtml(ColorFechaVig);
            PanelLeyendaFacturaVencida.BackColor = ColorTranslator.FromHtml(ColorFechaVen);
            // Both permission flags are read from the `EDOCTA_FUNCIONES` row of the current user
            // that is not deleted. One connection is opened for the two reads and closed right
            // after.
            string consulta = "dbo.EDOCTA_FUNCIONES fun WHERE fun.deleted = '0'";
            string where = string.Format(@"AND fun.idEDOCTAUsuario = {0}", idUsuario);
            conexion = objFuncionesConexionSQL.doConexionSQL();
            PermisoAccesoYlecturaContacto = objFunciones.getSelectQueryBoolean(consulta, "PermisoAccesoYlecturaContacto", where, conexion);
            PermisoModificarContacto = objFunciones.getSelectQueryBoolean(consulta, "PermisoModificarContacto", where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            // The client-contacts menu item appears only with access/read permission on contacts.
            contactosDelClienteToolStripMenuItem.Visible = PermisoAccesoYlecturaContacto;

        }

        /// <summary>
        /// Copies the header checkbox state into every row's `chAg` cell. `EndEdit` first commits
        /// any check cell still being edited, so that cell takes the new value too. With no rows,
        /// the header box is simply unchecked again.
        /// </summary>
        void HeaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            if (cdgvDocumentosAg.Rows.Count > 0)
            {
                cdgvDocumentosAg.EndEdit();

                foreach (DataGridViewRow row in cdgvDocumentosAg.Rows)
                {
                    DataGridViewCheckBoxCell cell = row.Cells["chAg"] as DataGridViewCheckBoxCell;
                    cell.Value = headerCheckBox.Checked;
                }
            }
            else
            {
                headerCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// The four fields are cleared first, so a client with no stored contact does not show the
        /// previous client's values.
        /// </summary>
        private void ContactoMenu(object sender, MouseEventArgs e)
        {
            tstxbContNom.TextBox.Text= "";
            tstxbCorreo.TextBox.Text = "";
            tstbxTelefono.TextBox.Text = "";
            cmstbxNota.TextBox.Text = "";
            if (cdgvAgendados.Rows.Count > 0)
            {
                /*Si se cliqueo el botón izquierdo del mouse, muestra el contexmenustrip*/
                if (e.Button == MouseButtons.Left)
                {
                    List<_mdtl> datosContacto = new List<_mdtl>();

                    // Only the last selected row's client is kept, because each iteration replaces
                    // `datosContacto`.
                    foreach (DataGridViewRow row in cdgvAgendados.SelectedRows)
                    {
                        datosContacto = datos.DatosContacto(empresa, row.Cells["idCliente"].Value.ToString());
                    }
                    
                    if (datosContacto.Count > 0)
                    {
                        if (datosContacto[0].datos != null && datosContacto[0].datos.Rows.Count > 0)
                        {
                            // Every returned row overwrites the fields, so the last row's values
                            // are the ones shown. Inside this loop, `datos` is the local array of
                            // split parts, not the data field.
                            foreach (DataRow row in datosContacto[0].datos.Rows)
                            {
                                // A stored value with '|' is read as name|email|phone|note, the
                                // parts it lacks left empty. A value without '|' is shown whole as
                                // the note.
                                string[] datos = row[0].ToString().Split('|');
                                if (datos.Length > 1)
                                {
                                    tstxbContNom.TextBox.Text = datos[0];
                                    tstxbCorreo.TextBox.Text = datos[1];
                                    tstbxTelefono.TextBox.Text = datos.Length > 2 ? datos[2] : "";
                                    cmstbxNota.TextBox.Text = datos.Length > 3 ? datos[3] : "";
                                }
                                else
                                {
                                    cmstbxNota.TextBox.Text = row[0].ToString();
                                }
                            }
                        }
                    }
                    // The menu opens at the mouse position relative to `lblAgregaCont`. The client
                    // grid stays disabled until `tsmiSalir_Click` re-enables it, so the selected
                    // client cannot change while the menu is open.
                    cmsContacto.Show(lblAgregaCont, e.X, e.Y);
                    cdgvAgendados.Enabled = false;
                }
            }
        }
        /// <summary>
        /// The agent menu opens only on a left click and only when the client grid has rows.
        /// `ClasificacionMenu` below follows the same rule.
        /// </summary>
        private void AgenteMenu(object sender, MouseEventArgs e)
        {
            if (cdgvAgendados.Rows.Count > 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    cmsAgentes.Show(lblAgregaAgente, e.X, e.Y);
                }
            }
        }
        private void ClasificacionMenu(object sender, MouseEventArgs e)
        {
            if (cdgvAgendados.Rows.Count > 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    cmsClasificaciones.Show(lblAgregaClasificaciones, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// The flag is set before `Close` so that `cmsContacto_Closing` lets this close through.
        /// </summary>
        private void tsmiSalir_Click(object sender, EventArgs e)
        {
            closinContextCo = true;
            cdgvAgendados.Enabled = true;
            cmsContacto.Close();
        }
        /// <summary>
        /// Column mapping is Vence→`colVenceD`, Promesa→`colP`, Moneda→`colMon`, Unidades→`colR`,
        /// Pendiente→`colSaldo` and Fecha→`colFecha`. All six states are saved to user settings on
        /// every call, including the call during load.
        /// </summary>
        private void VisualizaColumnas(object sender, EventArgs e)
        {
            cdgvDocumentosAg.Columns["colVenceD"].Visible = chkAgCVence.Checked;
            cdgvDocumentosAg.Columns["colP"].Visible = chkAgCPromesa.Checked;
            cdgvDocumentosAg.Columns["colMon"].Visible = chkAgCMoneda.Checked;
            cdgvDocumentosAg.Columns["colR"].Visible = chkAgCUnidades.Checked;
            cdgvDocumentosAg.Columns["colSaldo"].Visible = chkAgCPendiente.Checked;
            cdgvDocumentosAg.Columns["colFecha"].Visible = chkAgCFecha.Checked;
            Properties.Settings.Default.Vence = chkAgCVence.Checked;
            Properties.Settings.Default.Promesa = chkAgCPromesa.Checked;
            Properties.Settings.Default.Moneda = chkAgCMoneda.Checked;
            Properties.Settings.Default.Pendiente = chkAgCPendiente.Checked;
            Properties.Settings.Default.Fecha = chkAgCFecha.Checked;
            Properties.Settings.Default.Unidades = chkAgCUnidades.Checked;
            Properties.Settings.Default.Save();
        }
        private void tsmCerrar_Click(object sender, EventArgs e)
        {
            closinContextCl = true;
            cmsClasificaciones.Close();
        }
        /// <summary>
        /// Locks the tab and both radios and shows the progress panel before the search starts in
        /// the background worker. Unscheduled mode checks `ChkNuevaFecha`; scheduled mode clears
        /// it. `RunWorkerAsync` throws if the worker is still busy.
        /// </summary>
        private void BuscarClientesAgendados(object sender, EventArgs e)
        {
            tabAgenda.Enabled = false;
            pnlProgresBar.Visible = true;
            rbAgendados.Enabled = false;
            rbNoAgendados.Enabled = false;
            if (rbNoAgendados.Checked == true)
                ChkNuevaFecha.Checked = true;
            else if (rbAgendados.Checked == true)
                ChkNuevaFecha.Checked = false;

            bgwBuscar.RunWorkerAsync();
        }
        private void FilterBox(object sender, EventArgs e)
        {
            FiltrarCliente(false);
        }
        /// <summary>
        /// Loads one client's documents into `cdgvDocumentosAg` and recomputes the totals. The
        /// agent combo's selected value must convert to an int. `misAgendados` is empty unless "my
        /// scheduled" is checked, in which case it holds the user id with a leading space.
        /// </summary>
        void BuscarDocumentos(string idCliente)
        {
            int agente = Convert.ToInt32(tscbAgentes.ComboBox.SelectedValue.ToString());
            List<_mdtl> listita;
            string misAgendados = "";
            if (chkMisAgendados.Checked == true)
            {
                misAgendados = string.Format(@" {0}", idUsuario);
            }
            
            bool incluirRemisiones = false;
            // `Invoke` reads the checkbox on the thread that owns it, so the read works whether
            // this method runs on the UI thread or on a worker.
            chkbIncluirR.Invoke((MethodInvoker)delegate {
                incluirRemisiones = chkbIncluirR.Checked;
            });

            listita = datos.DocumentosAgendados(empresa, string.Format(@" {0}", minImp), string.Format(@" {0}", minImpExt), idCliente, misAgendados, agente, agenNoAgen, incluirRemisiones, docNoTim.ToString());
            if (listita.Count > 0)
            {
                foreach (_mdtl item in listita)
                {
                    switch (item.alias)
                    {
                        // A non-empty table replaces the grid's source. A null or empty one
                        // empties the current table instead, keeping its columns.
                        case "Documentos":
                            if (item.datos != null && item.datos.Rows.Count > 0)
                            {
                                cdgvDocumentosAg.DataSource = item.datos;
                            }
                            else
                            {
                                var dataSource = cdgvDocumentosAg.DataSource as DataTable;
                                if (dataSource != null)
                                {
                                    dataSource.Rows.Clear();
                                    cdgvDocumentosAg.DataSource = dataSource;
                                }
                                
                                lblTotalDoc.Text = "$0.00";
                                lblTotalPendiente.Text = "$0.00";
                                lblDocumentos.Text = "Documentos";
                            }
                            break;
                    }
                }
                
                cdgvDocumentosAg.BindingContext = this.BindingContext;
                /*sumas*/
                double sTotalDoc = cdgvDocumentosAg.Rows.Cast<DataGridViewRow>().Sum(t => t.Cells["colTotal"].Value is System.DBNull ? 0 : Convert.ToDouble(t.Cells["colTotal"].Value));
                lblTotalDoc.Text = String.Format(@"{0:c}", sTotalDoc);
                double sTotalPendiente = cdgvDocumentosAg.Rows.Cast<DataGridViewRow>().Sum(t => t.Cells["colSaldo"].Value is System.DBNull ? 0 : Convert.ToDouble(t.Cells["colSaldo"].Value));
                lblTotalPendiente.Text = String.Format(@"{0:c}", sTotalPendiente);
                lblDocumentos.Text = String.Format(@"Documentos ({0})", cdgvDocumentosAg.Rows.Count);
            }
            else
            {
                // When no result sets come back at all, the grid is emptied and the labels reset,
                // and no totals are computed.
                var dataSource = cdgvDocumentosAg.DataSource as DataTable;
                if (dataSource != null)
                {
                    dataSource.Rows.Clear();
                    cdgvDocumentosAg.DataSource = dataSource;
                }
                lblTotalDoc.Text = "$0.00";
                lblTotalPendiente.Text = "$0.00";
                lblDocumentos.Text = "Documentos";
            }
        }
        private void BuscarDocumentos(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Only the previous and current rows are repainted, so just one row stays gray. On
                // the first click beforeRow is -1, and after a reload with fewer rows it may be gone:
                // there is nothing to reset.
                beforeRow = currentRow;
                currentRow = e.RowIndex;
                if (beforeRow > -1 && beforeRow < cdgvAgendados.Rows.Count)
                {
                    cdgvAgendados.Rows[beforeRow].DefaultCellStyle.BackColor = Color.White;
                    cdgvAgendados.Rows[currentRow].DefaultCellStyle.BackColor = Color.LightGray;
                }
                else
                {
                    cdgvAgendados.Rows[currentRow].DefaultCellStyle.BackColor = Color.LightGray;
                }

                // `idCliente` starts at -1, so with no selected row the search runs for client -1.
                // With several selected rows, the last one supplies the id, name and code that are
                // kept in the fields.
                idCliente = -1;
                foreach (DataGridViewRow row in cdgvAgendados.SelectedRows)
                {
                    idCliente = Convert.ToInt32(row.Cells["idCliente"].Value);
                    razon = row.Cells["nombreComercial"].Value.ToString();
                    ccodigoC = row.Cells["ccodigoc"].Value.ToString();
                }
                BuscarDocumentos(idCliente.ToString());
            }
        }
        /// <summary>
        /// Sets the flag first so that `cmsAgentes_Closing` lets this close through.
        /// </summary>
        private void tsmiSalirAgente_Click(object sender, EventArgs e)
        {
            closinContextAg = true;
            cmsAgentes.Close();
        }
        /// <summary>
        /// Cancels every close request, such as clicking outside the menu or clicking one of its
        /// items, unless the menu's exit item set the flag. It clears the flag again, so the next
        /// close also needs the exit item. The agent and contact menus use the same pattern.
        /// </summary>
        private void cmsClasificaciones_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (!closinContextCl)
            {
                e.Cancel = true;
            }
            else
            {
                closinContextCl = false;
            }
        }
        private void cmsAgentes_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (!closinContextAg)
            {
                e.Cancel = true;
            }
            else
            {
                closinContextAg = false;
            }
        }
        /// <summary>
        /// Only writes the selected item to the console; the search reads the agent from the combo
        /// itself.
        /// </summary>
        private void tscbAgentes_SelectedIndexChanged(object sender, EventArgs e)
        {
            Console.WriteLine(tscbAgentes.SelectedItem);
        }

        private void cmsContacto_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (!closinContextCo)
            {
                e.Cancel = true;
            }
            else
            {
                closinContextCo = false;
            }
        }
        /// <summary>
        /// Rebinds the client grid from the `Cliente` result set. A non-null table is bound even
        /// when empty. A null table empties the current one and resets the document labels, but
        /// only when the grid already has a DataTable. The document grid's rows are left as they
        /// are.
        /// </summary>
        private void BuscarClientesFiltro(object sender, EventArgs e)
        {
            int agente = Convert.ToInt32(tscbAgentes.ComboBox.SelectedValue.ToString());
            List<_mdtl> listita;
            string misAgendados = "";
            if (chkMisAgendados.Checked == true)
            {
                misAgendados = string.Format(@" {0}", idUsuario);
            }
            listita = datos.ClientesAgendados(empresa, string.Format(@" {0}", minImp), string.Format(@" {0}", minImpExt), misAgendados, agente, true, false, docNoTim.ToString());
            if (listita.Count > 0)
            {
                foreach (_mdtl item in listita)
                {
                    switch (item.alias)
                    {
                        case "Cliente":
                            if (item.datos != null)
                            {
                                cdgvAgendados.DataSource = item.datos;
                            }
                            else
                            {
                                DataTable dataSource = cdgvAgendados.DataSource as DataTable;
                                if (dataSource != null)
                                {
                                    dataSource.Rows.Clear();
                                    cdgvAgendados.DataSource = dataSource;
                                    lblTotalDoc.Text = "$0.00";
                                    lblTotalPendiente.Text = "$0.00";
                                    lblDocumentos.Text = "Documentos";
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// `CheckedChanged` fires on both check and uncheck, so `agenNoAgen` always equals
        /// `rbAgendados.Checked`. The report panel follows the `mReportes` permission, and the
        /// last-contact column is shown.
        /// </summary>
        private void rbAgendados_CheckedChanged(object sender, EventArgs e)
        {
            agenNoAgen =  rbAgendados.Checked;
            var dataSource = cdgvAgendados.DataSource as DataTable;
            var dataSourceDG = cdgvDocumentosAg.DataSource as DataTable;
            lblReagendar.Text = "Reagendar";
            cdgvAgendados.Columns["colDoUltCon"].Visible = true;
            if (mReportes)
            {
                pnlReporte.Visible = true;
            }
            else
            {
                pnlReporte.Visible = false;
            }
            // `Rows.Clear` empties the bound tables but keeps their columns, so both grids keep
            // their layout until the next search fills them again.
            if (dataSource != null)
            {
                dataSource.Rows.Clear();
                cdgvAgendados.DataSource = dataSource;
            }
            if (dataSourceDG != null)
            {
                dataSourceDG.Rows.Clear();
                cdgvDocumentosAg.DataSource = dataSourceDG;
            }
            lblTotalDoc.Text = "$0.00";
            lblTotalPendiente.Text = "$0.00";
            lblDocumentos.Text = "Documentos";
        }

        /// <summary>
        /// Unscheduled mode always hides the report panel and the last-contact column, whatever
        /// `mReportes` is. Both grids are then emptied the same way as in scheduled mode.
        /// </summary>
        private void rbNoAgendados_CheckedChanged(object sender, EventArgs e)
        {
            var dataSource = cdgvAgendados.DataSource as DataTable;
            var dataSourceDG = cdgvDocumentosAg.DataSource as DataTable;
            lblReagendar.Text = "Agendar";
            pnlReporte.Visible = false;
            cdgvAgendados.Columns["colDoUltCon"].Visible = false;
            if (dataSource != null)
            {
                dataSource.Rows.Clear();
                cdgvAgendados.DataSource = dataSource;
            }
            if (dataSourceDG != null)
            {
                dataSourceDG.Rows.Clear();
                cdgvDocumentosAg.DataSource = dataSourceDG;
            }
            lblTotalDoc.Text = "$0.00";
            lblTotalPendiente.Text = "$0.00";
            lblDocumentos.Text = "Documentos";
        }
    }
}
