/*
 * A Windows Forms screen for managing rows of the users table: searching for one, adding, editing,
 * deleting and opening its permissions. The field tipo holds the current mode (1 add, 2 edit, 3
 * idle with the fields cleared, 4 a record loaded). Every button handler sets tipo first and then
 * calls habilitar, which enables, disables or clears the controls for that mode. Aceptar passes
 * control to aceptar or editar depending on tipo. Each database step opens a connection through
 * objFuncionesConexionSQL, runs statements built as strings through objFunciones, and closes the
 * connection. The hidden txtID holds the id of the loaded user and feeds editar, eliminar and the
 * permissions dialog.
 */
namespace EnvioEstadoCuenta
{
    using EnvioEstadoCuenta.ConfigGlobal;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmUsuarios : Form
    {
        /// <summary>
        /// Id returned by the search in buscar; 0 means no user was chosen.
        /// </summary>
        private int resultadoBusqueda;
        /// <summary>
        /// Id passed to the constructor. PermisosUsuario uses it to decide whether the permissions
        /// dialog shows its save panel.
        /// </summary>
        private int idUsuario;
        /// <summary>
        /// Id that aceptar finds for the typed login; 0 means no row has that Nombre_Usuario, so
        /// the insert may go ahead.
        /// </summary>
        private int a;
        private string formatoFecha;
        /// <summary>
        /// Mode read by habilitar and GuardarInformacion: 1 add, 2 edit, 3 idle and cleared, 4
        /// loaded after a search. No other value is set.
        /// </summary>
        private int tipo;
        /// <summary>
        /// True while the password boxes show plain text. picMuestraPass_Click flips it.
        /// </summary>
        private bool verPass;
        private clsFuncionesConexionSQL objFuncionesConexionSQL;
        private System.Data.SqlClient.SqlConnection conexion;
        private clsFunciones objFunciones;
        private IContainer components;
        private PictureBox pictureBox1;
        private TextBox txtID;
        private Panel panel18;
        private Label label16;
        private TextBox txtUsuario;
        private Panel panel1;
        private Label label3;
        private TextBox txtPassword;
        private Panel panel2;
        private Label label4;
        private TextBox txtConfirmarPassword;
        private Panel panel3;
        private Label label7;
        private TextBox txtNombreUsuario;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private PictureBox picBusca;
        private PictureBox picNuevo;
        private PictureBox picEditar;
        private PictureBox picEliminar;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panel5;
        private Label lblCancelar;
        private PictureBox picPlantilla;
        private Panel panel16;
        private Label lblAceptar;
        private PictureBox picAceptar;
        public LinkLabel lnkPermisos;
        private ToolTip totMensaje;
        private PictureBox pictureBox2;
        private PictureBox picMuestraPass;

		/// <summary>
		/// InitializeComponent must run before the icon is replaced, because the designer code sets
		/// its own icon first. If acceso returns an empty list, list[0] throws
		/// ArgumentOutOfRangeException and the form is never built.
		/// </summary>
		public frmUsuarios(string formatoFecha, int id)
        {
            this.resultadoBusqueda = 0;
            this.idUsuario = 0;
            this.a = 0;
            this.formatoFecha = "";
            this.tipo = 0;
            this.verPass = false;
            this.objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            this.objFunciones = new clsFunciones();
            this.components = null;
            this.InitializeComponent();
            ControlCompilado compilado = new ControlCompilado();
            System.Collections.Generic.List<InformacionControlLogin> list = compilado.acceso();
            this.Icon = list[0].icomodulo;
            this.formatoFecha = formatoFecha;
            this.idUsuario = id;
        }

        /// <summary>
        /// Opens the search through getSelectQueryBusqueda, then loads the chosen row into the text
        /// boxes. The caller BuscarUsuarios has already cleared the form with tipo 3.
        /// </summary>
        public void buscar()
        {
            this.conexion = this.objFuncionesConexionSQL.doConexionSQL();
            string query = "";
            string campo = "";
            string condicion = "";
            string str2 = "";
            query = "users";
            campo = "id, nombre, Nombre_Usuario";
            // Only users whose nombre, Nombre_Usuario and password are all non-empty can be
            // picked. str2 is empty, so it adds nothing to the condition.
            condicion = "WHERE nombre <> ''" + str2 + " AND Nombre_Usuario <> ''" + str2 + " AND password <> ''";
            this.resultadoBusqueda = this.objFunciones.getSelectQueryBusqueda(query, campo, condicion, this.conexion);
            if (this.resultadoBusqueda != 0)
            {
                this.txtID.Text = this.resultadoBusqueda.ToString();
                query = "users";
                campo = "id, nombre, Nombre_Usuario, password";
                condicion = "WHERE id=" + this.resultadoBusqueda.ToString();
                string str3 = this.objFunciones.getSelectQueryUsuario(query, campo, condicion, this.conexion);
                char[] separator = new char[] { '^' };
                // The row comes back as one '^'-separated string. The loop starts at index 1 and
                // uses only indices 2, 3 and 4. For example, "p0^p1^Ana^ana1^pw" fills the name
                // "Ana", the login "ana1" and "pw" in both password boxes. If there are fewer
                // parts, the later boxes stay empty.
                string[] strArray = str3.Split(separator);
                for (int i = 1; i <= (strArray.Length - 1); i++)
                {
                    switch (i)
                    {
                        case 2:
                            this.txtNombreUsuario.Text = strArray[i];
                            break;

                        case 3:
                            this.txtUsuario.Text = strArray[i];
                            break;

                        case 4:
                            this.txtPassword.Text = strArray[i];
                            this.txtConfirmarPassword.Text = strArray[i];
                            break;
                    }
                }
                // Mode 4 with habilitar(false) turns Edit and Delete on and turns New and Search
                // off while the record is shown.
                this.tipo = 4;
                this.habilitar(false);
            }
            else
            {
                this.tipo = 3;
                this.habilitar(false);
            }
            this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);
        }

