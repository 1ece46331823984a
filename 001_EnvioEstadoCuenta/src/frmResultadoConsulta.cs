/*
 * Shows a DataTable as a read-only lookup grid with a live text filter and returns the chosen
 * row's id. A caller passes the table and a caption to setActualziarGrid, shows the form, and
 * after it closes reads getIdBusqueda, which stays 0 if no row was double-clicked. Typing filters
 * the bound table's DefaultView, and a double-click stores the row's first-cell integer and closes
 * the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    public partial class frmResultadoConsulta : Form
    {
        private int idBusqueda;
        private string nomProveedor;

        public frmResultadoConsulta()
        {
            InitializeComponent();
            configForm();
        }

        #region CONFIGURAR
        private void configForm()
        {
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
        #endregion

        private void frmResultadoConsulta_Load(object sender, EventArgs e)
        {
            // Gives the search box focus on open, so typing filters straight away.
            txtBuscar.Select();
        }

        public void setActualziarGrid(DataTable recibeDT, string recibeEtiqueta)
        {
            ltablaBusqueda.Text = recibeEtiqueta;
            // The caption label auto-sizes, so its Width already fits the new text here; a caption
            // 80 pixels wide puts the search box at Left 105.
            txtBuscar.Left = ltablaBusqueda.Width + 25;
            dgridConsulta.DataSource = recibeDT;

            dgridConsulta.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The table needs at least three columns, or these indexers throw.
            dgridConsulta.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgridConsulta.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgridConsulta.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void dgridConsulta_DoubleClick(object sender, EventArgs e)
        {
            if (dgridConsulta.CurrentRow == null) return;
            // The first cell must hold an integer value; a null or non-numeric cell makes this
            // line throw instead of closing.
            int numID = Convert.ToInt32(dgridConsulta.CurrentRow.Cells[0].Value.ToString());
            idBusqueda = numID;
            this.Close();
        }

        public int getIdBusqueda()
        {
            return idBusqueda;
        }

        public string getnomProveedor()
        {
            if (nomProveedor == null) nomProveedor = "";
            return nomProveedor;
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            // Requires setActualziarGrid to have bound a DataTable with at least two columns, or
            // the cast or the column lookup fails.
            DataTable dt = (DataTable)dgridConsulta.DataSource;
            string texto = escaparFiltro(txtBuscar.Text.Trim());
            // Filters on the last column and on column 1, whatever their names; both are written
            // into the filter bracketed, so a column name with spaces or symbols stays valid.
            dt.DefaultView.RowFilter = String.Format("[{0}] LIKE '%{1}%'", escaparColumna(dt.Columns[dt.Columns.Count - 1].ColumnName), texto) + " OR " + String.Format("[{0}] LIKE '%{1}%'", escaparColumna(dt.Columns[1].ColumnName), texto);
        }

        /// <summary>
        /// Escapes a column name for use inside brackets in a filter expression.
        /// </summary>
        private static string escaparColumna(string nombre)
        {
            return nombre.Replace("\\", "\\\\").Replace("]", "\\]");
        }

        /// <summary>
        /// Doubling quotes keeps the literal closed, and bracketing LIKE wildcards makes them match
        /// themselves: input 50%' becomes 50[%]''.
        /// </summary>
        private static string escaparFiltro(string valor)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in valor)
            {
                if (c == '\'') sb.Append("''");
                else if (c == '[' || c == ']' || c == '%' || c == '*') sb.Append('[').Append(c).Append(']');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar) || (Char.IsNumber(e.KeyChar)))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void dgridConsulta_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
