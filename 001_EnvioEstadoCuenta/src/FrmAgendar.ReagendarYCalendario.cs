/*
 * Holds the event handlers of FrmAgendar's agenda and calendar views. Ticked documents are given a
 * new payment-promise date through datos, and the grid and a log entry are updated for each one
 * that succeeds. The client grid is filtered by classification and by name, and contact data is
 * saved for the selected clients. A six-week month calendar is built from per-day totals, and its
 * cells open the documents of a given day. The form-wide fields anio, mes, empresa, idCliente and
 * process tie these handlers together, and several steps hand long work to BackgroundWorkers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.Modelos;
using EnvioEstadoCuenta.Vistas.Agenda;
using EnvioEstadoCuenta.CustomControls;
using sku_2;
using MDoctosDia = sku_6._mdtl;

namespace EnvioEstadoCuenta
{
    public partial class FrmAgendar : Form
    {
        /// <summary>
        /// Handles the save button of the reschedule panel. After the user confirms, it checks that
        /// the matching client mode is active. It then sends each ticked grid row to
        /// ProcesarPromesa with the date from column 11 and the comment from column 12. On success
        /// it refreshes columns 18, 20 and 22 and writes a log entry. In No Agendados mode, rows
        /// marked with status 1 are then dropped. Finally the panel inputs are reset.
        /// </summary>
        private void ReagendarDocumentos(object sender, EventArgs e) {//delegado al boton "guardar" en el panel de reagendar fecha
            
            DialogResult respuesta = MessageBox.Show(null, "¿Desea reagendar los documentos seleccionados?", 
                "Atención", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (respuesta == DialogResult.Yes) {
                
                //validamos que se tengan en el cuadro de cliente agendado/ cliente no agendado seleccionados y que haya documentos
                if (agenNoAgen) {
                    // agenNoAgen decides which of the two mode flags must be on. Answering No to
                    // the prompt, or failing this check, leaves everything untouched.
                    if (!mAgendados) {
                        MessageBox.Show(null, "Debes tener activo el modo de Clientes Agendados para poder reagendar.", 
                                "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                } else {
                    if (!mNoAgendados) {
                        MessageBox.Show(null, "Debes tener activo el modo de Clientes No Agendados para poder reagendar.", 
                                "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // With a null or empty grid, nothing is processed, no result message appears and
                // the panel is not reset.
                if (cdgvDocumentosAg != null && cdgvDocumentosAg.Rows.Count > 0) {
                    DataTable dtDocumentos = (DataTable)cdgvDocumentosAg.DataSource;
                    // The filter is cleared so that both the copied table and the grid list every
                    // row. The loop below pairs table row i with grid row i, so both must hold the
                    // same rows in the same order.
                    dtDocumentos.DefaultView.RowFilter = "";
                    DataTable auxDocumentos = dtDocumentos.DefaultView.ToTable();

                    string comment = "";
                    int i = 0;
                    bool documentosCorrectos = false;
                    foreach (DataRow rowDoc in auxDocumentos.Rows) {
                        // Column 1 of the grid is the selection checkbox. Only ticked rows are processed.
                        if (Convert.ToBoolean(cdgvDocumentosAg.Rows[i].Cells[1].Value)) {
                            // The grid date is sent as yyyy-MM-dd, while the grid and the log text
                            // show it as dd-MM-yyyy.
                            string fecha = Convert.ToDateTime(cdgvDocumentosAg.Rows[i].Cells[11].Value.ToString()).ToString("yyyy-MM-dd");//fecha del grid
                            comment = cdgvDocumentosAg.Rows[i].Cells[12].Value.ToString();
                            // estatus starts at 1 and is passed by ref. Whatever ProcesarPromesa
                            // leaves in it is what gets written into column 20 on success.
                            int estatus = 1;
                            // The variable is overwritten for every ticked row, so an earlier
                            // failure is hidden if a later row succeeds.
                            documentosCorrectos = datos.ProcesarPromesa(empresa,rowDoc[0].ToString().Trim(),comment,fecha,idUsuario,ref estatus, idCliente);
                            //insertar en bitacora
                            if (!documentosCorrectos) {
                                // A false result is treated as success, so only rows saved without
                                // error get their grid cells refreshed and a log entry.
                                string comentario = String.Format("Se ha cambiado la promesa de pago al documento {0} para el dia {1}",
                                    cdgvDocumentosAg.Rows[i].Cells[2].Value, Convert.ToDateTime(cdgvDocumentosAg.Rows[i].Cells[11].Value.ToString()).ToString("dd-MM-yyyy"));
                                //actualizamos los campos al guardar
                                cdgvDocumentosAg.Rows[i].Cells[20].Value = estatus;//actualizamos el estatus en el grid
                                cdgvDocumentosAg.Rows[i].Cells[18].Value = Convert.ToDateTime(cdgvDocumentosAg.Rows[i].Cells[11].Value.ToString()).ToString("dd-MM-yyyy");
                                cdgvDocumentosAg.Rows[i].Cells[22].Value = comment;

                                // The log call uses idEmpresas and the form's current client, not
                                // values read from the row.
                                datos.InsertarBitacora(idEmpresas, idCliente, ccodigoC, razon, 1, comentario, idUsuario);
                            }
                        }
                        // i advances for every row, ticked or not, which keeps the grid index in
                        // step with the table row.
                        i++;
                    }

                    //removemos los documentos reagendados si se está en modo de documentos no agendados
                    if (rbNoAgendados.Checked) {
                        // Rows are removed from the end backwards. RemoveAt shifts every later row
                        // up by one, so a forward loop would skip the row after each removal. For
                        // example, if rows 2 and 3 are both marked, going forward would remove 2
                        // and then test the old row 4 at index 3.
                        for (int j = (cdgvDocumentosAg.Rows.Count - 1); j >= 0; j--) {
                            // Column 20 is compared as text. Any row reading "1" is removed,
                            // including one that already had status 1 before this save.
                            if (cdgvDocumentosAg.Rows[j].Cells[20].Value.ToString() == "1") {
                                cdgvDocumentosAg.Rows.RemoveAt(j);
                            }
                        }
                    }

                    // Only the result of the last processed document decides which message is
                    // shown; ProcesarPromesa answers true when its statements failed.
                    if (documentosCorrectos) {
                        MessageBox.Show(null, "Hubo un problema al intentar guardar la promesa de pago. Intentelo de nuevo", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    } else {
                        MessageBox.Show(null, "Los documentos seleccionados se han reagendado con éxito.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    
                    // These resets run only when the grid had rows to process.
                    dtpFecha.Value = DateTime.Now;//reiniciamos la fecha a la actual
                    rtbComentario.Text = "";//reiniciamos el comentario
                    headerCheckBox.Checked = false;//reiniciamos seleccion de documentos
                }
            }
        }

        /// <summary>
        /// When the selection checkbox in column 1 is clicked, the value of column 20 on the same
        /// row is inverted.
        /// </summary>
        private void cdgvDocumentosAg_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex > -1 && e.ColumnIndex == 1) {
                try {
                    // If column 20 is not a checkbox cell, the as-cast gives null and the next
                    // line throws. That exception is only written to the console, and the grid is
                    // left unchanged.
                    DataGridViewCheckBoxCell cell = cdgvDocumentosAg.Rows[e.RowIndex].Cells[20] as DataGridViewCheckBoxCell;
                    cell.Value = !Convert.ToBoolean(cell.Value);
                } catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        private void tstbxTelefono_KeyPress(object sender, KeyPressEventArgs e) {
            //aceptar solo digitos o control
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)) {
                // Marking the event handled keeps the character out of the box. Digits and control
                // keys such as Backspace still get through.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the RowFilter of the table behind cdgvAgendados. Classification combos are only
        /// read when clasFiltro is true, so a call without it drops any classification filter
        /// applied earlier and keeps only the name filter.
        /// </summary>
        public void FiltrarCliente(bool clasFiltro = false) { //filtrando clientes por nombres o por clasificacion
            List<string> filtros = new List<string>();//guardar alguno de los 7 posibles criterios de filtro con sus condiciones
            DataTable dtFiltro = (DataTable)cdgvAgendados.DataSource;
            string filtro = "";
            
            if (clasFiltro) {
                //verificar que sea una opcion en donde la seleccion sea mayor a cero
                if (Convert.ToInt32(tscbClas1.ComboBox.SelectedValue) >= 0) {
                    // A combo whose selected value converts to a negative number adds no
                    // condition. Any value of zero or more adds an equality test on the matching
                    // FILTRO column.
                    filtros.Add(string.Format("FILTRO1 = '{0}'", tscbClas1.ComboBox.SelectedValue));
                }
                if (Convert.ToInt32(tscbClas2.ComboBox.SelectedValue) >= 0) {
                    filtros.Add(string.Format("FILTRO2 = '{0}'", tscbClas2.ComboBox.SelectedValue));
                }
                if (Convert.ToInt32(tscbClas3.ComboBox.SelectedValue) >= 0) {
                    filtros.Add(string.Format("FILTRO3 = '{0}'", tscbClas3.ComboBox.SelectedValue));
                }
                if (Convert.ToInt32(tscbClas4.ComboBox.SelectedValue) >= 0) {
                    filtros.Add(string.Format("FILTRO4 = '{0}'", tscbClas4.ComboBox.SelectedValue));
                }
                if (Convert.ToInt32(tscbClas5.ComboBox.SelectedValue) >= 0) {
                    filtros.Add(string.Format("FILTRO5 = '{0}'", tscbClas5.ComboBox.SelectedValue));
                }
                if (Convert.ToInt32(tscbClas6.ComboBox.SelectedValue) >= 0) {
                    filtros.Add(string.Format("FILTRO6 = '{0}'", tscbClas6.ComboBox.SelectedValue));
                }
            }
            
            // The name condition is added in both modes. Blank or whitespace-only text adds
            // nothing.
            if (txtCliente.Text.Trim() != "") {
                // Single quotes are doubled and typed wildcards bracketed (EscaparFiltro) so that
                // the name can sit inside a quoted RowFilter literal. The * wildcards match the
                // text anywhere in the code or the name.
                string cliente = FrmBuscarClientes.EscaparFiltro(txtCliente.Text.Trim());
                // ID is converted to a string so LIKE can match digits inside a numeric code. Text
                // that matches either the code or RS keeps the row.
                filtros.Add("(CONVERT(ID, 'System.String') LIKE '*" + cliente + "*' OR RS LIKE '*" + cliente + "*')");
            }

            // For example, class 1 set to 3 and the name "ab" give FILTRO1 = '3' AND (CONVERT(ID,
            // 'System.String') LIKE '*ab*' OR RS LIKE '*ab*'). With no conditions the string is
            // empty, and the filter then shows every row.
            filtro = String.Join(" AND ", filtros);

            // Filtering the DefaultView changes what the bound grid shows without removing rows
            // from the table.
            dtFiltro.DefaultView.RowFilter = filtro;
        }

        /// <summary>
        /// Empties both grids and resets totals and client selection. While process is true (set
        /// when statement generation starts) it does nothing, so a running worker keeps its data.
        /// </summary>
        private void ReiniciarFormulario(object sender, EventArgs e) {

            if (!process) {
                DataTable dtCliente = cdgvAgendados.DataSource as DataTable;
                DataTable dtDocumentos = cdgvDocumentosAg.DataSource as DataTable;

                if (dtCliente != null) {
                    // Rows.Clear keeps the table's columns, so the grid stays bound to the same
                    // schema and only loses its rows.
                    dtCliente.Rows.Clear();
                    cdgvAgendados.DataSource = dtCliente;
                }
                if (dtDocumentos != null) {
                    dtDocumentos.Rows.Clear();
                    cdgvDocumentosAg.DataSource = dtDocumentos;
                }

                lblTotalDoc.Text = "$0.00";
                lblTotalPendiente.Text = "$0.00";
                lblDocumentos.Text = "";

                txtCliente.Enabled = false;
                // idCliente -1 and an empty ccodigoC mark that no client is selected; txtCliente
                // stays disabled until something enables it again.
                idCliente = -1;
                ccodigoC = "";
            }
        }

        /// <summary>
        /// Closes the contact menu, re-enables the client grid and stores the typed contact once
        /// for each selected client row.
        /// </summary>
        private void GuardarContacto(object sender, EventArgs e) {
            // The flag is raised before the menu is closed, so it is already true while the close
            // happens.
            closinContextCo = true;
            cdgvAgendados.Enabled = true;
            cmsContacto.Close();

            string nombre = tstxbContNom.TextBox.Text;
            string correo = tstxbCorreo.TextBox.Text;
            string celular = tstbxTelefono.TextBox.Text;
            string nota = cmstbxNota.TextBox.Text;
            // The four fields travel as one pipe-separated string, in the form
            // nombre|correo|celular|nota. Empty fields still keep their separators.
            string datosContacto = nombre+ "|" + correo + "|" + celular+ "|" + nota;
            if (cdgvAgendados.Rows.Count > 0) {
                // Column 6 of each selected row is passed as the client key, so several selected
                // clients each receive the same contact.
                foreach (DataGridViewRow row in cdgvAgendados.SelectedRows) {
                   datos.InsertarContacto(empresa, row.Cells[6].Value.ToString(), datosContacto);
                }
            }
            // The message appears whatever the inserts did, even when the grid is empty or no row
            // is selected.
            MessageBox.Show(null, "¡Contacto guardado con exito!", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void tsmiFiltro_Click(object sender, EventArgs e) {
            FiltrarCliente(true);
        }

        /// <summary>
        /// Builds the calendar for anio/mes and appends it to cdgvCalendario, then keeps the week
        /// list in calAux. It does not clear the grid itself, so every caller clears the rows
        /// first; otherwise the new month would be added below the old one.
        /// </summary>
        public void GetValues() {
            List<MCalendario> calendarioGeneral = new List<MCalendario>();//generar 6 filas
            List<DiaModel> dias = new List<DiaModel>();//generar los dias de cada fila
            
            int daysInMonth = DateTime.DaysInMonth(anio, mes);//numero de dias del mes seleccionado
            
            DateTime primerDiaMes = Convert.ToDateTime(string.Format("{0}-{1}-{2}", anio, mes, 1));//obtenemos el primer dia
            DateTime ultimoDiaMes = Convert.ToDateTime(string.Format("{0}-{1}-{2}", anio, mes, daysInMonth));//obtenemos el ultimo dia
            // DayOfWeek counts Sunday as 0, so day is the number of days from the preceding Sunday
            // to the first of the month.
            int day = Convert.ToInt32(primerDiaMes.DayOfWeek);//obtenemos el dia de la semana en numero (1=lunes, 2=martes ..)

            List<MDoctosDia> lstDocumentos = new List<MDoctosDia>();//los documentos de cada dia
            //Ejecutar procedimiento aqui
            int moneda = Convert.ToInt32(cmbMonedas.SelectedValue);
            // Only the table in the first element of the returned list is read. Its rows carry a
            // yyyy-MM-dd date, a document count, a total and a unit figure.
            lstDocumentos = datos.CalendarioAgenda(empresa,anio,mes,daysInMonth,moneda);

            // For example, if the 1st is a Wednesday, day is 3 and startDate is the Sunday three
            // days earlier. If the 1st is a Sunday, startDate is the 1st itself.
            DateTime startDate = primerDiaMes.AddDays(-day);//obtenemos la fecha del domingo antes del mes
            int n = 0; //variable para recorrer los dias de la semana
            int fila = 0; //variable para recorrer las filas del calendario
            // The month name uses the Spanish culture and is shown in upper case next to the year.
            string nombreMes = (new DateTime(anio, mes, 1)).ToString("MMMM", CultureInfo.CreateSpecificCulture("es"));
            lblFecha.Text = string.Format("{0} {1}", nombreMes.ToUpper(), anio);
            bool month;
            
            for (int i = 1; i <= 6; i++) {//generamos el numero de filas
                calendarioGeneral.Add(new MCalendario() { anio = anio, mes = mes, fila = i});
            }
            
            month = false;
            // 42 cells make six full Sunday-to-Saturday weeks. That is enough for any month, since
            // at most six days come before the 1st and a month has at most 31 days.
            for (int i = 0; i < 42; i++) {//empezando desde el domingo anterior y terminando con el domingo que le sigue al domingo del ultimo dia
                month = false;
                DateTime fecha = startDate.AddDays(i);
                int numDoc = 0;
                double numTotal = 0;
                double numUni = 0;
                if (lstDocumentos.Count > 0) {
                    if (lstDocumentos[0].datos != null) {
                        // Each day scans every result row, and a later row with the same date
                        // overwrites an earlier one. Days with no match keep zero counts.
                        foreach (DataRow dr in lstDocumentos[0].datos.Rows) {
                            if (fecha.ToString("yyyy-MM-dd") == dr[0].ToString()) {
                                numDoc = Convert.ToInt32(dr[1]);
                                numTotal = Convert.ToDouble(dr[2]);
                                numUni = Convert.ToDouble(dr[3]);
                            }
                        }
                    }
                }

                // Both bounds are midnight dates, so a day counts as in the month when it falls
                // from the 1st to the last day inclusive.
                if (DateTime.Compare(primerDiaMes, fecha) <= 0 && DateTime.Compare(ultimoDiaMes, fecha) >= 0) {
                    month = true;
                }

                // Since startDate is always a Sunday, n equals the weekday of fecha. Each weekday
                // list holds exactly one DiaModel.
                switch (n) {//según el numero de dia de la semana, siendo (1=lunes, 2= martes..., 0= domingo)
                    case 0:
                        calendarioGeneral[fila].dom = new List<DiaModel>();
                        calendarioGeneral[fila].dom.Add(new DiaModel() { month = month, dia = fecha.Day, numDocs = numDoc, fecha = fecha.ToString("yyyy-MM-dd"), numtotal = numTotal, numUnidades = numUni});
                        break;
                    case 1:
                        calendarioGeneral[fila].lun = new List<DiaModel>();
                        calendarioGeneral[fila].lun.Add(new DiaModel() { month = month, dia = fecha.Day, numDocs = numDoc, fecha = fecha.ToString("yyyy-MM-dd"), numtotal = numTotal, numUnidades = numUni });
                        break;
                    case 2:
                        calendarioGeneral[fila].mar = new List<DiaModel>();
                        calendarioGeneral[fila].mar.Add(new DiaModel() { month = month, dia = fecha.Day, numDocs = numDoc, fecha = fecha.ToString("yyyy-MM-dd"), numtotal = numTotal, numUnidades = numUni });
                        break;
                    case 3:
                        calendarioGeneral[fila].mie = new List<DiaModel>();
                        calendarioGeneral[fila].mie.Add(new DiaModel() { month = month, dia = fecha.Day, numDocs = numDoc, fecha = fecha.ToString("yyyy-MM-dd"), numtotal = numTotal, numUnidades = numUni });
                        break;
                    case 4:
                        calendarioGeneral[fila].jue = new List<DiaModel>();
                        calendarioGeneral[fila].jue.Add(new DiaModel() { month = month, dia = fecha.Day, numDocs = numDoc, fecha = fecha.ToString("yyyy-MM-dd"), numtotal = numTotal, numUnidades = numUni });
                        break;
                    case 5:
                        calendarioGeneral[fila].vie = new List<DiaModel>();
                        calendarioGeneral[fila].vie.Add(new DiaModel() { month = month, dia = fecha.Day, numDocs = numDoc, fecha = fecha.ToString("yyyy-MM-dd"), numtotal = numTotal, numUnidades = numUni });
                        break;
                    case 6:
                        calendarioGeneral[fila].sab = new List<DiaModel>();
                        calendarioGeneral[fila].sab.Add(new DiaModel() { month = month, dia = fecha.Day, numDocs = numDoc, fecha = fecha.ToString("yyyy-MM-dd"), numtotal = numTotal, numUnidades = numUni });
                        //ultimo dia de la semana de la fila
                        break;
                }
                n++;
                // After Saturday, the next date starts a new week row.
                if (n > 6) {
                    fila++;
                    n = 0;
                }
            }

            //Dibujar
            bool pintarUnidades = true;
            var info = new List<StringBuilder>();
            var diasMes = new Dictionary<string, bool>();
            // Each week adds two grid rows: first the day numbers, then the text for those days.
            // Day rows therefore sit at even indexes and text rows at odd ones.
            foreach (MCalendario _c in calendarioGeneral) {//semana por semana
                for (int i = 1; i <= 7; i++) { //cada dia de esa semana
                    int docs= 0, diaAux= 0; double tot= 0, uni= 0;
                    bool mes = false;
                    switch (i-1) {
                        case 0:
                            mes = _c.dom[0].month;
                            diaAux = _c.dom[0].dia;
                            docs = _c.dom[0].numDocs;
                            tot = _c.dom[0].numtotal;
                            uni = _c.dom[0].numUnidades;
                            break;
                        case 1:
                            mes = _c.lun[0].month;
                            diaAux = _c.lun[0].dia;
                            docs = _c.lun[0].numDocs;
                            tot = _c.lun[0].numtotal;
                            uni = _c.lun[0].numUnidades;
                            break;
                        case 2:
                            mes = _c.mar[0].month;
                            diaAux = _c.mar[0].dia;
                            docs = _c.mar[0].numDocs;
                            tot = _c.mar[0].numtotal;
                            uni = _c.mar[0].numUnidades;
                            break;
                        case 3:
                            mes = _c.mie[0].month;
                            diaAux = _c.mie[0].dia;
                            docs = _c.mie[0].numDocs;
                            tot = _c.mie[0].numtotal;
                            uni = _c.mie[0].numUnidades;
                            break;
                        case 4:
                            mes = _c.jue[0].month;
                            diaAux = _c.jue[0].dia;
                            docs = _c.jue[0].numDocs;
                            tot = _c.jue[0].numtotal;
                            uni = _c.jue[0].numUnidades;
                            break;
                        case 5:
                            mes = _c.vie[0].month;
                            diaAux = _c.vie[0].dia;
                            docs = _c.vie[0].numDocs;
                            tot = _c.vie[0].numtotal;
                            uni = _c.vie[0].numUnidades;
                            break;
                        case 6:
                            mes = _c.sab[0].month;
                            diaAux = _c.sab[0].dia;
                            docs = _c.sab[0].numDocs;
                            tot = _c.sab[0].numtotal;
                            uni = _c.sab[0].numUnidades;
                            break;
                        default:
                            break;
                    }

                    //checar si ese dia no tiene docs, para no pintar unidades y ocultar totales
                    if (docs <= 0) {
                        // A day with no documents gets a blank text cell instead of the three
                        // totals lines.
                        pintarUnidades = false;
                    }

                    var nuevaFila = new StringBuilder();
                    // Keys are the two-digit day numbers. Seven consecutive dates never repeat a
                    // day number, even across a month boundary (for example 28 to 03), so Add does
                    // not throw within a week.
                    diasMes.Add(diaAux.ToString("00") + "", mes);
                    if (pintarUnidades) {
                        nuevaFila.AppendLine(string.Format("Docs: {0}", docs));
                        nuevaFila.AppendLine("Total: $" + tot.ToString("N2"));
                        nuevaFila.AppendLine("Unid: " + uni.ToString("N2"));
                        
                    } else {
                        // This cell holds only a line break, which trims to empty, so
                        // GetInfoDocumentos ignores clicks on it.
                        nuevaFila.AppendLine("");
                    }
                    info.Add(nuevaFila);
                    // The flag is restored so that the next day starts from showing its totals
                    // again.
                    pintarUnidades = true;
                }
                DataGridViewRow filaNueva = new DataGridViewRow();
                filaNueva.CreateCells(cdgvCalendario);//Documents
                int c = 0;
                // The day cells are filled in the dictionary's enumeration order. Days outside the
                // month are painted grey and days inside it blue, with the same colour when
                // selected so that selection does not change them.
                foreach (var item in diasMes) {
                    filaNueva.Cells[c].Value = item.Key;
                    if (!item.Value) {
                        filaNueva.Cells[c].Style.BackColor = Color.FromArgb(100, 100, 100);
                        filaNueva.Cells[c].Style.SelectionBackColor = Color.FromArgb(100, 100, 100);
                    } else {
                        filaNueva.Cells[c].Style.BackColor = Color.FromArgb(0, 99, 176);//blue
                        filaNueva.Cells[c].Style.SelectionBackColor = Color.FromArgb(0, 99, 176);
                    }
                    c++;
                }
                filaNueva.Height = 20;
                filaNueva.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                filaNueva.DefaultCellStyle.ForeColor = Color.White;
                filaNueva.DefaultCellStyle.SelectionForeColor = Color.White;
                
                cdgvCalendario.Rows.Add(filaNueva);
                // The StringBuilders are stored as cell values, and the grid shows their text.
                cdgvCalendario.Rows.Add(new object[] { info[0], info[1], info[2], info[3], info[4], info[5], info[6]});
                info.Clear();
                diasMes.Clear();
            }
            // The week models are kept in calAux after the grid is drawn.
            calAux = calendarioGeneral;
        }

        /// <summary>
        /// A click on a text row that is not blank opens the document list for that day as a modal
        /// dialog.
        /// </summary>
        private void GetInfoDocumentos(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0) { return; }
            // Odd rows are the text rows; the day number is read from the row directly above.
            if (e.RowIndex % 2 != 0) {
                if (cdgvCalendario.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim() != "") {
                    // The date is built from the current anio and mes, padded as yyyy-MM-dd,
                    // because the day cell already holds two digits.
                    string fecha =  string.Format("{0}-{1}-{2}", anio, mes.ToString("00"), cdgvCalendario.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value);
                    int moneda = Convert.ToInt32(cmbMonedas.SelectedValue);
                    FrmDocumentosEntregaCalendario frm = new FrmDocumentosEntregaCalendario("",fecha, empresa, 2, moneda, -1, "");
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Going back from mes 1 gives mes 12 of the previous anio. The grid is cleared before the
        /// rebuild.
        /// </summary>
        private void RetrocederMes(object sender, EventArgs e) {
            mes--;
            if (mes < 1) {
                mes = 12;
                anio--;
            }
            cdgvCalendario.Rows.Clear();
            GetValues();
        }

        /// <summary>
        /// Going forward from mes 12 gives mes 1 of the next anio.
        /// </summary>
        private void AvanzarMes(object sender, EventArgs e) {
            mes++;
            if (mes > 12) {
                mes = 1;
                anio++;
            }
            cdgvCalendario.Rows.Clear();
            GetValues();
        }

        /// <summary>
        /// The tab and mode buttons are disabled before the worker starts, so the user cannot
        /// change the view while the report runs.
        /// </summary>
        private void GenerarReporte(object sender, EventArgs e) {
            tabAgenda.Enabled = false;
            rbAgendados.Enabled = false;
            rbNoAgendados.Enabled = false;
            bgwReportePromesa.RunWorkerAsync();
        }

        private async void tabAgenda_SelectedIndexChanged(object sender, EventArgs e) {
        }


        /// <summary>
        /// SelectionChangeCommitted is raised only by a user choice, so setting the currency in
        /// code does not rebuild the calendar.
        /// </summary>
        private void cmbMonedas_SelectionChangeCommitted(object sender, EventArgs e) {
            cdgvCalendario.Rows.Clear();
            GetValues();
        }

        /// <summary>
        /// The progress panel is shown before the export worker starts.
        /// </summary>
        private void ExportarExcel(object sender, EventArgs e) {
            pnlProgresBar.Visible = true;
            bgwReporte.RunWorkerAsync();
        }

        /// <summary>
        /// Rebuilds the same month, for example to pick up new data.
        /// </summary>
        private void RecargarCalendario(object sender, EventArgs e) {
            cdgvCalendario.Rows.Clear();
            GetValues();
        }

        /// <summary>
        /// Requires the generaEdoCta permission, at least one row in the client grid and no running
        /// process. It then asks for the statement options and starts the generation worker.
        /// </summary>
        private void AbrirGenerarEstado(object sender, EventArgs e) {

            if (!generaEdoCta) {
                MessageBox.Show(null, "Su usuario no tiene los permisos necesarios para generar estados de cuenta, comuníquese con el proveedor del sistema", "Atención", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (cdgvAgendados.Rows.Count > 0 && !process) {//carga de documentos
                FrmGenerarEdoCuenta genEdos = new FrmGenerarEdoCuenta(empresa, idEmpresas, formatoFecha);
                genEdos.ShowDialog();

                // ShowDialog does not dispose the dialog when it closes, so its combos can still
                // be read here.
                if (genEdos.estatus) {//si se cierra con el estatus de confirmado
                    //guardamos valores de concepto seleccionado, plantilla seleccionada e indice del reporte seleccionado
                    conceptoSeleccionado = Convert.ToInt32(genEdos.cbConcepto.SelectedValue);
                    plantillaSeleccionada = Convert.ToInt32(genEdos.cbPlantilla.SelectedValue);
                    reporteSeleccionado = genEdos.cbDocumento.Text;

                    //Limitamos la carga del resto del formulario 
                    pnlProgresBar.Visible = true;
                    // process is set before the worker starts. This blocks ReiniciarFormulario and
                    // any new generation while the worker runs.
                    process = true;
                    //llamamos al trabajador de generacion de reportes
                    bgwGenerarEdo.RunWorkerAsync();
                }
            } else {
                MessageBox.Show(null, "Debe de haber documentos agendados y no debe de estar ejecutandose un proceso de lectura para generar un documento", 
                    "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
