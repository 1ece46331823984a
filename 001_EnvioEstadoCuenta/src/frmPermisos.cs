/*
 * Edits one user's permission flags as a grid of checkboxes, one per name in banderas, kept in
 * chkPermisos keyed by that name. On Load, the first row from ClsDatos.Permisos sets each box and
 * the existe flag. Guardar builds an UPDATE when existe is true and an INSERT otherwise, then sets
 * existe. Each flag name is used as the checkbox key, the column name and the parameter name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.Modelos;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Permisos de un usuario: las banderas de su fila en usuarios_permisos que FrmMain.AsignarPermisos
    /// lee (ClsDatos.Permisos), mostradas y guardadas; pnlGuardar se oculta a quien no puede cambiarlas.
    /// </summary>
    public class frmPermisos : Form
    {
        /// <summary>Las columnas que FrmMain.AsignarPermisos lee para mostrar u ocultar sus menús.</summary>
        private static readonly string[] banderas = { "ENVIO", "MOD_FAC", "AGEN_CE", "AGEN_SE", "AGEN_EA", "VER_AGEN",
            "VER_MAGEN", "VER_REP_SEGAGEN", "VER_NAGEN", "VER_MNAGEN", "CALENDARIO_PROMESA", "CONFIG_SMTP", "CONFIG_ENVMAS",
            "CONFIG_USU", "EDIT_SMTP", "MOD_ENVAUTO", "BITACORA", "STATUS_F_ENTREGA", "PERMISOS", "URL_ACCESO", "CONFIGURAR_SMTP" };

        public Panel pnlGuardar;
        private short idUsuario;
        private bool existe;
        private Dictionary<string, CheckBox> chkPermisos = new Dictionary<string, CheckBox>();
        private Button btnGuardar;
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();

        public frmPermisos(short idUsuario)
        {
            this.idUsuario = idUsuario;
            InitializeComponent();
            this.Text = "Permisos del Usuario " + idUsuario.ToString();
        }

        private void frmPermisos_Load(object sender, EventArgs e)
        {
            List<sku_6._mdtl> datos = new ClsDatos().Permisos(idUsuario);
            // existe needs a first result holding a table with at least one row. Only row 0 is
            // read, and with no row every box ends unchecked.
            existe = datos.Count > 0 && datos[0].datos != null && datos[0].datos.Rows.Count > 0;
            foreach (KeyValuePair<string, CheckBox> chk in chkPermisos)
            {
                // A NULL column leaves its box unchecked instead of reaching Convert.ToBoolean,
                // which cannot convert DBNull.
                chk.Value.Checked = existe && datos[0].datos.Rows[0][chk.Key] != DBNull.Value && Convert.ToBoolean(datos[0].datos.Rows[0][chk.Key]);
            }
        }

        /// <summary>
        /// Actualiza la fila del usuario; si no tiene, la agrega con el siguiente idPermiso y las demás
        /// banderas de la tabla en 0.
        /// </summary>
        private void GuardarPermisos(object sender, EventArgs e)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQL();
            SqlCommand comando = new SqlCommand("", conexion);
            List<string> columnas = new List<string>();
            foreach (KeyValuePair<string, CheckBox> chk in chkPermisos)
            {
                columnas.Add(chk.Key);
                // Parameters are named after their column, for example @ENVIO for ENVIO, so both
                // statements below can refer to them by column name.
                comando.Parameters.AddWithValue("@" + chk.Key, chk.Value.Checked);
            }
            comando.Parameters.AddWithValue("@idUsuario", (int)idUsuario);
            if (existe)
            {
                // Produces SET ENVIO = @ENVIO, MOD_FAC = @MOD_FAC, and so on for every flag,
                // filtered by the user's foreign key column.
                comando.CommandText = "UPDATE " + Schema.TBL_Permisos.DBTABLE + " SET " + string.Join(", ", columnas.ConvertAll(c => c + " = @" + c)) +
                    " WHERE " + Schema.TBL_Permisos.COL_fkusuario + " = @idUsuario";
            }
            else
            {
                List<string> valores = columnas.ConvertAll(c => "@" + c);
                foreach (MTablaSql campo in Schema.TBL_Permisos.FIELDS)
                {
                    // Key columns and flags already listed are skipped so that no column is named
                    // twice; every other table column gets a literal 0.
                    if (campo.name == Schema.TBL_Permisos.COL_fkusuario || campo.name == Schema.TBL_Permisos.COL_pk || columnas.Contains(campo.name)) continue;
                    columnas.Add(campo.name);
                    valores.Add("0");
                }
                columnas.Add(Schema.TBL_Permisos.COL_fkusuario);
                valores.Add("@idUsuario");
                columnas.Add(Schema.TBL_Permisos.COL_pk);
                valores.Add("@idPermiso");
                // The new primary key is the current maximum plus one, read on the same
                // connection; a maximum of 7 gives 8.
                comando.Parameters.AddWithValue("@idPermiso", objFunciones.doObtenerMaximo(Schema.TBL_Permisos.DBTABLE, Schema.TBL_Permisos.COL_pk, conexion) + 1);
                comando.CommandText = "INSERT INTO " + Schema.TBL_Permisos.DBTABLE + " (" + string.Join(", ", columnas) + ") VALUES (" + string.Join(", ", valores) + ")";
            }
            comando.ExecuteNonQuery();
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // After the first insert the row exists, so pressing Guardar again takes the UPDATE
            // branch instead of adding another row.
            existe = true;
            MessageBox.Show("Información Guardada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The Fill table is added before the Bottom panel because docking is laid out from the
        /// back of the z-order, so the panel claims its strip first.
        /// </summary>
        private void InitializeComponent()
        {
            TableLayoutPanel tabla = new TableLayoutPanel();
            tabla.ColumnCount = 3;
            tabla.Dock = DockStyle.Fill;
            tabla.Padding = new Padding(10);
            foreach (string bandera in banderas)
            {
                CheckBox chk = new CheckBox();
                chk.Name = "chk" + bandera;
                chk.Text = bandera;
                chk.AutoSize = true;
                chkPermisos.Add(bandera, chk);
                tabla.Controls.Add(chk);
            }
            btnGuardar = new Button();
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Text = "Guardar";
            btnGuardar.Location = new Point(10, 8);
            btnGuardar.Size = new Size(90, 25);
            btnGuardar.Click += new EventHandler(GuardarPermisos);
            pnlGuardar = new Panel();
            pnlGuardar.Name = "pnlGuardar";
            pnlGuardar.Dock = DockStyle.Bottom;
            pnlGuardar.Height = 40;
            pnlGuardar.Controls.Add(btnGuardar);
            this.Controls.Add(tabla);
            this.Controls.Add(pnlGuardar);
            this.BackColor = Color.White;
            this.ClientSize = new Size(560, 300);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(frmPermisos_Load);
        }
    }
}
