/*
 * Manages the list of statuses for the company passed to the constructor. Each status has a name,
 * a description and a color. On load, DatosEstatus fills the grid from ClsDatos. The add and edit
 * actions set `tipo` and call Clean, which switches the form between browsing the grid and editing
 * the fields. GuardarInformacion then sends the edit to Guardar or Edicion based on `tipo`. Each
 * of these writes through ClsDatos, reloads the grid when no error is returned, and calls Clean
 * again to return to browsing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EnvioEstadoCuenta.ConfigGlobal;
using EnvioEstadoCuenta.Clases;

namespace EnvioEstadoCuenta
{
    public partial class FrmEstatus : Form
    {
        /// <summary>
        /// Data access object shared by every load, insert, update and delete.
        /// </summary>
        ClsDatos estatus = new ClsDatos();
        /// <summary>
        /// Company key passed unchanged to every ClsDatos call.
        /// </summary>
        string empresas = "";
        /// <summary>
        /// Color text chosen in the palette or read from the grid. An empty value blocks saving.
        /// </summary>
        string color = "";
        /// <summary>
        /// `idEstatus` is -1 when no row is targeted. `tipo` is 1 for add, 2 for edit and 0 before
        /// either, and 0 makes saving do nothing.
        /// </summary>
        int idEstatus = -1, tipo = 0;
        public FrmEstatus(string empresa)
        {
            empresas = empresa;
            InitializeComponent();
            // This runs after InitializeComponent, so the icon from the first access entry
            // replaces the designer's icon.
            var pnl = new ControlCompilado();
            List<InformacionControlLogin> Informacion = pnl.acceso();
            this.Icon = Informacion[0].icomodulo;
        }

        private void AbrirPaleta(object sender, EventArgs e)
        {
            cldPaletaColor.ShowDialog();
            // Masking with 0x00ffffff drops the alpha byte. For example, Color.Red (0xFFFF0000)
            // becomes 0x00FF0000 before formatting.
            color = ((cldPaletaColor.Color.ToArgb() & 0x00ffffff).ToString(Cadenas.Leer(67772)));
            // A prefix is added to the stored text to build the preview color, so `color` itself
            // holds the text without the prefix.
            pnlShow.BackColor = ColorTranslator.FromHtml((Cadenas.Leer(67780) + color));
        }
        public void DatosEstatus()
        {
            var lst = estatus.DatosEstatus(empresas);
            if (lst.Count > 0)
            {
                // An empty or null table leaves the grid's current DataSource as it was.
                if (lst[0].datos != null && lst[0].datos.Rows.Count > 0)
                {
                    cdgvEstatus.DataSource = lst[0].datos;
                }
            }
        }
        private void FrmEstatus_Load(object sender, EventArgs e)
        {
            DatosEstatus();
        }

        private void cdgvEstatus_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells use row index -1 and are skipped.
            if (e.RowIndex > -1)
            {
                // Column 3 shows no text of its own. It is painted with the color held in hidden
                // column 4.
                cdgvEstatus.Rows[e.RowIndex].Cells[3].Style.BackColor = ColorTranslator.FromHtml(string.Format(Cadenas.Leer(67786), cdgvEstatus.Rows[e.RowIndex].Cells[4].Value));
                // The selection color is set the same way, so a selected row still shows its
                // status color.
                cdgvEstatus.Rows[e.RowIndex].Cells[3].Style.SelectionBackColor = ColorTranslator.FromHtml(string.Format(Cadenas.Leer(67786), cdgvEstatus.Rows[e.RowIndex].Cells[4].Value));
            }
        }

        private void AgregarEstatus(object sender , EventArgs e)
        {
            tipo = 1;
            // The designer starts the fields, Guardar, Cancelar and palette disabled, so this
            // first Clean switches into edit mode.
            Clean();
        }

        private void lblCancelar_Click(object sender, EventArgs e)
        {
            Clean();
        }
        private void GuardarInformacion(object sender, EventArgs e)
        {
            switch (tipo)
            {
                case 1:
                    Guardar();
                    break;
                case 2:
                    Edicion();
                    break;
            }
        }

        /// <summary>
        /// Rows with id 1 or 2 cannot be edited. For other rows, Clean runs first because it
        /// empties the fields that are filled right after.
        /// </summary>
        private void EditaSeleccion(object sender , EventArgs e)
        {
            tipo = 2;
            idEstatus = Convert.ToInt32(cdgvEstatus.SelectedRows[0].Cells[0].Value.ToString());
            if (idEstatus != 1 && idEstatus != 2)
            {
                Clean();
                txtNombre.Text = cdgvEstatus.SelectedRows[0].Cells[1].Value.ToString();
                rtbDescripcion.Text = cdgvEstatus.SelectedRows[0].Cells[2].Value.ToString();
                color = cdgvEstatus.SelectedRows[0].Cells[4].Value.ToString();
                pnlShow.BackColor = ColorTranslator.FromHtml(string.Format(Cadenas.Leer(67786), cdgvEstatus.SelectedRows[0].Cells[4].Value));

            }
            else
            {
                MessageBox.Show(null, (Cadenas.Leer(67798)), (Cadenas.Leer(23784)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            
        }

        private void EliminarEstatus(object sender, EventArgs e)
        {
            idEstatus = Convert.ToInt32(cdgvEstatus.SelectedRows[0].Cells[0].Value.ToString());
            if (idEstatus == 1 || idEstatus == 2)
            {
                MessageBox.Show(null, (Cadenas.Leer(67868)), (Cadenas.Leer(23784)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                Eliminar();
            }
            
        }

        /// <summary>
        /// Every listed control's Enabled flag is flipped, not set. Each call toggles between
        /// browse mode and edit mode, so calls must come in pairs. The fields and color are always
        /// cleared.
        /// </summary>
        public void Clean()
        {
            cdgvEstatus.Enabled = !cdgvEstatus.Enabled;
            txtNombre.Enabled = !txtNombre.Enabled;
            rtbDescripcion.Enabled = !rtbDescripcion.Enabled;
            lblAgregar.Enabled = !lblAgregar.Enabled;
            picAgregar.Enabled = !picAgregar.Enabled;
            lblPaleta.Enabled = !lblPaleta.Enabled;
            picPaleta.Enabled = !picPaleta.Enabled;
            lblEdit.Enabled = !lblEdit.Enabled;
            picEdit.Enabled = !picEdit.Enabled;
            lblEliminar.Enabled = !lblEliminar.Enabled;
            picEliminar.Enabled = !picEliminar.Enabled;
            lblGuardar.Enabled = !lblGuardar.Enabled;
            picGuardar.Enabled = !picGuardar.Enabled;
            lblCancelar.Enabled = !lblCancelar.Enabled;
            picCancelar.Enabled = !picCancelar.Enabled;
            txtNombre.Text = "";
            rtbDescripcion.Text = "";
            color = "";
            pnlShow.BackColor = Color.White;
        }
        public void Guardar()
        {
            string nombre = txtNombre.Text;
            string descripcion = rtbDescripcion.Text;
            if (color !=  "" && nombre != "")
            {
                // The returned flag is true on error, and the grid reloads only when it is false.
                // Clean runs either way, which ends edit mode.
                bool error = estatus.InsertaEstatus(empresas, nombre, descripcion, color);
                if (!error)
                {
                    DatosEstatus();
                }
                Clean();
            }
            else
            {
                MessageBox.Show(null, (Cadenas.Leer(67942)), (Cadenas.Leer(23784)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        public void Edicion()
        {
            string nombre = txtNombre.Text;
            string descripcion = rtbDescripcion.Text;
            // `idEstatus` must have been set by EditaSeleccion. It is reset to -1 after the
            // attempt.
            if (color != "" && nombre != "" && idEstatus > 0)
            {
                bool error = estatus.UpdateEstatus(empresas, idEstatus, nombre, descripcion, color);
                if(!error)
                {
                    DatosEstatus();
                }
                Clean();
                idEstatus = -1;
            }
            else
            {
                MessageBox.Show(null, (Cadenas.Leer(67942)), (Cadenas.Leer(23784)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Ids 1 and 2 are checked again here, as in EliminarEstatus. No Clean call is made because
        /// deleting happens in browse mode.
        /// </summary>
        public void Eliminar()
        {
            if (idEstatus > 0 && idEstatus != 1 && idEstatus != 2)
            {
                bool error = estatus.DeleteEstatus(empresas, idEstatus);
                if (!error) {
                    DatosEstatus();
                    MessageBox.Show(null, (Cadenas.Leer(68114)), (Cadenas.Leer(23784)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                idEstatus = -1;
            }
            else
            {
                MessageBox.Show(null, (Cadenas.Leer(67868)), (Cadenas.Leer(23784)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

    }
}
