/*
 * A Windows Forms dialog that collects SQL Server connection data, two further user/password pairs
 * and three paths, and stores them in an INI file through clsAccesoINI. The terminal value picks
 * the mode: 1 builds a new file from a fixed header, 2 loads the existing file into the boxes on
 * Load and then overwrites its keys. Saving first opens a SQL connection from the typed server,
 * user and password, and writes nothing unless that succeeds. Credentials pass through
 * Encriptar/Desencriptar with the shared key field, while the paths are stored as plain text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using Cuenta;
using EnvioEstadoCuenta.ConfigGlobal;
namespace EnvioEstadoCuenta
{
    public class frmCrearINI : Form
    {
        clsFuncionesConexionSQL conexionSQL = new clsFuncionesConexionSQL();
        private string path = "";
        /// <summary>
        /// One key serves every Encriptar and Desencriptar call, so anything written here can only
        /// be read back with the same value from Cadenas.Obtener(0).
        /// </summary>
        String key = Cadenas.Obtener(0);
        String bD;
        /// <summary>
        /// Used only in mode 1, to create the file and write its header before clsAccesoINI edits
        /// it.
        /// </summary>
        StreamWriter ficheroTemporal;
        bool bandera = false;
        /// <summary>
        /// 1 creates a new INI and 2 edits an existing one. Any other value makes Load fill
        /// nothing, and makes GuardarIni open the connection but write nothing.
        /// </summary>
        int terminal = 0;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gpb5;
        private System.Windows.Forms.TextBox txtUbicacion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnRutaUbicacion;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtServidor;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtUsuarioSQL;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPasswordSQL;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPasswordComercial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUsuarioComercial;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPassConta;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtUsuarioConta;
        private System.Windows.Forms.PictureBox picBuscarCli;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtPlantilla;
        private System.Windows.Forms.Label lblCancelar;
        private System.Windows.Forms.PictureBox picPlantilla;
        private System.Windows.Forms.Label lblAceptar;
        private System.Windows.Forms.PictureBox picAceptar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label LblRutaPlantillaEC;
        private System.Windows.Forms.Label LblTituloRutaPlantillaEC;
        private System.Windows.Forms.TextBox TxtRutaPlantillaEC;
        private System.Windows.Forms.PictureBox PbBuscarPlantillaEC;
        /// <summary>
        /// InitializeComponent must run first so the controls exist. The icon from the first
        /// login-info entry replaces the one InitializeComponent loads from resources, and an empty
        /// list throws here.
        /// </summary>
        public frmCrearINI(String path, int terminal)
        {
            InitializeComponent();
            ConfigGlobal.ControlCompilado inf = new ControlCompilado();
            List<ConfigGlobal.InformacionControlLogin> listaInf = inf.acceso();
            this.Icon = listaInf[0].icomodulo;
            this.path = path;
            this.terminal = terminal;
        }

        /// <summary>
        /// Only mode 2 pre-fills the form. The three SQL values are decrypted with no emptiness
        /// check, but the four optional credentials are decrypted only when their key holds text,
        /// because GuardarIni writes those keys only when the box is non-empty.
        /// </summary>
        private void frmCrearINI_Load(object sender, EventArgs e)
        {
            if (terminal == 2)
            {
                clsAccesoINI AccesoINI = new clsAccesoINI(path);
                txtPasswordSQL.Text = AccesoINI.Desencriptar(AccesoINI.LeerValorINI(Cadenas.Obtener(13444), Cadenas.Obtener(13452)), key);
                txtUsuarioSQL.Text = AccesoINI.Desencriptar(AccesoINI.LeerValorINI(Cadenas.Obtener(13444), Cadenas.Obtener(13472)), key);
                txtServidor.Text = AccesoINI.Desencriptar(AccesoINI.LeerValorINI(Cadenas.Obtener(13444), Cadenas.Obtener(13536)), key);
                // The path keys are read as stored, with no decryption, matching how GuardarIni
                // writes them.
                txtUbicacion.Text = AccesoINI.LeerValorINI(Cadenas.Obtener(9432), Cadenas.Obtener(9454));
                txtPlantilla.Text = AccesoINI.LeerValorINI(Cadenas.Obtener(9432), Cadenas.Obtener(50024));
                TxtRutaPlantillaEC.Text = AccesoINI.LeerValorINI(Cadenas.Obtener(9432), Cadenas.Obtener(50046));

                // The optional boxes are cleared first, so any key that is absent or empty leaves
                // its box blank.
                txtPasswordComercial.Text = "";
                txtUsuarioComercial.Text = "";
                txtUsuarioConta.Text = "";
                txtPassConta.Text = "";
                // The local names do not match the boxes they fill. The pairing that counts
                // mirrors GuardarIni: key 13452 feeds txtPasswordComercial, 13472 feeds
                // txtUsuarioComercial, 50094 feeds txtPassConta and 50126 feeds txtUsuarioConta,
                // all in section 50074.
                String PassConta = AccesoINI.LeerValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(13452));
                if (PassConta != "")
                {
                    txtPasswordComercial.Text = AccesoINI.Desencriptar(PassConta, key);
                }
                String UsuarioConta = AccesoINI.LeerValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(13472));
                if (UsuarioConta != "")
                {
                    txtUsuarioComercial.Text = AccesoINI.Desencriptar(UsuarioConta, key);
                }
                String PasswordComercial = AccesoINI.LeerValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(50094));
                if (PasswordComercial != "")
                {
                    txtPassConta.Text = AccesoINI.Desencriptar(PasswordComercial, key);
                }
                String UsuarioConta2 = AccesoINI.LeerValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(50126));
                if (UsuarioConta2 != "")
                {
                    txtUsuarioConta.Text = AccesoINI.Desencriptar(UsuarioConta2, key);
                }
            }
        }

        private void btnRutaUbicacion_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The browser opens at the current text. On cancel the box keeps its previous value.
            dlg.SelectedPath = txtUbicacion.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtUbicacion.Text = dlg.SelectedPath;
            }
        }
        /// <summary>
        /// Handler for lblAceptar. doConexionSQL works as a gate: a null connection means the
        /// credentials failed and nothing is written. Any exception from the file or INI calls is
        /// shown as a message, and the finally block always restores the cursor.
        /// </summary>
        private void GuardarIni(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                SqlConnection conn = doConexionSQL();
                if (conn != null)
                {
                    if (terminal == 1)
                    {
                        // The StreamWriter creates the file or truncates an existing one. It is
                        // closed before clsAccesoINI opens the same path, so the header sections
                        // are on disk before any key is written.
                        ficheroTemporal = new StreamWriter(path);
                        ficheroTemporal.WriteLine(Cadenas.Obtener(50156) + Environment.NewLine + Cadenas.Obtener(50168) + Environment.NewLine + Cadenas.Obtener(50190) + Environment.NewLine + Cadenas.Obtener(13556) + Environment.NewLine + Cadenas.Obtener(50210) + Environment.NewLine + Cadenas.Obtener(50220));
                        ficheroTemporal.Close();

                        //Cifrar la IP
                        clsAccesoINI ini = new clsAccesoINI(path);
                        String dataSource = ini.Encriptar(txtServidor.Text, key);
                        String user = ini.Encriptar(txtUsuarioSQL.Text, key);
                        String password = ini.Encriptar(txtPasswordSQL.Text, key);
                        // The database name comes from a fixed string, not from the form. It is
                        // written only in mode 1, so mode 2 keeps whatever value the file already
                        // holds.
                        String dataBase = Cadenas.Obtener(13490);
                        String Ubicacion = txtUbicacion.Text;
                        String ImagenConfidencial = txtPlantilla.Text;
                        String RutPlantillaEC = TxtRutaPlantillaEC.Text;

                        //Escribir resultado en el INI
                        ini.EscribirValorINI(Cadenas.Obtener(13444), Cadenas.Obtener(13536), dataSource);
                        ini.EscribirValorINI(Cadenas.Obtener(13444), Cadenas.Obtener(13472), user);
                        ini.EscribirValorINI(Cadenas.Obtener(13444), Cadenas.Obtener(13452), password);
                        ini.EscribirValorINI(Cadenas.Obtener(13444), Cadenas.Obtener(50248), dataBase);
                        // Location, template and EC template paths are written as typed, even when
                        // empty, unlike the optional credentials below.
                        ini.EscribirValorINI(Cadenas.Obtener(9432), Cadenas.Obtener(9454), Ubicacion);
                        ini.EscribirValorINI(Cadenas.Obtener(9432), Cadenas.Obtener(50024), ImagenConfidencial);
                        ini.EscribirValorINI(Cadenas.Obtener(9432), Cadenas.Obtener(50046), RutPlantillaEC);
                        // Each optional credential is encrypted and written only when its box has
                        // text. In a new file an empty box leaves the key absent, and Load then
                        // shows it blank.
                        if (txtPasswordComercial.Text != "")
                        {
                            String VpasswordComercial = ini.Encriptar(txtPasswordComercial.Text, key);
                            ini.EscribirValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(13452), VpasswordComercial);
                        }
                        if (txtUsuarioComercial.Text != "")
                        {
                            String VusuarioComercial = ini.Encriptar(txtUsuarioComercial.Text, key);
                            ini.EscribirValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(13472), VusuarioComercial);
                        }
                        if (txtPassConta.Text != "")
                        {
                            String VpassConta = ini.Encriptar(txtPassConta.Text, key);
                            ini.EscribirValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(50094), VpassConta);
                        }
                        if (txtUsuarioConta.Text != "")
                        {
                            String VusuarioConta = ini.Encriptar(txtUsuarioConta.Text, key);
                            ini.EscribirValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(50126), VusuarioConta);
                        }
                        // The form closes only after the user acknowledges the success message.
                        DialogResult rp = MessageBox.Show(Cadenas.Obtener(50256), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (rp == DialogResult.OK)
                        {
                            bandera = true;
                            this.Close();
                        }
                    }
                    else if (terminal == 2)
                    {
                        //Cifrar la IP
                        clsAccesoINI ini = new clsAccesoINI(path);
                        // Mode 2 repeats the mode 1 writes without recreating the file, so keys
                        // this branch never touches stay as they were.
                        String dataSource = ini.Encriptar(txtServidor.Text, key);
                        String user = ini.Encriptar(txtUsuarioSQL.Text, key);
                        String password = ini.Encriptar(txtPasswordSQL.Text, key);
                        String Ubicacion = txtUbicacion.Text;
                        String ImagenConfidencial = txtPlantilla.Text;
                        String RutPlantillaEC = TxtRutaPlantillaEC.Text;
                        //Escribir resultado en el INI
                        ini.EscribirValorINI(Cadenas.Obtener(13444), Cadenas.Obtener(13536), dataSource);
                        ini.EscribirValorINI(Cadenas.Obtener(13444), Cadenas.Obtener(13472), user);
                        ini.EscribirValorINI(Cadenas.Obtener(13444), Cadenas.Obtener(13452), password);
                        ini.EscribirValorINI(Cadenas.Obtener(9432), Cadenas.Obtener(9454), Ubicacion);
                        ini.EscribirValorINI(Cadenas.Obtener(9432), Cadenas.Obtener(50024), ImagenConfidencial);
                        ini.EscribirValorINI(Cadenas.Obtener(9432), Cadenas.Obtener(50046), RutPlantillaEC);
                        // An emptied optional box skips the write here, so the value already
                        // stored under that key stays in the file.
                        if (txtPasswordComercial.Text != "")
                        {
                            String VpasswordComercial = ini.Encriptar(txtPasswordComercial.Text, key);
                            ini.EscribirValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(13452), VpasswordComercial);
                        }
                        if (txtUsuarioComercial.Text != "")
                        {
                            String VusuarioComercial = ini.Encriptar(txtUsuarioComercial.Text, key);
                            ini.EscribirValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(13472), VusuarioComercial);
                        }
                        if (txtPassConta.Text != "")
                        {
                            String VpassConta = ini.Encriptar(txtPassConta.Text, key);
                            ini.EscribirValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(50094), VpassConta);
                        }
                        if (txtUsuarioConta.Text != "")
                        {
                            String VusuarioConta = ini.Encriptar(txtUsuarioConta.Text, key);
                            ini.EscribirValorINI(Cadenas.Obtener(50074), Cadenas.Obtener(50126), VusuarioConta);
                        }
                        DialogResult rp = MessageBox.Show(Cadenas.Obtener(50256), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (rp == DialogResult.OK)
                        {
                            bandera = true;
                            this.Close();
                        }
                    }
                }
                else
                {
                    // doConexionSQL has already shown its error, so focus moves to the server box,
                    // with its text selected, for correction.
                    txtServidor.Focus();
                    txtServidor.SelectAll();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                bandera = false;
            }
        }
        /// <summary>
        /// Closes without writing anything, so the INI stays as it was.
        /// </summary>
        private void Cancelar(object sender, EventArgs e) { this.Close(); }
        /// <summary>
        /// Picks the EC template file for TxtRutaPlantillaEC. A cancelled dialog leaves the
        /// previous path.
        /// </summary>
        private void PbBuscarPlantillaEC_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = Cadenas.Obtener(50322);
            dlg.DefaultExt = Cadenas.Obtener(50378);
            dlg.Filter = Cadenas.Obtener(50390);
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                TxtRutaPlantillaEC.Text = dlg.FileName;
            }
        }
        /// <summary>
        /// Attached to picBuscarCli; fills txtPlantilla the same way PbBuscarPlantillaEC_Click
        /// fills the EC path.
        /// </summary>
        private void AbrirDialogPlantilla(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = Cadenas.Obtener(50466);
            dlg.DefaultExt = Cadenas.Obtener(50496);
            dlg.Filter = Cadenas.Obtener(50506);
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtPlantilla.Text = dlg.FileName;
            }
        }
        /// <summary>
        /// Builds the connection string by joining fixed fragments with the password, user and
        /// server text exactly as typed, then opens it. The caller gets an open connection on
        /// success, or null after an error box when Open throws.
        /// </summary>
        public SqlConnection doConexionSQL()
        {
            SqlConnection con = new SqlConnection();
            String dataSourcer = Cadenas.Obtener(13556) + txtPasswordSQL.Text + Cadenas.Obtener(13578) + txtUsuarioSQL.Text + Cadenas.Obtener(50556) + txtServidor.Text;
            if (dataSourcer.CompareTo("") != 0)
            {
                try
                {
                    con.ConnectionString = dataSourcer; con.Open();
                    return con;
                }
                catch (Exception) { MessageBox.Show(Cadenas.Obtener(13256), Cadenas.Obtener(13412), MessageBoxButtons.OK, MessageBoxIcon.Error); return null; }
            }
            else { return null; }
        }

        /// <summary>
        /// Disposes the designer components container, then lets the base Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out on a grid of 20-pixel cells; names and captions come from Cadenas.
        /// It wires Load, plus clicks on lblAceptar, lblCancelar, picBuscarCli and
        /// PbBuscarPlantillaEC; the picture boxes next to the two labels have no handlers. The gpb5
        /// group and its location controls start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCrearINI));
            this.label15 = new System.Windows.Forms.Label();
            this.txtServidor = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUsuarioSQL = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPasswordSQL = new System.Windows.Forms.TextBox();
            this.gpb5 = new System.Windows.Forms.GroupBox();
            this.btnRutaUbicacion = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUbicacion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPasswordComercial = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUsuarioComercial = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPassConta = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUsuarioConta = new System.Windows.Forms.TextBox();
            this.picBuscarCli = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtPlantilla = new System.Windows.Forms.TextBox();
            this.lblCancelar = new System.Windows.Forms.Label();
            this.picPlantilla = new System.Windows.Forms.PictureBox();
            this.lblAceptar = new System.Windows.Forms.Label();
            this.picAceptar = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.LblRutaPlantillaEC = new System.Windows.Forms.Label();
            this.LblTituloRutaPlantillaEC = new System.Windows.Forms.Label();
            this.TxtRutaPlantillaEC = new System.Windows.Forms.TextBox();
            this.PbBuscarPlantillaEC = new System.Windows.Forms.PictureBox();
            this.gpb5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBuscarCli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAceptar)).BeginInit();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbBuscarPlantillaEC)).BeginInit();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(0, 99, 177);
            this.tableLayoutPanel11.SetColumnSpan(this.label15, 20);
            this.label15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Location = new System.Drawing.Point(21, 60);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = Cadenas.Obtener(29414);
            this.label15.Size = new System.Drawing.Size(399, 20);
            this.label15.TabIndex = 2;
            this.label15.Text = Cadenas.Obtener(50644);
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtServidor
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.txtServidor, 20);
            this.txtServidor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtServidor.Location = new System.Drawing.Point(21, 80);
            this.txtServidor.Margin = new System.Windows.Forms.Padding(0);
            this.txtServidor.Name = Cadenas.Obtener(50666);
            this.txtServidor.Size = new System.Drawing.Size(399, 20);
            this.txtServidor.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(0, 99, 177);
            this.tableLayoutPanel11.SetColumnSpan(this.label10, 10);
            this.label10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Location = new System.Drawing.Point(21, 120);
            this.label10.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label10.Name = Cadenas.Obtener(27550);
            this.label10.Size = new System.Drawing.Size(197, 20);
            this.label10.TabIndex = 2;
            this.label10.Text = Cadenas.Obtener(50692);
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUsuarioSQL
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.txtUsuarioSQL, 10);
            this.txtUsuarioSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUsuarioSQL.Location = new System.Drawing.Point(21, 140);
            this.txtUsuarioSQL.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.txtUsuarioSQL.Name = Cadenas.Obtener(50718);
            this.txtUsuarioSQL.Size = new System.Drawing.Size(197, 20);
            this.txtUsuarioSQL.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(0, 99, 177);
            this.tableLayoutPanel11.SetColumnSpan(this.label11, 10);
            this.label11.Cursor = System.Windows.Forms.Cursors.Default;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Location = new System.Drawing.Point(222, 120);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label11.Name = Cadenas.Obtener(27504);
            this.label11.Size = new System.Drawing.Size(198, 20);
            this.label11.TabIndex = 2;
            this.label11.Text = Cadenas.Obtener(50748);
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPasswordSQL
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.txtPasswordSQL, 10);
            this.txtPasswordSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPasswordSQL.Location = new System.Drawing.Point(222, 140);
            this.txtPasswordSQL.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.txtPasswordSQL.Name = Cadenas.Obtener(50780);
            this.txtPasswordSQL.Size = new System.Drawing.Size(198, 20);
            this.txtPasswordSQL.TabIndex = 3;
            this.txtPasswordSQL.UseSystemPasswordChar = true;
            // 
            // gpb5
            // 
            this.gpb5.Controls.Add(this.btnRutaUbicacion);
            this.gpb5.Controls.Add(this.label3);
            this.gpb5.Controls.Add(this.txtUbicacion);
            this.gpb5.Controls.Add(this.label1);
            this.gpb5.Font = new System.Drawing.Font(Cadenas.Obtener(5406), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpb5.Location = new System.Drawing.Point(35, 476);
            this.gpb5.Name = Cadenas.Obtener(50812);
            this.gpb5.Size = new System.Drawing.Size(403, 76);
            this.gpb5.TabIndex = 82;
            this.gpb5.TabStop = false;
            this.gpb5.Text = Cadenas.Obtener(50824);
            this.gpb5.Visible = false;
            // 
            // btnRutaUbicacion
            // 
            this.btnRutaUbicacion.Image = ((System.Drawing.Image)(resources.GetObject(Cadenas.Obtener(50914))));
            this.btnRutaUbicacion.Location = new System.Drawing.Point(366, 50);
            this.btnRutaUbicacion.Name = Cadenas.Obtener(50962);
            this.btnRutaUbicacion.Size = new System.Drawing.Size(31, 22);
            this.btnRutaUbicacion.TabIndex = 10;
            this.btnRutaUbicacion.UseVisualStyleBackColor = true;
            this.btnRutaUbicacion.Visible = false;
            this.btnRutaUbicacion.Click += new System.EventHandler(this.btnRutaUbicacion_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(Cadenas.Obtener(5406), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(17, 29);
            this.label3.Name = Cadenas.Obtener(6438);
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = Cadenas.Obtener(50998);
            // 
            // txtUbicacion
            // 
            this.txtUbicacion.Font = new System.Drawing.Font(Cadenas.Obtener(5406), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUbicacion.Location = new System.Drawing.Point(84, 52);
            this.txtUbicacion.Name = Cadenas.Obtener(51022);
            this.txtUbicacion.Size = new System.Drawing.Size(276, 20);
            this.txtUbicacion.TabIndex = 1;
            this.txtUbicacion.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(Cadenas.Obtener(5406), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 55);
            this.label1.Name = Cadenas.Obtener(5450);
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = Cadenas.Obtener(51050);
            this.label1.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(0, 99, 177);
            this.tableLayoutPanel11.SetColumnSpan(this.label5, 10);
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Location = new System.Drawing.Point(222, 200);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label5.Name = Cadenas.Obtener(5666);
            this.label5.Size = new System.Drawing.Size(198, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = Cadenas.Obtener(51074);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPasswordComercial
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.txtPasswordComercial, 10);
            this.txtPasswordComercial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPasswordComercial.Location = new System.Drawing.Point(222, 220);
            this.txtPasswordComercial.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.txtPasswordComercial.Name = Cadenas.Obtener(51118);
            this.txtPasswordComercial.Size = new System.Drawing.Size(198, 20);
            this.txtPasswordComercial.TabIndex = 5;
            this.txtPasswordComercial.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(0, 99, 177);
            this.tableLayoutPanel11.SetColumnSpan(this.label2, 10);
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(21, 200);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label2.Name = Cadenas.Obtener(6624);
            this.label2.Size = new System.Drawing.Size(197, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = Cadenas.Obtener(51162);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUsuarioComercial
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.txtUsuarioComercial, 10);
            this.txtUsuarioComercial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUsuarioComercial.Location = new System.Drawing.Point(21, 220);
            this.txtUsuarioComercial.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.txtUsuarioComercial.Name = Cadenas.Obtener(51200);
            this.txtUsuarioComercial.Size = new System.Drawing.Size(197, 20);
            this.txtUsuarioComercial.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(0, 99, 177);
            this.tableLayoutPanel11.SetColumnSpan(this.label4, 10);
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(222, 280);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label4.Name = Cadenas.Obtener(6816);
            this.label4.Size = new System.Drawing.Size(198, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = Cadenas.Obtener(51242);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPassConta
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.txtPassConta, 10);
            this.txtPassConta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPassConta.Location = new System.Drawing.Point(222, 300);
            this.txtPassConta.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.txtPassConta.Name = Cadenas.Obtener(51292);
            this.txtPassConta.Size = new System.Drawing.Size(198, 20);
            this.txtPassConta.TabIndex = 7;
            this.txtPassConta.UseSystemPasswordChar = true;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(0, 99, 177);
            this.tableLayoutPanel11.SetColumnSpan(this.label6, 10);
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Location = new System.Drawing.Point(21, 280);
            this.label6.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label6.Name = Cadenas.Obtener(5806);
            this.label6.Size = new System.Drawing.Size(197, 20);
            this.label6.TabIndex = 2;
            this.label6.Text = Cadenas.Obtener(51320);
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUsuarioConta
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.txtUsuarioConta, 10);
            this.txtUsuarioConta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUsuarioConta.Location = new System.Drawing.Point(21, 300);
            this.txtUsuarioConta.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.txtUsuarioConta.Name = Cadenas.Obtener(51364);
            this.txtUsuarioConta.Size = new System.Drawing.Size(197, 20);
            this.txtUsuarioConta.TabIndex = 6;
            // 
            // picBuscarCli
            // 
            this.picBuscarCli.BackColor = System.Drawing.Color.White;
            this.picBuscarCli.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Open;
            this.picBuscarCli.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picBuscarCli.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBuscarCli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBuscarCli.Location = new System.Drawing.Point(400, 380);
            this.picBuscarCli.Margin = new System.Windows.Forms.Padding(0);
            this.picBuscarCli.Name = Cadenas.Obtener(51398);
            this.picBuscarCli.Size = new System.Drawing.Size(20, 20);
            this.picBuscarCli.TabIndex = 1000;
            this.picBuscarCli.TabStop = false;
            this.picBuscarCli.Click += new System.EventHandler(this.AbrirDialogPlantilla);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(0, 99, 177);
            this.tableLayoutPanel11.SetColumnSpan(this.label17, 20);
            this.label17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label17.Location = new System.Drawing.Point(21, 360);
            this.label17.Margin = new System.Windows.Forms.Padding(0);
            this.label17.Name = Cadenas.Obtener(25840);
            this.label17.Size = new System.Drawing.Size(399, 20);
            this.label17.TabIndex = 2;
            this.label17.Text = Cadenas.Obtener(51426);
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPlantilla
            // 
            this.txtPlantilla.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel11.SetColumnSpan(this.txtPlantilla, 19);
            this.txtPlantilla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPlantilla.Location = new System.Drawing.Point(21, 380);
            this.txtPlantilla.Margin = new System.Windows.Forms.Padding(0);
            this.txtPlantilla.Name = Cadenas.Obtener(51448);
            this.txtPlantilla.Size = new System.Drawing.Size(379, 20);
            this.txtPlantilla.TabIndex = 8;
            // 
            // lblCancelar
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.lblCancelar, 3);
            this.lblCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancelar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCancelar.ForeColor = System.Drawing.Color.Black;
            this.lblCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCancelar.Location = new System.Drawing.Point(360, 20);
            this.lblCancelar.Margin = new System.Windows.Forms.Padding(0);
            this.lblCancelar.Name = Cadenas.Obtener(49268);
            this.lblCancelar.Size = new System.Drawing.Size(60, 20);
            this.lblCancelar.TabIndex = 2;
            this.lblCancelar.Text = Cadenas.Obtener(2646);
            this.lblCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCancelar.Click += new System.EventHandler(this.Cancelar);
            // 
            // picPlantilla
            // 
            this.picPlantilla.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Cancel;
            this.picPlantilla.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPlantilla.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picPlantilla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPlantilla.Location = new System.Drawing.Point(340, 20);
            this.picPlantilla.Margin = new System.Windows.Forms.Padding(0);
            this.picPlantilla.Name = Cadenas.Obtener(49294);
            this.picPlantilla.Size = new System.Drawing.Size(20, 20);
            this.picPlantilla.TabIndex = 3;
            this.picPlantilla.TabStop = false;
            // 
            // lblAceptar
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.lblAceptar, 3);
            this.lblAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAceptar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAceptar.ForeColor = System.Drawing.Color.Black;
            this.lblAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAceptar.Location = new System.Drawing.Point(260, 20);
            this.lblAceptar.Margin = new System.Windows.Forms.Padding(0);
            this.lblAceptar.Name = Cadenas.Obtener(49220);
            this.lblAceptar.Size = new System.Drawing.Size(60, 20);
            this.lblAceptar.TabIndex = 2;
            this.lblAceptar.Text = Cadenas.Obtener(19728);
            this.lblAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAceptar.Click += new System.EventHandler(this.GuardarIni);
            // 
            // picAceptar
            // 
            this.picAceptar.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Save;
            this.picAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picAceptar.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picAceptar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picAceptar.Location = new System.Drawing.Point(240, 20);
            this.picAceptar.Margin = new System.Windows.Forms.Padding(0);
            this.picAceptar.Name = Cadenas.Obtener(49244);
            this.picAceptar.Size = new System.Drawing.Size(20, 20);
            this.picAceptar.TabIndex = 3;
            this.picAceptar.TabStop = false;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 23;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.Controls.Add(this.picPlantilla, 17, 1);
            this.tableLayoutPanel11.Controls.Add(this.picAceptar, 12, 1);
            this.tableLayoutPanel11.Controls.Add(this.lblAceptar, 13, 1);
            this.tableLayoutPanel11.Controls.Add(this.picBuscarCli, 20, 19);
            this.tableLayoutPanel11.Controls.Add(this.txtPassConta, 11, 15);
            this.tableLayoutPanel11.Controls.Add(this.txtPlantilla, 1, 19);
            this.tableLayoutPanel11.Controls.Add(this.label17, 1, 18);
            this.tableLayoutPanel11.Controls.Add(this.label4, 11, 14);
            this.tableLayoutPanel11.Controls.Add(this.txtUsuarioConta, 1, 15);
            this.tableLayoutPanel11.Controls.Add(this.label6, 1, 14);
            this.tableLayoutPanel11.Controls.Add(this.txtPasswordComercial, 11, 11);
            this.tableLayoutPanel11.Controls.Add(this.txtUsuarioComercial, 1, 11);
            this.tableLayoutPanel11.Controls.Add(this.label2, 1, 10);
            this.tableLayoutPanel11.Controls.Add(this.txtPasswordSQL, 11, 7);
            this.tableLayoutPanel11.Controls.Add(this.label11, 11, 6);
            this.tableLayoutPanel11.Controls.Add(this.txtUsuarioSQL, 1, 7);
            this.tableLayoutPanel11.Controls.Add(this.label10, 1, 6);
            this.tableLayoutPanel11.Controls.Add(this.txtServidor, 1, 4);
            this.tableLayoutPanel11.Controls.Add(this.label15, 1, 3);
            this.tableLayoutPanel11.Controls.Add(this.label7, 1, 2);
            this.tableLayoutPanel11.Controls.Add(this.label8, 1, 9);
            this.tableLayoutPanel11.Controls.Add(this.label5, 11, 10);
            this.tableLayoutPanel11.Controls.Add(this.label9, 1, 13);
            this.tableLayoutPanel11.Controls.Add(this.label12, 1, 17);
            this.tableLayoutPanel11.Controls.Add(this.lblCancelar, 18, 1);
            this.tableLayoutPanel11.Controls.Add(this.LblRutaPlantillaEC, 1, 21);
            this.tableLayoutPanel11.Controls.Add(this.LblTituloRutaPlantillaEC, 1, 22);
            this.tableLayoutPanel11.Controls.Add(this.TxtRutaPlantillaEC, 1, 23);
            this.tableLayoutPanel11.Controls.Add(this.PbBuscarPlantillaEC, 20, 23);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel11.Name = Cadenas.Obtener(27710);
            this.tableLayoutPanel11.RowCount = 25;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(441, 500);
            this.tableLayoutPanel11.TabIndex = 83;
            // 
            // label7
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.label7, 10);
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(21, 40);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = Cadenas.Obtener(5292);
            this.label7.Size = new System.Drawing.Size(199, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = Cadenas.Obtener(51476);
            // 
            // label8
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.label8, 10);
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(24, 180);
            this.label8.Name = Cadenas.Obtener(18802);
            this.label8.Size = new System.Drawing.Size(193, 20);
            this.label8.TabIndex = 11;
            this.label8.Text = Cadenas.Obtener(51522);
            // 
            // label9
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.label9, 10);
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(21, 260);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = Cadenas.Obtener(27664);
            this.label9.Size = new System.Drawing.Size(199, 20);
            this.label9.TabIndex = 12;
            this.label9.Text = Cadenas.Obtener(51590);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.tableLayoutPanel11.SetColumnSpan(this.label12, 13);
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(24, 340);
            this.label12.Name = Cadenas.Obtener(27452);
            this.label12.Size = new System.Drawing.Size(253, 20);
            this.label12.TabIndex = 1001;
            this.label12.Text = Cadenas.Obtener(51664);
            // 
            // LblRutaPlantillaEC
            // 
            this.LblRutaPlantillaEC.AutoSize = true;
            this.tableLayoutPanel11.SetColumnSpan(this.LblRutaPlantillaEC, 13);
            this.LblRutaPlantillaEC.Location = new System.Drawing.Point(24, 420);
            this.LblRutaPlantillaEC.Name = Cadenas.Obtener(51764);
            this.LblRutaPlantillaEC.Size = new System.Drawing.Size(157, 13);
            this.LblRutaPlantillaEC.TabIndex = 1002;
            this.LblRutaPlantillaEC.Text = Cadenas.Obtener(51804);
            // 
            // LblTituloRutaPlantillaEC
            // 
            this.LblTituloRutaPlantillaEC.BackColor = System.Drawing.Color.FromArgb(0, 99, 177);
            this.tableLayoutPanel11.SetColumnSpan(this.LblTituloRutaPlantillaEC, 20);
            this.LblTituloRutaPlantillaEC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblTituloRutaPlantillaEC.ForeColor = System.Drawing.Color.White;
            this.LblTituloRutaPlantillaEC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblTituloRutaPlantillaEC.Location = new System.Drawing.Point(21, 440);
            this.LblTituloRutaPlantillaEC.Margin = new System.Windows.Forms.Padding(0);
            this.LblTituloRutaPlantillaEC.Name = Cadenas.Obtener(51870);
            this.LblTituloRutaPlantillaEC.Size = new System.Drawing.Size(399, 20);
            this.LblTituloRutaPlantillaEC.TabIndex = 1003;
            this.LblTituloRutaPlantillaEC.Text = Cadenas.Obtener(51922);
            this.LblTituloRutaPlantillaEC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtRutaPlantillaEC
            // 
            this.TxtRutaPlantillaEC.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel11.SetColumnSpan(this.TxtRutaPlantillaEC, 19);
            this.TxtRutaPlantillaEC.Location = new System.Drawing.Point(21, 460);
            this.TxtRutaPlantillaEC.Margin = new System.Windows.Forms.Padding(0);
            this.TxtRutaPlantillaEC.Name = Cadenas.Obtener(51934);
            this.TxtRutaPlantillaEC.Size = new System.Drawing.Size(379, 20);
            this.TxtRutaPlantillaEC.TabIndex = 1004;
            // 
            // PbBuscarPlantillaEC
            // 
            this.PbBuscarPlantillaEC.BackColor = System.Drawing.Color.White;
            this.PbBuscarPlantillaEC.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Open;
            this.PbBuscarPlantillaEC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PbBuscarPlantillaEC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PbBuscarPlantillaEC.Location = new System.Drawing.Point(400, 460);
            this.PbBuscarPlantillaEC.Margin = new System.Windows.Forms.Padding(0);
            this.PbBuscarPlantillaEC.Name = Cadenas.Obtener(51974);
            this.PbBuscarPlantillaEC.Size = new System.Drawing.Size(20, 20);
            this.PbBuscarPlantillaEC.TabIndex = 1005;
            this.PbBuscarPlantillaEC.TabStop = false;
            this.PbBuscarPlantillaEC.Click += new System.EventHandler(this.PbBuscarPlantillaEC_Click);
            // 
            // frmCrearINI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(441, 500);
            this.Controls.Add(this.tableLayoutPanel11);
            this.Controls.Add(this.gpb5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Cadenas.Obtener(17306))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Cadenas.Obtener(52016);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Cadenas.Obtener(52042);
            this.Load += new System.EventHandler(this.frmCrearINI_Load);
            this.gpb5.ResumeLayout(false);
            this.gpb5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBuscarCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAceptar)).EndInit();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbBuscarPlantillaEC)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
