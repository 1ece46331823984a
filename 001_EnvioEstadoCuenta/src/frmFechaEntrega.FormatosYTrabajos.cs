/*
 * Filters and reformats text-box input as numbers, money or dates, and runs a document search from
 * a background worker. The worker shows the progress panel, calls BuscarDocumentosB to read the
 * filter controls, query datos.Documentos and bind the first result's table to cdgvDocumentos with
 * totals, then resets the filters through CleanB. Two fields carry state between these steps:
 * documentosVacios, set by the search and read when the worker completes, and edicion, flipped on
 * completion before CleanB reloads the concept combo. Double-clicking a grid row opens a modal
 * calendar window for that document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.CustomControls;
using ClscDocumentoEntrega = sku_6._mdtl;

namespace EnvioEstadoCuenta
{
    public partial class frmFechaEntrega : Form
    {
        #region Formulario

        #region Eventos

        //Solo permite teclas numnericas y punto decimal en textbox
        private void EventDecimal(Object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            // The cast assumes the handler is attached only to TextBox controls; any other sender
            // throws InvalidCastException.
            TextBox txtNumber = (TextBox)sender;
            if (key == (char)Keys.Back)
            {
                //Permite tecla retroceso
                e.Handled = false;
            }
            else
            {
                // The key is appended to the end of the whole text and the result must parse as a
                // decimal. A lone "." fails to parse, so a leading point is rejected; with "." as
                // the culture's decimal separator, "1.5" plus "." gives "1.5.", which also fails,
                // blocking a second point.
                decimal i;
                //Si el caracter es punto, o número y al concatenar con el número anterior mide más que solo un punto
                //sale función, sino oculta el carácter
                if (!((char.IsDigit(key) || key == '.') && 
                    decimal.TryParse(txtNumber.Text + key.ToString(), out i)))
                    e.Handled = true;
            }
        }

        //Solo permite teclas numnericas en textbox
        private void EventNumber(Object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            TextBox txtNumber = (TextBox)sender;
            if (key == (char)Keys.Back)
            {
                //Permite tecla retroceso
                e.Handled = false;
            }
            else
            {
                // Digits are accepted only while the appended text still parses as a decimal, so
                // input stops once the value would pass the decimal range. For example, "123" plus
                // "4" gives "1234", which is accepted.
                decimal i;
                //Si el caracter es número sale función, sino oculta el carácter
                if (!(char.IsDigit(key) && 
                      decimal.TryParse(txtNumber.Text + key.ToString(), out i)))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// '$' and ',' become spaces, then letters and spaces are removed. A failed parse leaves 0,
        /// which shows as currency zero. Under a US culture, "$1,234.5" becomes "1234.5" and is
        /// shown as "$1,234.50".
        /// </summary>
        private void FormatMoney(Object sender, EventArgs e)
        {
            TextBox txtNumber = (TextBox)sender;
            String num = txtNumber.Text.Replace('$', ' ').Replace(',', ' ');
            num = Regex.Replace(num, "[A-Za-z ]", "");
            Double number = 0;

            Double.TryParse(num, out number);
            txtNumber.Text = String.Format("{0:C2}", number);
        }

        /// <summary>
        /// Strips money text the same way as FormatMoney but shows a plain number with up to two
        /// decimals, so "$1,234.50" becomes "1234.5" for editing; FormatMoney turns it back into
        /// currency.
        /// </summary>
        private void FocusMoney(Object sender, EventArgs e)
        {
            TextBox txtNumber = (TextBox)sender;
            String num = txtNumber.Text.Replace('$', ' ').Replace(',', ' ');
            num = Regex.Replace(num, "[A-Za-z ]", "");
            Double number = 0;
            Double.TryParse(num, out number);
            txtNumber.Text = String.Format("{0:0.##}", number);
        }
        
        /// <summary>
        /// Removes slashes and letters and pads the number to eight digits. For example,
        /// "12/05/2023" becomes "12052023", and "1/05/2023" becomes "01052023".
        /// </summary>
        private void FocusDate(Object sender, EventArgs e)
        {
            TextBox txtNumber = (TextBox)sender;
            String num = txtNumber.Text.Replace('/', ' ');
            num = Regex.Replace(num, "[A-Za-z ]", "");
            Double number = 0;
            Double.TryParse(num, out number);
            txtNumber.Text = String.Format("{0:00000000}", number);
        }

        
        /// <summary>
        /// In a numeric format string the slashes are literal and the digit placeholders fill from
        /// the right, so 12052023 shows as "12/05/2023" and 1052023 as "1/05/2023". Empty or
        /// unparseable text becomes 0 and shows as "//".
        /// </summary>
        private void FormatDate(Object sender, EventArgs e)
        {
            TextBox txtNumber = (TextBox)sender;
            String num = txtNumber.Text.Replace('/', ' ');
            num = Regex.Replace(num, "[A-Za-z ]", "");
            Double number = 0;
            Double.TryParse(num, out number);
            txtNumber.Text = String.Format("{0:##/##/####}", number);
        }

        private void SelecionaSinEstatus(Object sender, EventArgs e)
        {
            //Selecciona documentos sin Estatus
            if (cdgvDocumentos.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Commits any pending checkbox edit first, so the value being edited cannot
                // overwrite the selection set below.
                cdgvDocumentos.EndEdit();

                foreach (DataGridViewRow row in cdgvDocumentos.Rows)
                {
                    // Rows with a blank bEntregado value are checked and every other row is
                    // unchecked, so earlier manual selections are replaced.
                    if (row.Cells["bEntregado"].Value.ToString().Trim() == "")
                    {
                        var cell = row.Cells["cbxSeleccionarFila"] as DataGridViewCheckBoxCell;
                        cell.Value = true;
                    }
                    else
                    {
                        var cell = row.Cells["cbxSeleccionarFila"] as DataGridViewCheckBoxCell;
                        cell.Value = false;
                    }
                }

                Cursor.Current = Cursors.Default;
            }

            // The header checkbox is cleared even when the grid has no rows.
            headerCheckBox.Checked = false;
        }

        #endregion

        #endregion

        #region Background Workers

        private void bgwEnter_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs off the UI thread, so controls are changed through Invoke.
            pnlProgresBar.Invoke((MethodInvoker) (() => pnlProgresBar.Visible = true));
            this.BuscarDocumentosB();
            // The filters are reset here only when the search left rows in the grid; the completed
            // handler resets them again in either case.
            if (cdgvDocumentos.Rows.Count > 0)
                this.CleanB();
        }

        private void bgwEnter_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void bgwEnter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When documentosVacios is false, the last search found no data while old rows were
            // still bound. The bound table's rows are cleared so the grid does not show stale
            // results.
            if (!documentosVacios)
            {
                DataTable dt = new DataTable();
                // DataSource is read on the UI thread; the cast gives null if nothing is bound,
                // which the next check handles.
                cdgvDocumentos.Invoke((MethodInvoker)(() => dt = (DataTable)cdgvDocumentos.DataSource));

                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        dt.Rows.Clear();
                        cdgvDocumentos.DataSource = dt;
                    }
                }
            }
            pnlProgresBar.Invoke((MethodInvoker)(() => pnlProgresBar.Visible = false));

            // edicion is flipped before CleanB, which passes it to llenarComboEntrega, so the
            // concept list is reloaded with the new value.
            edicion = !edicion;
            this.CleanB();
        }

        private void bgwLimpiar_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void bgwLimpiar_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void bgwLimpiar_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

        #region Metodos

        #region Tool Strip optionts

        #region Buscar documentos

        public void BuscarDocumentosB()
        {
            var serieFil = txtSerie.Text;
            var folioFil = txtFolio.Text;
            var aux = "";
            string enumFilter = "";
            // A concept value of -1 means no single concept is chosen, and the document-type
            // checkboxes decide the concepts instead.
            cmbConcepto.Invoke((MethodInvoker)(() => aux = cmbConcepto.SelectedValue.ToString()));
            string conceptos;
            var cliente = "";
            var fechaFil = "";
            var estatusFil = "";
            bool isFiltered = false;
            cmbEstatusFiltro.Invoke((MethodInvoker)(() => estatusFil = cmbEstatusFiltro.SelectedValue.ToString()));
            bool conSaldo = false;
            double totalSt = 0;
            double totalCa = 0;


            // The client filter is the first column of the first row of linfoClientes, or empty if
            // it has no rows.
            if (linfoClientes.Rows.Count > 0)
                cliente = linfoClientes.Rows[0][0].ToString();

            // The date filter is sent only when cbxFecha is checked, as the picker value turned
            // into text with DateTime.ToString.
            if (cbxFecha.Checked)
                fechaFil = dtpFecha.Value.ToString();
 
            List<String> values = new List<string>();
           
            // A status value of 0 or more becomes a text clause for Documentos; for example, "3"
            // gives "where encoded_status =3". An empty value or -1 leaves the clause empty.
            if (estatusFil != "" && Convert.ToInt32(estatusFil) > -1)
            {
                enumFilter = "where encoded_status =" + estatusFil;
            }            

            // With a concept chosen, its value alone is used and isFiltered is set; the
            // checkboxes, including cbxDoctosCon, are ignored, so conSaldo stays false.
            if (Convert.ToInt32(aux) != -1) {
                conceptos = aux;
                isFiltered = true;
            } else {
                    if (cbxCotizacion.Checked) {
                        values.Add("22");
                       }
                    if (cbxPedidos.Checked) {
                        values.Add("59");
                    }
                    if (cbxRemision.Checked) {
                        values.Add("7");
                    }
                    if (cbxFacturas.Checked) {
                        values.Add("2");
                    }
                if (cbxDoctosCon.Checked) {
                        conSaldo = true;
                    }

                    // Checked types are joined by commas; for example, Pedidos and Facturas
                    // checked give "59,2".
                    conceptos = String.Join(",", values); 
            }
            

            // With nothing selected, the search is skipped, but the totals below are still written
            // as zero.
            if (conceptos.Trim() == "")
            {
                MessageBox.Show(null, "Seleccione un tipo de Documento valido a buscar.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else 
            {
                // Only the first element of the returned list is used.
                List<ClscDocumentoEntrega> lDoctos = datos.Documentos(sEmpresa, serieFil, folioFil, cliente, conceptos, isFiltered, conSaldo, fechaFil, cbxFecha.Checked, enumFilter);
                if (lDoctos.Count > 0)
                {
                    if (lDoctos[0].datos != null && lDoctos[0].datos.Rows.Count > 0)
                    {
                        cdgvDocumentos.Invoke((MethodInvoker)(() => cdgvDocumentos.DataSource = lDoctos[0].datos));
                        lbDoctos.Invoke((MethodInvoker) (() => lbDoctos.Text = "Total de documentos: " + lDoctos[0].datos.Rows.Count));
                        // Column 13 is summed for lblSumaImporte and column 14 for
                        // lblSumaCantidad.
                        totalSt = cdgvDocumentos.Rows.Cast<DataGridViewRow>().Sum(t => Convert.ToDouble(t.Cells[13].Value));
                        totalCa = cdgvDocumentos.Rows.Cast<DataGridViewRow>().Sum(t => Convert.ToDouble(t.Cells[14].Value));
                        cdgvDocumentos.Invoke((MethodInvoker) delegate
                        {
                            cdgvDocumentos.Sort(cdgvDocumentos.Columns[1], ListSortDirection.Ascending);
                        });
                        // documentosVacios is set true when rows were found, so the completed
                        // handler leaves the grid alone.
                        documentosVacios = true;
                    }
                    else
                    {
                        // The flag is set false only if earlier rows are still showing; with an
                        // empty grid it keeps its previous value.
                        if (cdgvDocumentos.Rows.Count > 0)
                            documentosVacios = false;
                        lbDoctos.Invoke((MethodInvoker) (() => lbDoctos.Text = "0 Documentos encontrados"));
                    }
                }
                else
                {
                    lbDoctos.Invoke((MethodInvoker) (() => lbDoctos.Text = "0 Documentos encontrados"));
                }
            }

            var totalStFormated = String.Format("{0:C2}", totalSt);
            var totalCaFormated = String.Format("{0:C2}", totalCa);
            lblSumaImporte.Invoke((MethodInvoker)(() => lblSumaImporte.Text = totalStFormated));
            lblSumaCantidad.Invoke((MethodInvoker)(() => lblSumaCantidad.Text = totalCaFormated));
            }
        #endregion

        #region Limpiar

        public void CleanB(int tipo = 0)
            {
            // The whole reset runs on the UI thread, so CleanB can be called from DoWork or from
            // the completed handler.
            this.Invoke((MethodInvoker)delegate
            {
                datos.llenarComboEntrega(ref cmbConcepto, sEmpresa, 0, edicion);

                cbxCotizacion.Checked = false;
                cbxPedidos.Checked = false;
                cbxRemision.Checked = false;
                cbxFacturas.Checked = false;

                // The combo is refilled first, so selecting value 0 applies to the new item list.
                cmbConcepto.SelectedValue = 0;

                cbxFecha.Checked = false;
                // The text matches what FormatMoney produces for zero.
                txtMonto.Text = "$0.00";
                dtpFecha.Value = DateTime.Now;
                
                setComboConstantes();

                cmbEstatusFiltro.SelectedIndex = 0;

                txtFolio.Text = "0";
                txtSerie.Text = "0";
            });
        }


        /// <summary>
        /// Vuelve los combos de valores fijos (vencimiento y asignación de responsable) a su
        /// primera opción.
        /// </summary>
        private void setComboConstantes()
        {
            // Setting SelectedIndex to 0 on an empty combo would throw
            // ArgumentOutOfRangeException, hence the item counts are checked first.
            if (cmbVencimiento.Items.Count > 0)
                cmbVencimiento.SelectedIndex = 0;
            if (cmbAsignarResponsable.Items.Count > 0)
                cmbAsignarResponsable.SelectedIndex = 0;
        }

        /// <summary>
        /// Formato de la rejilla de documentos tras enlazarla: importes en moneda y unidades con
        /// dos decimales, sin fila seleccionada.
        /// </summary>
        private void formatDgv()
        {
            cImporte.DefaultCellStyle.Format = "C2";
            cUnidades.DefaultCellStyle.Format = "N2";
            cdgvDocumentos.ClearSelection();
        }

        #endregion


        #endregion

        #region Opciones del grid

        //Activa o desactiva la edición de entregado en grid
        private void chkFechEntr_CheckedChanged(object sender, EventArgs e)
        {
            // The delivery-date picker can be edited only while the checkbox is checked.
            if (chkFechEntr.Checked)
            {
                dtpFechaEntrega.Enabled = true;
            }
            else
            {
                dtpFechaEntrega.Enabled = false;
            }
        }

        #endregion

        #endregion

        #region Doble Click en grid
        private void cdgvDocumentos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so double-clicking a header does nothing.
            if(e.RowIndex > -1) {
                // Only the text of column 8 of the clicked row identifies the document; the other
                // arguments are empty or zero. The field is replaced on each double-click.
                ventDocEntCal = new FrmDocumentosEntregaCalendario("", "", sEmpresa, 0, 0, 0, cdgvDocumentos.Rows[e.RowIndex].Cells[8].Value.ToString() );
                // ShowDialog blocks until the window closes.
                ventDocEntCal.ShowDialog();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form disposes its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