        /// <summary>
        /// Updates nombre, Nombre_Usuario and password of the row with the given id. It does this
        /// only when the two password boxes match exactly; the comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        public void editar(int recibeIdUsuario)
        {
            if (this.txtPassword.Text.Equals(this.txtConfirmarPassword.Text))
            {
                this.conexion = this.objFuncionesConexionSQL.doConexionSQL();
                string tabla = "users";
                // Each single quote is doubled so the text stays inside its SQL literal. For
                // example, O'Brien becomes 'O''Brien'.
                string valor = "nombre='" + this.txtNombreUsuario.Text.Replace("'", "''") + "',Nombre_Usuario='" + this.txtUsuario.Text.Replace("'", "''") + "',password='" + this.txtPassword.Text.Replace("'", "''") + "'";
                string temp = "WHERE id=" + recibeIdUsuario.ToString();
                this.objFunciones.setUpdateQuery(tabla, valor, temp, this.conexion);
                this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);
                this.picEliminar.Enabled = false;
                this.picEditar.Enabled = false;
                this.lnkPermisos.Enabled = false;
                this.tipo = 3;
                this.habilitar(false);
                MessageBox.Show("Información Guardada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Los datos del campo Password, no son iguales!! \r\n favor de verificar", "Verificando Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Deletes the user row first and then every permisos row whose idusuario matches, using
        /// one shared connection. Afterwards the form returns to mode 3 with its fields cleared.
        /// </summary>
        public void eliminar(int recibeIdUsuario)
        {
            this.conexion = this.objFuncionesConexionSQL.doConexionSQL();
            string tabla = "users";
            string temp = "WHERE id=" + recibeIdUsuario.ToString();
            this.objFunciones.setDeleteQuery(tabla, temp, this.conexion);
            tabla = "permisos";
            temp = "WHERE idusuario=" + recibeIdUsuario.ToString();
            this.objFunciones.setDeleteQuery(tabla, temp, this.conexion);
            this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);
            this.picEditar.Enabled = false;
            this.picEliminar.Enabled = false;
            this.lnkPermisos.Enabled = false;
            this.tipo = 3;
            this.habilitar(false);
            MessageBox.Show("Información Eliminada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Runs only in add or edit mode and only when vacio finds no blank field. Whatever aceptar
        /// or editar reports, including a password mismatch, the form then goes back to mode 3 and
        /// the fields are cleared.
        /// </summary>
        private void GuardarInformacion(object sender, EventArgs e)
        {
            if ((this.tipo == 1) || (this.tipo == 2))
            {
                bool flag = this.vacio();
                if (!flag)
                {
                    if (this.tipo == 2)
                    {
                        // Convert.ToInt16 throws FormatException if txtID is empty or not numeric,
                        // and OverflowException for ids above 32767.
                        this.editar(Convert.ToInt16(this.txtID.Text));
                    }
                    if (this.tipo == 1)
                    {
                        this.aceptar();
                    }
                    this.tipo = 3;
                    this.habilitar(false);
                }
                else
                {
                    MessageBox.Show("Ingrese los datos que se le solicitan.", "Verificando Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void CancelarInformcion(object sender, EventArgs e)
        {
            this.tipo = 3;
            this.habilitar(false);
        }

        private void AgregarUsuario(object sender, EventArgs e)
        {
            this.tipo = 1;
            this.habilitar(true);
        }

        /// <summary>
        /// Opens the permissions dialog modally for the loaded txtID. The save panel is hidden when
        /// the permisos.usuario value for idUsuario, the constructor's id rather than the loaded
        /// user, comes back as "0".
        /// </summary>
        private void PermisosUsuario(object sender, EventArgs e)
        {
            if (this.txtID.Text != string.Empty)
            {
                frmPermisos permisos = new frmPermisos(Convert.ToInt16(this.txtID.Text));
                this.conexion = this.objFuncionesConexionSQL.doConexionSQL();
                string selectQueryString = this.objFunciones.getSelectQueryString("permisos", "usuario", "WHERE idusuario =" + this.idUsuario.ToString(), this.conexion);
                this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);
                if (selectQueryString == "0")
                {
                    permisos.pnlGuardar.Visible = false;
                }
                else
                {
                    permisos.pnlGuardar.Visible = true;
                }
                // ShowDialog blocks until the dialog closes, so Dispose runs only after the user
                // has finished with it.
                permisos.ShowDialog();
                permisos.Dispose();
            }
        }

        /// <summary>
        /// Edit and Permissions are switched off before the confirmation box appears. They stay off
        /// even when the user answers No, while the loaded fields remain on screen.
        /// </summary>
        private void EliminarUsuario(object sender, EventArgs e)
        {
            this.lnkPermisos.Enabled = false;
            this.picNuevo.Enabled = true;
            this.picEditar.Enabled = false;
            DialogResult result = MessageBox.Show("Quieres eliminar al Usuario?", "Advertencia", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                if (this.txtID.Text != string.Empty)
                {
                    this.eliminar(Convert.ToInt16(this.txtID.Text));
                }
                else
                {
                    MessageBox.Show("No se han cargado los datos...", "Verificando Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            this.lnkPermisos.Enabled = false;
            this.picNuevo.Enabled = true;
            this.picEliminar.Enabled = false;
            // The window title is set to "usuario" after every delete attempt, whether or not a
            // row was removed.
            this.Text = "usuario";
        }

        private void EditarUsuario(object sender, EventArgs e)
        {
            this.tipo = 2;
            this.habilitar(true);
        }

        private void frmUsuarios_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the form with mode 3 before searching, so a cancelled search leaves nothing from
        /// the previous user.
        /// </summary>
        private void BuscarUsuarios(object sender, EventArgs e)
        {
            this.tipo = 3;
            this.habilitar(false);
            this.buscar();
        }

        /// <summary>
        /// Applies the control state for the current tipo; active is the value given to the inputs
        /// and most controls, and its opposite goes to the command icons. For example, tipo 1 with
        /// true turns on the four inputs and Aceptar/Cancelar and turns off all four icons and
        /// Permisos. Tipo 3 with false turns on New and Search and turns off the rest. Any other
        /// tipo changes nothing.
        /// </summary>
        private void habilitar(bool active)
        {
            switch (this.tipo)
            {
                case 1:
                    this.txtNombreUsuario.Enabled = active;
                    this.txtUsuario.Enabled = active;
                    this.txtPassword.Enabled = active;
                    this.txtConfirmarPassword.Enabled = active;
                    this.lblCancelar.Enabled = active;
                    this.lblAceptar.Enabled = active;
                    this.lnkPermisos.Enabled = !active;
                    this.picEditar.Enabled = !active;
                    this.picEliminar.Enabled = !active;
                    this.picNuevo.Enabled = !active;
                    this.picBusca.Enabled = !active;
                    break;

                case 2:
                    this.txtNombreUsuario.Enabled = active;
                    this.txtNombreUsuario.Focus();
                    this.txtUsuario.Enabled = active;
                    this.txtPassword.Enabled = active;
                    this.txtConfirmarPassword.Enabled = active;
                    // In edit mode Permissions follows active, unlike add mode, where it is the
                    // reverse of active because the user has no id yet.
                    this.lnkPermisos.Enabled = active;
                    this.lblCancelar.Enabled = active;
                    this.lblAceptar.Enabled = active;
                    this.picEditar.Enabled = !active;
                    this.picEliminar.Enabled = !active;
                    this.picNuevo.Enabled = !active;
                    this.picBusca.Enabled = !active;
                    break;

                case 3:
                    this.picEditar.Enabled = active;
                    this.picEliminar.Enabled = active;
                    this.picNuevo.Enabled = !active;
                    this.picBusca.Enabled = !active;
                    this.lnkPermisos.Enabled = active;
                    this.lblCancelar.Enabled = active;
                    this.lblAceptar.Enabled = active;
                    this.txtNombreUsuario.Enabled = active;
                    this.txtUsuario.Enabled = active;
                    this.txtPassword.Enabled = active;
                    this.txtConfirmarPassword.Enabled = active;
                    this.txtNombreUsuario.Text = "";
                    this.txtUsuario.Text = "";
                    this.txtPassword.Text = "";
                    this.txtConfirmarPassword.Text = "";
                    // Clearing txtID makes PermisosUsuario and EliminarUsuario treat the form as
                    // having no user loaded.
                    this.txtID.Text = "";
                    break;

                case 4:
                    this.picEditar.Enabled = !active;
                    this.picEliminar.Enabled = !active;
                    this.picNuevo.Enabled = active;
                    this.picBusca.Enabled = active;
                    break;
            }
        }

        /// <summary>
        /// Each click swaps the eye image and the masking of both password boxes together, so the
        /// two boxes always show the same way.
        /// </summary>
        private void picMuestraPass_Click(object sender, EventArgs e)
		{
            verPass = !verPass;
            if (verPass)
            {
                picMuestraPass.BackgroundImage = EnvioEstadoCuenta.Properties.Resources.EyeNo;
                txtPassword.UseSystemPasswordChar = false;
                txtConfirmarPassword.UseSystemPasswordChar = false;
            }
            else
            {
                picMuestraPass.BackgroundImage = EnvioEstadoCuenta.Properties.Resources.EyeSi;
                txtPassword.UseSystemPasswordChar = true;
                txtConfirmarPassword.UseSystemPasswordChar = true;
            }
        }

        /// <summary>
        /// Returns true if any of the four inputs is empty after trimming, so a value made only of
        /// spaces counts as missing. Callers still store the untrimmed text.
        /// </summary>
        private bool vacio()
        {
            bool flag = false;
            if (this.txtNombreUsuario.Text.Trim() == string.Empty)
            {
                flag = true;
            }
            if (this.txtUsuario.Text.Trim() == string.Empty)
            {
                flag = true;
            }
            if (this.txtPassword.Text.Trim() == string.Empty)
            {
                flag = true;
            }
            if (this.txtConfirmarPassword.Text.Trim() == string.Empty)
            {
                flag = true;
            }
            return flag;
        }

		/// <summary>
		/// Adds a user only when the passwords match and the login is not taken. The connection is
		/// closed in both of those outcomes. When the passwords differ, no connection is opened.
		/// </summary>
		public void aceptar()
		{
			if (txtPassword.Text.Equals(txtConfirmarPassword.Text))
			{
				conexion = objFuncionesConexionSQL.doConexionSQL();
				a = objFunciones.getSelectQueryId("users", "id", "WHERE Nombre_Usuario='" + txtUsuario.Text.Replace("'", "''") + "'", conexion);
				if (a == 0)
				{
					string tabla = "users";
					// New ids are the current maximum plus one. For example, a users maximum of 7
					// gives id 8. The permisos id is worked out the same way from idpermisos.
					int num = objFunciones.doObtenerMaximo(
						"users",
						"id",
						conexion) + 1;
					int num2 = objFunciones.doObtenerMaximo(
						"permisos",
						"idpermisos",
						conexion) + 1;
					string columna = "id, nombre, Nombre_Usuario, password, rol";
					string valor = num.ToString() + ",'" + txtNombreUsuario.Text.Replace("'", "''") + "','" + txtUsuario.Text.Replace("'", "''") + "','" + txtPassword.Text.Replace("'", "''") + "',''";
					objFunciones.setInsertQuery(tabla, columna, valor, conexion);
					tabla = "permisos";
					columna = "idpermisos, idpersr, idusuario, pbusca, pnuevo, peditar, peliminar, ppermisos";
					// The new user gets one permisos row with idpersr 1 and all five permission
					// flags set to 1.
					valor = num2.ToString() + ",1," + num.ToString() + ",1,1,1,1,1";
					objFunciones.setInsertQuery(tabla, columna, valor, conexion);
					tipo = 3;
					habilitar(active: false);
					MessageBox.Show("Usuario Agregado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show("El Usuario que desea Agregar, ya existe.");
				}
				objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
			}
			else
			{
				MessageBox.Show("Los datos del campo Password, no son iguales!! \r\n favor de verificar", "Verificando Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns the tooltip, before the base form releases
		/// its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers: Search, New, Edit and Delete icons, the
        /// Aceptar and Cancelar labels, the Permisos link and the eye icon. The inputs, Edit,
        /// Delete, Permisos, Aceptar and Cancelar start disabled, txtID is hidden, and both
        /// password boxes start masked, matching verPass being false.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmUsuarios));
            this.pictureBox1 = new PictureBox();
            this.txtID = new TextBox();
            this.panel18 = new Panel();
            this.label16 = new Label();
            this.txtUsuario = new TextBox();
            this.panel1 = new Panel();
            this.label3 = new Label();
            this.txtPassword = new TextBox();
            this.panel2 = new Panel();
            this.label4 = new Label();
            this.txtConfirmarPassword = new TextBox();
            this.panel3 = new Panel();
            this.label7 = new Label();
            this.txtNombreUsuario = new TextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.panel4 = new Panel();
            this.pictureBox2 = new PictureBox();
            this.lnkPermisos = new LinkLabel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.picBusca = new PictureBox();
            this.picNuevo = new PictureBox();
            this.picEditar = new PictureBox();
            this.picEliminar = new PictureBox();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.panel5 = new Panel();
            this.lblCancelar = new Label();
            this.picPlantilla = new PictureBox();
            this.panel16 = new Panel();
            this.lblAceptar = new Label();
            this.picAceptar = new PictureBox();
            this.totMensaje = new ToolTip(this.components);
            this.picMuestraPass = new System.Windows.Forms.PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.panel18.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((ISupportInitialize)this.picBusca).BeginInit();
            ((ISupportInitialize)this.picNuevo).BeginInit();
            ((ISupportInitialize)this.picEditar).BeginInit();
            ((ISupportInitialize)this.picEliminar).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.panel5.SuspendLayout();
            ((ISupportInitialize)this.picPlantilla).BeginInit();
            this.panel16.SuspendLayout();
            ((ISupportInitialize)this.picAceptar).BeginInit();
            ((ISupportInitialize)this.picMuestraPass).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = EnvioEstadoCuenta.Properties.Resources.photouser;
            this.pictureBox1.Location = new Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0xb0, 0xc5);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0x3f;
            this.pictureBox1.TabStop = false;
            this.txtID.Enabled = false;
            this.txtID.Location = new Point(14, 12);
            this.txtID.Name = "txtID";
            this.txtID.Size = new Size(15, 20);
            this.txtID.TabIndex = 0x46;
            this.txtID.TabStop = false;
            this.txtID.Visible = false;
            this.panel18.BackColor = Color.FromArgb(0, 99, 0xb1);
            this.panel18.Controls.Add(this.label16);
            this.panel18.Controls.Add(this.txtUsuario);
            this.panel18.Dock = DockStyle.Fill;
            this.panel18.Location = new Point(3, 3);
            this.panel18.Name = "panel18";
            this.panel18.Size = new Size(0xed, 0x27);
            this.panel18.TabIndex = 0x44;
            this.label16.Cursor = Cursors.Hand;
            this.label16.Dock = DockStyle.Fill;
            this.label16.ForeColor = Color.White;
            this.label16.ImageAlign = ContentAlignment.MiddleLeft;
            this.label16.Location = new Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0xed, 0x13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Usuario";
            this.label16.TextAlign = ContentAlignment.MiddleLeft;
            this.txtUsuario.Dock = DockStyle.Bottom;
            this.txtUsuario.Enabled = false;
            this.txtUsuario.Location = new Point(0, 0x13);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new Size(0xed, 20);
            this.txtUsuario.TabIndex = 1;
            this.panel1.BackColor = Color.FromArgb(0, 99, 0xb1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0xed, 40);
            this.panel1.TabIndex = 0x45;
            this.label3.Cursor = Cursors.Hand;
            this.label3.Dock = DockStyle.Fill;
            this.label3.ForeColor = Color.White;
            this.label3.ImageAlign = ContentAlignment.MiddleLeft;
            this.label3.Location = new Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0xed, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Password";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.txtPassword.Dock = DockStyle.Bottom;
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new Point(0, 20);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(0xed, 20);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            this.panel2.BackColor = Color.FromArgb(0, 99, 0xb1);
            this.panel2.Controls.Add(this.picMuestraPass);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtConfirmarPassword);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0xf6, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0xed, 40);
            this.panel2.TabIndex = 70;
            this.label4.Cursor = Cursors.Hand;
            this.label4.Dock = DockStyle.Fill;
            this.label4.ForeColor = Color.White;
            this.label4.ImageAlign = ContentAlignment.MiddleLeft;
            this.label4.Location = new Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xed, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "Confirmar Password";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.txtConfirmarPassword.Dock = DockStyle.Bottom;
            this.txtConfirmarPassword.Enabled = false;
            this.txtConfirmarPassword.Location = new Point(0, 20);
            this.txtConfirmarPassword.Name = "txtConfirmarPassword";
            this.txtConfirmarPassword.Size = new Size(0xed, 20);
            this.txtConfirmarPassword.TabIndex = 0;
            this.txtConfirmarPassword.UseSystemPasswordChar = true;
            this.panel3.BackColor = Color.FromArgb(0, 99, 0xb1);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.txtNombreUsuario);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(480, 0x27);
            this.panel3.TabIndex = 0x45;
            this.label7.Cursor = Cursors.Hand;
            this.label7.Dock = DockStyle.Fill;
            this.label7.ForeColor = Color.White;
            this.label7.ImageAlign = ContentAlignment.MiddleLeft;
            this.label7.Location = new Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(480, 0x13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Nombre";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            this.txtNombreUsuario.Dock = DockStyle.Bottom;
            this.txtNombreUsuario.Enabled = false;
            this.txtNombreUsuario.Location = new Point(0, 0x13);
            this.txtNombreUsuario.Name = "txtNombreUsuario";
            this.txtNombreUsuario.Size = new Size(480, 20);
            this.txtNombreUsuario.TabIndex = 1;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 0x10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel1.Size = new Size(0x1ec, 0x9a);
            this.tableLayoutPanel1.TabIndex = 70;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 0x69);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel2.Size = new Size(0x1e6, 0x2e);
            this.tableLayoutPanel2.TabIndex = 3;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel3.Controls.Add(this.panel18, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 0x36);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel3.Size = new Size(0x1e6, 0x2d);
            this.tableLayoutPanel3.TabIndex = 2;
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Controls.Add(this.lnkPermisos);
            this.panel4.Controls.Add(this.txtID);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0xf6, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0xed, 0x27);
            this.panel4.TabIndex = 70;
            this.pictureBox2.Image = EnvioEstadoCuenta.Properties.Resources.permisos3;
            this.pictureBox2.Location = new Point(0x7d, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x2d, 0x24);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 0x4b;
            this.pictureBox2.TabStop = false;
            this.lnkPermisos.AutoSize = true;
            this.lnkPermisos.Enabled = false;
            this.lnkPermisos.Location = new Point(0xb0, 15);
            this.lnkPermisos.Name = "lnkPermisos";
            this.lnkPermisos.Size = new Size(0x3a, 13);
            this.lnkPermisos.TabIndex = 1;
            this.lnkPermisos.TabStop = true;
            this.lnkPermisos.Text = "Permisos";
            this.lnkPermisos.TextAlign = ContentAlignment.MiddleCenter;
            this.lnkPermisos.Click += new EventHandler(this.PermisosUsuario);
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel4.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel4.Size = new Size(0x1e6, 0x2d);
            this.tableLayoutPanel4.TabIndex = 1;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new Point(0xca, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x1f0, 0xad);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos Personales";
            this.tableLayoutPanel5.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel5.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel5.Location = new Point(12, 20);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 81.02766f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 18.97233f));
            this.tableLayoutPanel5.Size = new Size(0xb8, 0xfe);
            this.tableLayoutPanel5.TabIndex = 70;
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel6.Controls.Add(this.picBusca, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.picNuevo, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.picEditar, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.picEliminar, 3, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(4, 0xd0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel6.Size = new Size(0xb0, 0x2a);
            this.tableLayoutPanel6.TabIndex = 70;
            this.picBusca.BorderStyle = BorderStyle.FixedSingle;
            this.picBusca.Cursor = Cursors.Hand;
            this.picBusca.Image = EnvioEstadoCuenta.Properties.Resources.User_Search;
            this.picBusca.Location = new Point(3, 3);
            this.picBusca.Name = "picBusca";
            this.picBusca.Size = new Size(0x26, 0x24);
            this.picBusca.TabIndex = 0;
            this.picBusca.TabStop = false;
            this.totMensaje.SetToolTip(this.picBusca, "Busca un Usuario");
            this.picBusca.Click += new EventHandler(this.BuscarUsuarios);
            this.picNuevo.BorderStyle = BorderStyle.FixedSingle;
            this.picNuevo.Cursor = Cursors.Hand;
            this.picNuevo.Image = EnvioEstadoCuenta.Properties.Resources.User_Add;
            this.picNuevo.Location = new Point(0x2f, 3);
            this.picNuevo.Name = "picNuevo";
            this.picNuevo.Size = new Size(0x26, 0x24);
            this.picNuevo.TabIndex = 1;
            this.picNuevo.TabStop = false;
            this.totMensaje.SetToolTip(this.picNuevo, "Nuevo Usuario");
            this.picNuevo.Click += new EventHandler(this.AgregarUsuario);
            this.picEditar.BorderStyle = BorderStyle.FixedSingle;
            this.picEditar.Cursor = Cursors.Hand;
            this.picEditar.Enabled = false;
            this.picEditar.Image = EnvioEstadoCuenta.Properties.Resources.User_edit_01;
            this.picEditar.Location = new Point(0x5b, 3);
            this.picEditar.Name = "picEditar";
            this.picEditar.Size = new Size(0x26, 0x24);
            this.picEditar.TabIndex = 2;
            this.picEditar.TabStop = false;
            this.totMensaje.SetToolTip(this.picEditar, "Edita un Usuario");
            this.picEditar.Click += new EventHandler(this.EditarUsuario);
            this.picEliminar.BorderStyle = BorderStyle.FixedSingle;
            this.picEliminar.Cursor = Cursors.Hand;
            this.picEliminar.Enabled = false;
            this.picEliminar.Image = EnvioEstadoCuenta.Properties.Resources.User_Remove;
            this.picEliminar.Location = new Point(0x87, 3);
            this.picEliminar.Name = "picEliminar";
            this.picEliminar.Size = new Size(0x26, 0x24);
            this.picEliminar.TabIndex = 3;
            this.picEliminar.TabStop = false;
            this.totMensaje.SetToolTip(this.picEliminar, "Elimina un Usuario");
            this.picEliminar.Click += new EventHandler(this.EliminarUsuario);
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45.45454f));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9.090909f));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45.45454f));
            this.tableLayoutPanel7.Controls.Add(this.panel5, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.panel16, 0, 0);
            this.tableLayoutPanel7.Location = new Point(0xca, 0xc4);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel7.Size = new Size(0xc5, 0x19);
            this.tableLayoutPanel7.TabIndex = 70;
            this.panel5.Controls.Add(this.lblCancelar);
            this.panel5.Controls.Add(this.picPlantilla);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(0x6d, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(0x55, 0x13);
            this.panel5.TabIndex = 0x11;
            this.lblCancelar.Cursor = Cursors.Hand;
            this.lblCancelar.Dock = DockStyle.Fill;
            this.lblCancelar.Enabled = false;
            this.lblCancelar.ForeColor = Color.Black;
            this.lblCancelar.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblCancelar.Location = new Point(20, 0);
            this.lblCancelar.Name = "lblCancelar";
            this.lblCancelar.Size = new Size(0x41, 0x13);
            this.lblCancelar.TabIndex = 70;
            this.lblCancelar.Text = "Cancelar";
            this.lblCancelar.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCancelar.Click += new EventHandler(this.CancelarInformcion);
            this.picPlantilla.BackgroundImage = EnvioEstadoCuenta.Properties.Resources.Cancel;
            this.picPlantilla.BackgroundImageLayout = ImageLayout.Stretch;
            this.picPlantilla.Cursor = Cursors.Arrow;
            this.picPlantilla.Dock = DockStyle.Left;
            this.picPlantilla.Location = new Point(0, 0);
            this.picPlantilla.Name = "picPlantilla";
            this.picPlantilla.Size = new Size(20, 0x13);
            this.picPlantilla.TabIndex = 3;
            this.picPlantilla.TabStop = false;
            this.panel16.Controls.Add(this.lblAceptar);
            this.panel16.Controls.Add(this.picAceptar);
            this.panel16.Dock = DockStyle.Fill;
            this.panel16.Location = new Point(3, 3);
            this.panel16.Name = "panel16";
            this.panel16.Size = new Size(0x53, 0x13);
            this.panel16.TabIndex = 0x10;
            this.lblAceptar.Cursor = Cursors.Hand;
            this.lblAceptar.Dock = DockStyle.Fill;
            this.lblAceptar.Enabled = false;
            this.lblAceptar.ForeColor = Color.Black;
            this.lblAceptar.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblAceptar.Location = new Point(20, 0);
            this.lblAceptar.Name = "lblAceptar";
            this.lblAceptar.Size = new Size(0x3f, 0x13);
            this.lblAceptar.TabIndex = 70;
            this.lblAceptar.Text = "Aceptar";
            this.lblAceptar.TextAlign = ContentAlignment.MiddleLeft;
            this.lblAceptar.Click += new EventHandler(this.GuardarInformacion);
            this.picAceptar.BackgroundImage = EnvioEstadoCuenta.Properties.Resources.Save;
            this.picAceptar.BackgroundImageLayout = ImageLayout.Stretch;
            this.picAceptar.Cursor = Cursors.Arrow;
            this.picAceptar.Dock = DockStyle.Left;
            this.picAceptar.Enabled = false;
            this.picAceptar.Location = new Point(0, 0);
            this.picAceptar.Name = "picAceptar";
            this.picAceptar.Size = new Size(20, 0x13);
            this.picAceptar.TabIndex = 3;
            this.picAceptar.TabStop = false;
            this.picMuestraPass.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            this.picMuestraPass.BackColor = Color.White;
            this.picMuestraPass.BackgroundImage = EnvioEstadoCuenta.Properties.Resources.EyeSi;
            this.picMuestraPass.Location = new Point(218, 23);
            this.picMuestraPass.Name = "picMuestraPass";
            this.picMuestraPass.Size = new Size(16, 16);
            this.picMuestraPass.TabIndex = 3;
            this.picMuestraPass.TabStop = false;
            this.picMuestraPass.Click += new EventHandler(picMuestraPass_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x2c8, 0x124);
            base.Controls.Add(this.tableLayoutPanel7);
            base.Controls.Add(this.tableLayoutPanel5);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmUsuarios";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.frmUsuarios_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            ((ISupportInitialize)this.picBusca).EndInit();
            ((ISupportInitialize)this.picNuevo).EndInit();
            ((ISupportInitialize)this.picEditar).EndInit();
            ((ISupportInitialize)this.picEliminar).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((ISupportInitialize)this.picPlantilla).EndInit();
            this.panel16.ResumeLayout(false);
            ((ISupportInitialize)this.picAceptar).EndInit();
            ((ISupportInitialize)this.picMuestraPass).EndInit();
            base.ResumeLayout(false);
        }
    }
}
