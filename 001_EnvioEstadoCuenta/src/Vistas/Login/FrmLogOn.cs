using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using sku_6;

namespace EnvioEstadoCuenta.Vistas.Login
{
    /// <summary>
    /// Inicio de sesión: deja en sus campos públicos la empresa y el usuario con que se entró.
    /// exit queda en true cuando se cierra sin entrar (login en false).
    /// </summary>
    public class FrmLogOn : Form
    {
        public bool exit = true, login = false, bpermiso = false;
        public string empresa = "", nomEmpresa = "", ruta = "", usuario = "", formatoFecha = "", fechaVence = "", licencia = "";
        public int idEmpresa = -1, idUsuario = -1;

        /// <summary>
        /// Formato de las fechas que se mandan a SQL Server: yyyyMMdd se lee igual con cualquier idioma del servidor.
        /// </summary>
        const string FormatoFechaSql = "yyyyMMdd";

        internal TextBox txtUsuario = new TextBox(), txtPassword = new TextBox { UseSystemPasswordChar = true };
        internal ComboBox cmbEmpresa = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        internal Button btnAceptar = new Button { Text = "Aceptar" }, btnSalir = new Button { Text = "Salir" };
        ClsDatos datos = new ClsDatos();
        clsMensajes mensajes = new clsMensajes();
        int intentos = 0;

        public FrmLogOn()
        {
            Text = "Inicio de sesión";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(320, 170);
            TableLayoutPanel tabla = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(10) };
            tabla.Controls.Add(new Label { Text = "Usuario", AutoSize = true }, 0, 0);
            tabla.Controls.Add(txtUsuario, 1, 0);
            tabla.Controls.Add(new Label { Text = "Contraseña", AutoSize = true }, 0, 1);
            tabla.Controls.Add(txtPassword, 1, 1);
            tabla.Controls.Add(new Label { Text = "Empresa", AutoSize = true }, 0, 2);
            tabla.Controls.Add(cmbEmpresa, 1, 2);
            tabla.Controls.Add(btnSalir, 0, 3);
            tabla.Controls.Add(btnAceptar, 1, 3);
            txtUsuario.Width = txtPassword.Width = cmbEmpresa.Width = 180;
            Controls.Add(tabla);
            AcceptButton = btnAceptar;
            btnAceptar.Click += btnAceptar_Click;
            btnSalir.Click += (s, e) => Close();
            Load += (s, e) => CargarEmpresas();
        }

        /// <summary>
        /// Las empresas activas del sistema de contabilidad (ClsDatos.Empresas): se muestra la razón social
        /// y se guarda el nombre de su base de datos.
        /// </summary>
        internal void CargarEmpresas()
        {
            List<_mdtl> empresas = datos.Empresas();
            if (empresas.Count > 0 && empresas[0].datos != null)
            {
                cmbEmpresa.DataSource = empresas[0].datos;
                cmbEmpresa.DisplayMember = "C_RAZONSOCIAL";
                cmbEmpresa.ValueMember = "C_NOMBRECOMPLETO";
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (cmbEmpresa.SelectedItem == null)
            {
                MessageBox.Show("Seleccione una empresa.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<_mdtl> usuarios = datos.ValidaUsuario(txtUsuario.Text.Trim(), txtPassword.Text);
            if (usuarios.Count == 0 || usuarios[0].datos == null || usuarios[0].datos.Rows.Count == 0)
            {
                // Mensajes de clsMensajes: 1.er y 2.o intento incorrecto (6, 7), al 3.o (5) se cierra.
                intentos++;
                mensajes.msjGenerales(Text, intentos == 1 ? 6 : intentos == 2 ? 7 : 5);
                if (intentos >= 3)
                {
                    Close();
                }
                return;
            }
            DataRow fila = usuarios[0].datos.Rows[0];
            if (fila["estatus"] != DBNull.Value && !Convert.ToBoolean(fila["estatus"]))
            {
                mensajes.msjGenerales(Text, 4);
                return;
            }
            // La licencia de la empresa (ClsDatos.Licencia): tipo 0 trae "vencimiento | licencia".
            string nombreBd = cmbEmpresa.SelectedValue.ToString();
            List<_error_model> licencias = datos.Licencia(nombreBd);
            _error_model valida = licencias.Find(l => l.tipo == 0);
            if (valida == null)
            {
                MessageBox.Show(licencias.Count > 0 ? licencias[0].mensaje : "El número de licencia es incorrecto", "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string[] partes = valida.mensaje.Split('|');
            Sesion(fila, DateTime.ParseExact(partes[0].Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture).ToShortDateString(), partes[1].Trim());
            Close();
        }

        /// <summary>
        /// Deja la sesión en los campos públicos que lee el splash: el usuario validado, la empresa elegida (con la carpeta de sus datos, que abre el SDK) y
        /// la licencia vigente (su vencimiento también en FuncionesGlobales, que lee la ventana principal).
        /// </summary>
        internal void Sesion(DataRow fila, string vence, string licenciaVigente)
        {
            DataRowView empresaElegida = (DataRowView)cmbEmpresa.SelectedItem;
            empresa = empresaElegida["C_NOMBRECOMPLETO"].ToString();
            nomEmpresa = empresaElegida["C_RAZONSOCIAL"].ToString();
            idEmpresa = Convert.ToInt32(empresaElegida["I_IDEMPRESA"]);
            ruta = empresaElegida["C_RUTADATOS"].ToString();
            usuario = fila["Nombre_Usuario"].ToString();
            idUsuario = Convert.ToInt32(fila["id"]);
            bpermiso = fila["idPermiso"] != DBNull.Value;
            formatoFecha = FormatoFechaSql;
            fechaVence = vence;
            licencia = licenciaVigente;
            FuncionesGlobales.FechaVencimientoLicencia = vence;
            login = true;
            exit = false;
        }
    }
}
