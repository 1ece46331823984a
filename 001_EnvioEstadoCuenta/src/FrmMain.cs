/*
 * Hosts the main window that follows login. The constructor takes session, company and SMTP values
 * from a dictionary of login parameters. On Load the window fills its status bar and title,
 * applies the background and icon from the compiled settings, hides menu entries the user's
 * permission row turns off, and reads the saved invoice colours. Menu handlers open most screens
 * as modal dialogs and pass them the stored values. The agenda screen is embedded in the
 * cpnlContenedor panel instead, and the colour dialogs repaint its grid while it is open.
 */
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.ConfigGlobal;
using EnvioEstadoCuenta.Properties;
using EnvioEstadoCuenta.Vistas.Estado_de_cuenta.Envio_de_documentos;
using EnvioEstadoCuenta.Vistas.Main.CONFIGURACION;
using EnvioEstadoCuenta.Vistas.Main.Etiquetas;
using EnvioEstadoCuenta.Vistas.Main.Pop_up;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace EnvioEstadoCuenta
{
    public class FrmMain : Form
    {
        /// <summary>
        /// Session values copied from the login parameters in the constructor and passed unchanged
        /// to the child screens; only docNoTim, docVence and usarFecEntCom are reassigned later, by
        /// ModificarOpcionesEnvio and AbrirCalendarizar.
        /// </summary>
        public int idUsuario;
        public string formatoFecha;
        public string formatoFechaPC;
        public string fechaVence;
        public string bd;
        public string empresa;
        public string nomEmpresa;
        public string rutaEmp;
        public string licencia;
        public int idEmpresas;
        public bool bPermisos;
        public int codAlt;
        public string campoExtra;
        public int docNoTim;
        public bool docVence;
        public double importeMin;
        public double importeMinExt;

        /// <summary>
        /// Permission flags, all false until AsignarPermisos reads the user's row on Load; besides
        /// driving menu visibility they are handed to FrmAgendar so the agenda can apply the same
        /// rights.
        /// </summary>
        public bool envioEdoCta;
        public bool generaEdoCta;
        public bool envioFactura;
        public bool agendados;
        public bool mAgendados;
        public bool noAgendados;
        public bool mNoAgendados;
        public bool mReportes;
        public bool calendario;
        public bool usarFecEntCom;
        public string usuarioNombre;

        /// <summary>
        /// SMTP account data from the login parameters; empty or DBNull entries become "" or 0 or
        /// false, and the values go to FrmAgendar and the invoice sending dialogs.
        /// </summary>
        private string correo;
        private string servidor;
        private int puerto;
        private string password;
        private bool ssl;

        /// <summary>
        /// Colours for valid and overdue invoices as HTML colour strings, loaded from user settings
        /// on Load and rewritten by the two colour menu items.
        /// </summary>
        private string ColorFechaVig;
        private string ColorFechaVen;

        ClsDatos dato = new ClsDatos();
        /// <summary>
        /// Read only at the usarFecEntCom assignment, where its false value is the fallback for a
        /// DBNull entry.
        /// </summary>
        private bool error;

        private IContainer components = null;
        private StatusStrip stpEstado;
        private ToolStripStatusLabel tsslEmpresa;
        private ToolStripStatusLabel tsslUsuario;
        private ToolStripStatusLabel tsslFecha;
        private ToolStripStatusLabel tsslVersion;
        private Panel pnlActions;
        private Label lblClosePanel;
        /// <summary>
        /// Holds at most one embedded child form plus the pnlActions strip with the close label;
        /// the embedded form is also kept in its Tag.
        /// </summary>
        private CustomPanel cpnlContenedor;
        private MenuStrip mstMenu;
        private ToolStripMenuItem tsmiMenu1;
        private ToolStripMenuItem tsmiMenu11;
        private ToolStripMenuItem tsmiMenu12;
        private ToolStripMenuItem tsmiMenu13;
        private ToolStripMenuItem tsmiMenu14;
        private ToolStripMenuItem tsmiMenu15;
        private ToolStripMenuItem tsmiMenu2;
        private ToolStripMenuItem tsmiMenu3;
        private ToolStripMenuItem tsmiMenu4;
        private ToolStripMenuItem tsmiMenu5;
        private ToolStripMenuItem tsmiMenu6;
        private ToolStripMenuItem tsmiMenu7;
        private ToolStripMenuItem tsmiMenu8;
        private ToolStripMenuItem tsmiMenu132;
        private ToolStripMenuItem tsmiMenu141;
        private ToolStripMenuItem tsmiMenu142;
        private ToolStripMenuItem tsmiMenu41;
        private ToolStripMenuItem tsmiMenu42;
        private ToolStripMenuItem tsmiMenu43;
        private ToolStripMenuItem tsmiMenu44;
        private ToolStripMenuItem tsmiMenu47;
        private ToolStripMenuItem tsmiMenu51;
        private ToolStripMenuItem tsmiMenu52;
        private ToolStripMenuItem tsmiMenu53;
        private ToolStripMenuItem acercaDeToolStripMenuItem;
        private ToolStripMenuItem manualDeUsuarioToolStripMenuItem;
        private ToolStripMenuItem licenciaToolStripMenuItem;
        private ToolStripSeparator tsspSeparator1;
        private ToolStripSeparator tssSeparator2;
        private ToolStripMenuItem tsmiMenu54;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiMenu45;
        private ToolStripMenuItem tsmiMenu46;
        private ToolStripMenuItem tsmiEnvAut;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem coloresDeFacturasToolStripMenuItem;
        private ToolStripMenuItem vigentesToolStripMenuItem;
        private ToolStripMenuItem vencidasToolStripMenuItem;
        private ColorDialog CDFacturas;
        private ToolStripMenuItem tsmiEnviarComplementoPago;
        private ToolStripMenuItem tsmiEnviarNotasCredito;

        /// <summary>
        /// Every key read below must be in the dictionary, or the indexer throws
        /// KeyNotFoundException; a null value throws on ToString, while a DBNull value gives ""
        /// from ToString.
        /// </summary>
        public FrmMain(Dictionary<string, object> parametros)
        {
            docVence = false;
            importeMin = 0;
            importeMinExt = 0;
            envioEdoCta = false;
            generaEdoCta = false;
            envioFactura = false;
            agendados = false;
            mAgendados = false;
            noAgendados = false;
            mNoAgendados = false;
            mReportes = false;
            calendario = false;

            usuarioNombre = "";
            correo = "";
            servidor = "";
            puerto = 0;
            password = "";
            ssl = false;

            ColorFechaVig = "";
            ColorFechaVen = "";

            error = false;

            // Keys are the field names through nameof, so renaming one of these fields changes the
            // dictionary key it reads.
            idUsuario = Convert.ToInt32(parametros[nameof(idUsuario)]);
            formatoFecha = parametros[nameof(formatoFecha)].ToString();
            formatoFechaPC = parametros[nameof(formatoFechaPC)].ToString();
            fechaVence = parametros[nameof(fechaVence)].ToString();
            licencia = parametros[nameof(licencia)].ToString();

            bd = parametros[nameof(bd)].ToString();
            empresa = parametros[nameof(empresa)].ToString();
            nomEmpresa = parametros[nameof(nomEmpresa)].ToString();
            rutaEmp = parametros[nameof(rutaEmp)].ToString();
            idEmpresas = Convert.ToInt32(parametros[nameof(idEmpresas)]);
            bPermisos = Convert.ToBoolean(parametros[nameof(bPermisos)]);
            codAlt = Convert.ToInt32(parametros[nameof(codAlt)]);
            campoExtra = parametros[nameof(campoExtra)].ToString();
            docNoTim = Convert.ToInt32(parametros[nameof(docNoTim)]);
            importeMin = Convert.ToDouble(parametros[nameof(importeMin)]);
            importeMinExt = Convert.ToDouble(parametros[nameof(importeMinExt)]);
            docVence = Convert.ToBoolean(parametros[nameof(docVence)]);
            // error was set to false just above, so a DBNull entry here turns into false instead
            // of failing in Convert.ToBoolean.
            usarFecEntCom = parametros[nameof(usarFecEntCom)] is DBNull ? error : Convert.ToBoolean(parametros[nameof(usarFecEntCom)]);
            usuarioNombre = parametros[nameof(usuarioNombre)].ToString();

            // DBNull and empty values both come out of ToString as "", so each of these five
            // settings falls back to "", 0 or false; a present puerto such as "587" becomes 587,
            // and an ssl string other than "True" or "False" makes Convert.ToBoolean throw
            // FormatException.
            correo = !String.IsNullOrEmpty(parametros[nameof(correo)].ToString()) ? parametros[nameof(correo)].ToString() : "";
            password = !String.IsNullOrEmpty(parametros[nameof(password)].ToString()) ? parametros[nameof(password)].ToString() : "";
            servidor = !String.IsNullOrEmpty(parametros[nameof(servidor)].ToString()) ? parametros[nameof(servidor)].ToString() : "";
            puerto = !String.IsNullOrEmpty(parametros[nameof(puerto)].ToString()) ? Convert.ToInt32(parametros[nameof(puerto)].ToString()) : 0;
            ssl = !String.IsNullOrEmpty(parametros[nameof(ssl)].ToString()) ? Convert.ToBoolean(parametros[nameof(ssl)].ToString()) : false;

            Location = Screen.PrimaryScreen.WorkingArea.Location;

            InitializeComponent();
        }

        ControlCompilado acceso = new ControlCompilado();
        private void FrmMain_Load(object sender, EventArgs e)
        {
            tsslEmpresa.Text = "EMPRESA: " + empresa;
            tsslUsuario.Text = "USUARIO: " + usuarioNombre;
            tsslVersion.Text = "VERSIÓN: 4.0.3.1";
            // The licence expiry date is parsed with the current culture before the check, so a
            // value that cannot be parsed throws even when fechaVence already holds a date.
            DateTime d = Convert.ToDateTime(FuncionesGlobales.FechaVencimientoLicencia);
            if (fechaVence == "")
            {
                // An empty fechaVence from login is replaced by the licence expiry in the
                // machine's short date format, and that text is what the status bar and title
                // show.
                fechaVence = d.ToShortDateString();
            }
            tsslFecha.Text = "VENCIMIENTO: " + fechaVence;

            this.Text += "   -   VENCIMIENTO: " + fechaVence;

            // acceso.main() must return at least one entry, as only element 0 is read; it supplies
            // the background, its layout, the icon and the window title.
            List<InformacionControlMain> parametrosMain = acceso.main();
            this.BackgroundImage = parametrosMain[0].background;
            if (parametrosMain[0].strech)
            {
                this.BackgroundImageLayout = ImageLayout.Stretch;
            }
            else
            {
                this.BackgroundImageLayout = ImageLayout.Center;
            }
            this.Icon = parametrosMain[0].icomodulo;
            // Replaces the title built a few lines above, so the final title is the configured
            // window title followed by the expiry date.
            this.Text = parametrosMain[0].tituloventana + "   -   VENCIMIENTO: " + fechaVence;

            // Permissions are applied after the visual setup, so the menus only change once the
            // form is already dressed.
            AsignarPermisos();

            ColorFechaVig = Settings.Default.ColorFVig;
            ColorFechaVen = Settings.Default.ColorFVen;
        }

        /// <summary>
        /// FormChild must be a Form, since the as cast gives null otherwise. TopLevel has to be
        /// false before a Form can be added as a child control. The form is stored in the panel's
        /// Tag so lblClosePanel_Click can find and dispose it.
        /// </summary>
        private void OpenFormIntoPanel(object FormChild)
        {
            // Removes by ascending index while the collection shrinks; with the usual content of a
            // hosted form and pnlActions, index 0 removes the form and the loop stops when the
            // count drops to 1, leaving pnlActions in the panel.
            for (int i = 0; i < cpnlContenedor.Controls.Count; i++)
            {
                cpnlContenedor.Controls.RemoveAt(i);
            }
            Form newContent;
            newContent = FormChild as Form;
            newContent.TopLevel = false;
            newContent.Dock = DockStyle.Fill;
            cpnlContenedor.Controls.Add(newContent);
            cpnlContenedor.Controls.Add(pnlActions);
            pnlActions.Dock = DockStyle.Top;
            cpnlContenedor.Tag = newContent;

            newContent.Show();
        }
        /// <summary>
        /// Works as a toggle on the panel's visibility. When hidden, it builds a new agenda with
        /// the session, permission and SMTP values, embeds it and shows the panel. When shown, it
        /// hides the panel and closes the open agenda.
        /// </summary>
        private void AbrirAgenda(object sender, EventArgs e)
        {
            if (cpnlContenedor.Visible == false)
            {
                FrmAgendar ventanaHija = new FrmAgendar(idUsuario, formatoFecha, formatoFechaPC, bd, empresa, nomEmpresa, rutaEmp, idEmpresas, bPermisos,
                    codAlt, campoExtra, docNoTim, importeMin, importeMinExt, calendario, agendados, mAgendados, noAgendados, mNoAgendados, mReportes,
                     envioEdoCta, generaEdoCta, envioFactura, correo, servidor, puerto, password, ssl);
                OpenFormIntoPanel(ventanaHija);
                cpnlContenedor.Visible = !cpnlContenedor.Visible;
                // The promise verification item stays disabled while the agenda is on screen and
                // is enabled again whenever the panel is hidden.
                tsmiMenu54.Enabled = false;
            }
            else
            {
                cpnlContenedor.Visible = !cpnlContenedor.Visible;
                tsmiMenu54.Enabled = true;

                // The agenda is looked up among the application's open forms by its Name, the same
                // lookup RefrescarColoresGrid uses.
                if (Application.OpenForms["frmAgendar"] != null)
                {
                    (Application.OpenForms["frmAgendar"] as FrmAgendar).Close();
                }
            }
        } 
        /// <summary>
        /// Hides the panel and undoes what OpenFormIntoPanel set up, so the next AbrirAgenda call
        /// finds the panel hidden and builds a fresh agenda.
        /// </summary>
        private void lblClosePanel_Click(object sender, EventArgs e)
        {
            cpnlContenedor.Visible = false;
            tsmiMenu54.Enabled = true;
            Form hosted = cpnlContenedor.Tag as Form;
            if (hosted != null)
            {
                // The hosted form is kept in Tag by OpenFormIntoPanel; it is removed from the
                // panel, closed and disposed, while pnlActions stays in place.
                cpnlContenedor.Controls.Remove(hosted);
                cpnlContenedor.Tag = null;
                hosted.Close();
                hosted.Dispose();
            }
        }
        /// <summary>
        /// Closing the main window ends the whole application, including any other forms still open
        /// in it.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
        private void AbrirEnvioEdoCuenta(object sender, EventArgs e)
        {
            // The argument after docNoTim is false here and true in AbrirGenerarEdoCuenta; that
            // flag is the only difference between sending and generating statements.
            frmEnvioEdoCliente ventanaPop_Up = new frmEnvioEdoCliente(formatoFecha, empresa, rutaEmp, idEmpresas, false, "", idUsuario, codAlt, campoExtra, docNoTim, false, 0);
            ventanaPop_Up.ShowDialog();
            ventanaPop_Up.Close();
        }
        private void AbrirGenerarEdoCuenta(object sender, EventArgs e)
        {
            frmEnvioEdoCliente ventanaPop_up = new frmEnvioEdoCliente(formatoFecha, empresa, rutaEmp, idEmpresas, false, "", idUsuario, codAlt, campoExtra, docNoTim, true, 0);
            ventanaPop_up.ShowDialog();
            ventanaPop_up.Dispose();
        }
        /// <summary>
        /// Builds the report file dialog only when the registry key exists, and the key must also
        /// hold a "ruta" value, since GetValue returns null for a missing value and ToString then
        /// throws. If the user picks an .rpt file, its full path goes to generarReporte with the
        /// company and user id. Cancelling the dialog does nothing.
        /// </summary>
        private void AbrirOtrosReportes(object sender, EventArgs e)
        {
            string inicio = "";
            string archivo = "";
            RegistryKey Reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\LORDERIO\INTEGRAL PRO");
            if (Reg != null)
            {
                inicio = Reg.GetValue("ruta").ToString();
                Reg.Close();

                OpenFileDialog Archivo = new OpenFileDialog();
                Archivo.InitialDirectory = inicio;
                Archivo.Title = "Seleccione el reporte  .rpt a ejecutar";
                Archivo.Filter = "Archivos de Informes (*.rpt)|*.rpt";
                Archivo.FileName = string.Empty;

                if (Archivo.ShowDialog() == DialogResult.OK)
                {
                    archivo = Archivo.FileName;
                    // This local ClsDatos hides the field of the same name inside this method.
                    ClsDatos dato = new ClsDatos();
                    dato.generarReporte(empresa, archivo, idUsuario);
                }
            }
            else
            {
                MessageBox.Show("No se encuentra la ruta del Directorio.");
            }
        }
        private void AbrirBitacora(object sender, EventArgs e)
        {
            frmBitacora ventanaPop_Up = new frmBitacora(idEmpresas, formatoFecha, nomEmpresa);
            ventanaPop_Up.ShowDialog();
            ventanaPop_Up.Dispose();
        }
        private void ModificarContenidoCorreo(object sender, EventArgs e)
        {
            frmContenidoCorreo ventanaPop_Up = new frmContenidoCorreo(formatoFecha, idUsuario, idEmpresas);
            ventanaPop_Up.ShowDialog();
            ventanaPop_Up.Dispose();
        }
        private void ModificarOpcionesEnvio(object sender, EventArgs e)
        {
            // After the modal dialog closes its docNoTim is copied back, so later agenda and
            // statement screens receive the value the user just saved.
            FrmOpcionesEnvio ventanaPop_Up = new FrmOpcionesEnvio(formatoFecha, idUsuario, idEmpresas);
            ventanaPop_Up.ShowDialog();
            if (!docNoTim.Equals(ventanaPop_Up.docNoTim))
                docNoTim = ventanaPop_Up.docNoTim;
            ventanaPop_Up.Dispose();
        }
        private void ModificarConfiguracionCorreo(object sender, EventArgs e)
        {
            FrmConfiguracionCorreo ventanaPop_Up = new FrmConfiguracionCorreo(idEmpresas, idUsuario);
            ventanaPop_Up.ShowDialog();
            ventanaPop_Up.Dispose();
        }
        private void ModificarParametrosEnvioAutomatico(object sender, EventArgs e)
        {
            frmEnvioAut ventanaPop_Up = new frmEnvioAut(idUsuario, empresa, idEmpresas, formatoFecha);
            ventanaPop_Up.ShowDialog();
        }
        private void ModificarEstatusFechaEntrega(object sender, EventArgs e)
        {
            FrmEstatus ventanaPop_Up = new FrmEstatus(empresa);
            ventanaPop_Up.ShowDialog();
        }
        private void AbrirModoFacturas(object sender, EventArgs e)
        {
            var ventanaPop_Up = new FrmEnvioFactura(empresa, idEmpresas, idUsuario, formatoFecha, importeMin, importeMinExt, rutaEmp, correo, servidor, puerto, password, ssl);
            ventanaPop_Up.opcion = "Factura";
            ventanaPop_Up.ShowDialog();
        }
        private void AbrirModoComplementoPago(object sender, EventArgs e)
        {
        }
        private void ModificarUsuarios(object sender, EventArgs e)
        {
            frmUsuarios ventanaPop_Up = new frmUsuarios(formatoFecha, idUsuario);
            // The permissions link in the users screen is shown only when the bPermisos login
            // parameter is true.
            ventanaPop_Up.lnkPermisos.Visible = bPermisos;
            ventanaPop_Up.ShowDialog();
            ventanaPop_Up.Dispose();
        }
        private void ModificarParametrosAcceso(object sender, EventArgs e)
        {
            // Recursos.INI is expected in the same folder as the executable; the dialog receives
            // that full path.
            string ruta = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Recursos.INI";
            int ban = 2;

            frmCrearINI ventanaPop_Up = new frmCrearINI(ruta, ban);
            ventanaPop_Up.ShowDialog();
            ventanaPop_Up.Dispose();
        }
        private void ModificarCorreoGeneralSMTP(object sender, EventArgs e)
        {
            frmCorreoGeneral ventanaPop_Up = new frmCorreoGeneral(idEmpresas, idUsuario);
            ventanaPop_Up.ShowDialog();
            ventanaPop_Up.Dispose();
        }
        private void AbrirAcercaDe(object sender, EventArgs e)
        {
            frmAcerdaDe ventanaPop_up = new frmAcerdaDe();
            ventanaPop_up.ShowDialog();
            ventanaPop_up.Dispose();
        }
        private void AbrirManual(object sender, EventArgs e)
        {
            string ruta = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\MANUAL DE USUARIO ENVIO MASIVO DE ESTADOS DE CUENTA_JUL2018.pdf";
            try
            {
                System.Diagnostics.Process.Start(ruta);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("El Manual de usuario no se encuentra, verifique que este en la ruta correspondiente.", "Atención");
            }
        }
        /// <summary>
        /// Closing the licence viewer with Cancel ends this thread's message loop and so closes the
        /// application. licenciaToolStripMenuItem_Click does the same but passes the stored licence
        /// text instead of "".
        /// </summary>
        private void AbrirLicencias(object sender, EventArgs e)
        {
            FrmVisorLicencia ventanaPop_Up = new FrmVisorLicencia(empresa, true, "");
            if (ventanaPop_Up.ShowDialog() == DialogResult.Cancel)
            {
                Application.ExitThread();
            }
        }
        private void CerrarSesion(object sender, EventArgs e)
        {
            if (MessageBox.Show(null, "¿Desea cerrar la sesión?", "Cerrar Sesión", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Application.Restart closes the application and starts the executable again, so
                // the user goes through startup and login once more.
                Application.Restart();
            }
        }
        private void CerrarSistema(object sender, EventArgs e)
        {
            if (MessageBox.Show(null, "¿Desea Cerrar el Envio Masivo de Notificaciones?", "Cerrar Sesión", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Application.Exit();
            }
        }
        /// <summary>
        /// Runs on Load and only when Permisos returns a result whose first table has at least one
        /// row; otherwise every flag keeps its false default and every menu keeps its designer
        /// visibility. Each flag comes from the column named on the line that reads it. A DBNull in
        /// any of these columns makes Convert.ToBoolean throw.
        /// </summary>
        public void AsignarPermisos()
        {
            ClsDatos consulta = new ClsDatos();
            var datos = consulta.Permisos(idUsuario);
            if (datos.Count > 0)
            {
                if (datos[0].datos != null)
                {
                    if (datos[0].datos.Rows.Count > 0)
                    {
                        envioEdoCta = Convert.ToBoolean(datos[0].datos.Rows[0]["ENVIO"]);
                        // Both sending and generating statements are driven by the same ENVIO
                        // column.
                        generaEdoCta = Convert.ToBoolean(datos[0].datos.Rows[0]["ENVIO"]);
                        envioFactura = Convert.ToBoolean(datos[0].datos.Rows[0]["MOD_FAC"]);
                        bool agenCE = Convert.ToBoolean(datos[0].datos.Rows[0]["AGEN_CE"]);
                        bool agenSE = Convert.ToBoolean(datos[0].datos.Rows[0]["AGEN_SE"]);
                        bool agenAE = Convert.ToBoolean(datos[0].datos.Rows[0]["AGEN_EA"]);
                        agendados = Convert.ToBoolean(datos[0].datos.Rows[0]["VER_AGEN"]);
                        mAgendados = Convert.ToBoolean(datos[0].datos.Rows[0]["VER_MAGEN"]);
                        mReportes = Convert.ToBoolean(datos[0].datos.Rows[0]["VER_REP_SEGAGEN"]);
                        noAgendados = Convert.ToBoolean(datos[0].datos.Rows[0]["VER_NAGEN"]);
                        mNoAgendados = Convert.ToBoolean(datos[0].datos.Rows[0]["VER_MNAGEN"]);
                        calendario = Convert.ToBoolean(datos[0].datos.Rows[0]["CALENDARIO_PROMESA"]);
                        bool configSMTP = Convert.ToBoolean(datos[0].datos.Rows[0]["CONFIG_SMTP"]);
                        bool configEnvioMasivo = Convert.ToBoolean(datos[0].datos.Rows[0]["CONFIG_ENVMAS"]);
                        bool cConfigUsuarios = Convert.ToBoolean(datos[0].datos.Rows[0]["CONFIG_USU"]);
                        bool configCorreoGeneral = Convert.ToBoolean(datos[0].datos.Rows[0]["EDIT_SMTP"]);
                        bool configEnvAutomatico = Convert.ToBoolean(datos[0].datos.Rows[0]["MOD_ENVAUTO"]);
                        bool configBitacora = Convert.ToBoolean(datos[0].datos.Rows[0]["BITACORA"]);
                        bool configFEntrega = Convert.ToBoolean(datos[0].datos.Rows[0]["STATUS_F_ENTREGA"]);
                        bool configPermisos = Convert.ToBoolean(datos[0].datos.Rows[0]["PERMISOS"]);
                        bool configAcceso = Convert.ToBoolean(datos[0].datos.Rows[0]["URL_ACCESO"]);
                        bool configDatoSmtp = Convert.ToBoolean(datos[0].datos.Rows[0]["CONFIGURAR_SMTP"]);

                        //------------------------ mostrar u ocultar menus -----------------------
                        tsmiMenu11.Visible = envioEdoCta;
                        tsmiMenu12.Visible = generaEdoCta;
                        tsmiMenu13.Visible = envioFactura;
                        tsmiMenu132.Visible = envioFactura;
                        // A top menu is only hidden here, never shown again: it is hidden when
                        // every flag behind its entries is false, and each entry is shown or
                        // hidden by its own flag.
                        if (!agenCE && !agenSE) { tsmiMenu14.Visible = false; }
                        tsmiMenu141.Visible = agenCE;
                        tsmiMenu142.Visible = agenSE;
                        tsmiMenu15.Visible = agenAE;
                        // Agenda is the one top menu set visible as well as hidden; it shows when
                        // any one of the six agenda view flags is true.
                        if (!agendados && !mAgendados && !mReportes && !noAgendados && !mNoAgendados && !calendario)
                        {
                            tsmiMenu2.Visible = false;
                        }
                        else
                        {
                            tsmiMenu2.Visible = true;
                        }
                        // configAcceso and configDatoSmtp take part only in this test, as no menu
                        // item's Visible is set from them here.
                        if (!configSMTP && !configEnvioMasivo && !cConfigUsuarios && !configCorreoGeneral && !configAcceso && !configDatoSmtp) { tsmiMenu4.Visible = false; }
                        tsmiMenu41.Visible = configSMTP;
                        tsmiMenu42.Visible = configEnvioMasivo;
                        tsmiMenu43.Visible = cConfigUsuarios;
                        tsmiMenu44.Visible = configCorreoGeneral;
                        tsmiMenu47.Visible = configEnvAutomatico;
                        if (!configBitacora && !configFEntrega && !configPermisos) { tsmiMenu5.Visible = false; }
                        tsmiMenu51.Visible = configBitacora;
                        tsmiMenu52.Visible = configFEntrega;
                        tsmiMenu53.Visible = configPermisos;
                        // The Calendario part of this test reads tsmiMenu14's Visible property,
                        // which was changed only at the start of this block, rather than the two
                        // agenda flags.
                        if (!envioEdoCta && !generaEdoCta && !envioFactura && !tsmiMenu14.Visible && !agenAE) { tsmiMenu1.Visible = false; }
                    }
                }
            }
        }

        /// <summary>
        /// Both settings are read from the database again each time instead of using the values
        /// from login, and the fields are overwritten before the dialog opens.
        /// </summary>
        private void AbrirCalendarizar(object sender, EventArgs e)
        {
            usarFecEntCom = Convert.ToBoolean(dato.QueryUsarFecEntCom(idEmpresas));
            docVence = dato.QuerydocVenc(idEmpresas);
            frmFechaEntrega ventanaPop_up = new frmFechaEntrega(empresa, idEmpresas, idUsuario, docVence, usarFecEntCom);
            ventanaPop_up.ShowDialog();
            ventanaPop_up.Dispose();
        }
        private void AbrirCalendario(object sender, EventArgs e)
        {
            frmCalendario ventanaPop_up = new frmCalendario(empresa, nomEmpresa);
            ventanaPop_up.ShowDialog();
            ventanaPop_up.Dispose();
        }
        private void acercaDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAcerdaDe ventanaPop_up = new frmAcerdaDe();
            ventanaPop_up.ShowDialog();
            ventanaPop_up.Dispose();
        }
        private void manualDeUsuarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ruta = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\MANUAL DE USUARIO ENVIO MASIVO DE ESTADOS DE CUENTA_JUL2018.pdf";
            try
            {
                System.Diagnostics.Process.Start(ruta);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("El Manual de usuario no se encuentra, verifique que este en la ruta correspondiente.", "Atención");
            }
        }
        private void licenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmVisorLicencia ventanaPop_up = new FrmVisorLicencia(empresa, true, licencia);
            if (ventanaPop_up.ShowDialog() == DialogResult.Cancel)
            {
                Application.ExitThread();
            }
        }
        private void cerrarSesionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(null, "¿Desea cerrar la sesión?", "Cerrar Sesión", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Application.Restart();
            }
        }
        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(null, "¿Desea cerrar el Envio Masivo de Estados de Cuenta?", "Cerrar Sesión", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        private void verificarEstatusDePromesasEnAgendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the promise check only for one fixed user name, compared after trimming and
            // upper-casing; for any other user the click does nothing.
            if (usuarioNombre.Trim().ToUpper().Equals("SOPORTE LORDERIO"))
            {
                FrmProcesoPromesas ventanaPop_up = new FrmProcesoPromesas(empresa);
                ventanaPop_up.ShowDialog();
                ventanaPop_up.Dispose();
            }
        }

        /// <summary>
        /// Wired to the Etiquetas item tsmiMenu45, while tsmiMenu46_Click_1 is wired to
        /// Responsables; both items start hidden in the designer.
        /// </summary>
        private void tsmiMenu46_Click(object sender, EventArgs e)
        {
            FrmEtiquetas ventanaPop_up = new FrmEtiquetas(empresa);
            ventanaPop_up.ShowDialog();
            ventanaPop_up.Dispose();
        }

        private void tsmiMenu46_Click_1(object sender, EventArgs e)
        {
            FrmAgregarResponsable ventanaPop_up = new FrmAgregarResponsable(empresa);
            ventanaPop_up.ShowDialog();
            ventanaPop_up.Dispose();
        }

        private void tsmiEnvAut_Click(object sender, EventArgs e)
        {
            // Receives the same company, amount and SMTP values as the manual invoice sending
            // dialog.
            var ventanaPop_Up = new FrmEnvioFactAut(empresa, idEmpresas, idUsuario, formatoFecha, importeMin, importeMinExt, rutaEmp, correo, servidor, puerto, password, ssl);
            ventanaPop_Up.ShowDialog();
            ventanaPop_Up.Dispose();
        }

        /// <summary>
        /// The dialog opens on the stored colour. If the user confirms, the new colour is saved as
        /// an HTML string in user settings, which keeps it for later runs, and the agenda grid is
        /// repainted.
        /// </summary>
        private void vigentesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CDFacturas.Color = ColorTranslator.FromHtml(ColorFechaVig);
            if (CDFacturas.ShowDialog() == DialogResult.OK)
            {
                ColorFechaVig = ColorTranslator.ToHtml(CDFacturas.Color);
                Settings.Default.ColorFVig = ColorFechaVig;
                Settings.Default.Save();
                RefrescarColoresGrid();
            }
        }

        private void vencidasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CDFacturas.Color = ColorTranslator.FromHtml(ColorFechaVen);
            if (CDFacturas.ShowDialog() == DialogResult.OK)
            {
                ColorFechaVen = ColorTranslator.ToHtml(CDFacturas.Color);
                Settings.Default.ColorFVen = ColorFechaVen;
                Settings.Default.Save();
                RefrescarColoresGrid();
            }
        }

        /// <summary>
        /// Acts only when the agenda form is open; otherwise the new colours are applied the next
        /// time the agenda is opened and reads its settings.
        /// </summary>
        private void RefrescarColoresGrid()
        {
            if (Application.OpenForms["frmAgendar"] != null)
            {
                (Application.OpenForms["frmAgendar"] as FrmAgendar).ColorearFilasGrid();
            }
        }

        /// <summary>
        /// Invoices, payment complements and credit notes all use FrmEnvioFactura; the opcion text
        /// set before ShowDialog ("Factura", "Complemento" or "NotaCredito") picks the kind of
        /// document.
        /// </summary>
        private void tsmiEnviarComplementoPago_Click(object sender, EventArgs e)
        {
            var ventanaPop_Up = new FrmEnvioFactura(empresa, idEmpresas, idUsuario, formatoFecha, importeMin, importeMinExt, rutaEmp, correo, servidor, puerto, password, ssl);
            ventanaPop_Up.opcion = "Complemento";
            ventanaPop_Up.ShowDialog();
        }

        private void tsmiEnviarNotasCredito_Click(object sender, EventArgs e)
        {
            var ventanaPop_Up = new FrmEnvioFactura(empresa, idEmpresas, idUsuario, formatoFecha, importeMin, importeMinExt, rutaEmp, correo, servidor, puerto, password, ssl);
            ventanaPop_Up.opcion = "NotaCredito";
            ventanaPop_Up.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu bar, status bar and hidden container panel, and wires every menu item to
        /// its handler. Etiquetas, Responsables, the separator between them and the promise
        /// verification item start hidden. The container panel is added before the menu and status
        /// strips, so its Fill docking takes only the space they leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.stpEstado = new StatusStrip();
            this.tsslEmpresa = new ToolStripStatusLabel();
            this.tsslUsuario = new ToolStripStatusLabel();
            this.tsslFecha = new ToolStripStatusLabel();
            this.tsslVersion = new ToolStripStatusLabel();
            this.mstMenu = new MenuStrip();
            this.tsmiMenu1 = new ToolStripMenuItem();
            this.tsmiMenu11 = new ToolStripMenuItem();
            this.tsmiMenu12 = new ToolStripMenuItem();
            this.tsmiMenu13 = new ToolStripMenuItem();
            this.tsmiMenu132 = new ToolStripMenuItem();
            this.tsmiEnvAut = new ToolStripMenuItem();
            this.tsmiEnviarComplementoPago = new ToolStripMenuItem();
            this.tsmiEnviarNotasCredito = new ToolStripMenuItem();
            this.tsmiMenu14 = new ToolStripMenuItem();
            this.tsmiMenu141 = new ToolStripMenuItem();
            this.tsmiMenu142 = new ToolStripMenuItem();
            this.tsspSeparator1 = new ToolStripSeparator();
            this.tsmiMenu15 = new ToolStripMenuItem();
            this.tsmiMenu2 = new ToolStripMenuItem();
            this.tsmiMenu3 = new ToolStripMenuItem();
            this.tsmiMenu4 = new ToolStripMenuItem();
            this.tsmiMenu41 = new ToolStripMenuItem();
            this.tsmiMenu42 = new ToolStripMenuItem();
            this.tsmiMenu43 = new ToolStripMenuItem();
            this.tssSeparator2 = new ToolStripSeparator();
            this.tsmiMenu44 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsmiMenu45 = new ToolStripMenuItem();
            this.tsmiMenu46 = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsmiMenu47 = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.coloresDeFacturasToolStripMenuItem = new ToolStripMenuItem();
            this.vigentesToolStripMenuItem = new ToolStripMenuItem();
            this.vencidasToolStripMenuItem = new ToolStripMenuItem();
            this.tsmiMenu5 = new ToolStripMenuItem();
            this.tsmiMenu51 = new ToolStripMenuItem();
            this.tsmiMenu52 = new ToolStripMenuItem();
            this.tsmiMenu53 = new ToolStripMenuItem();
            this.tsmiMenu54 = new ToolStripMenuItem();
            this.tsmiMenu6 = new ToolStripMenuItem();
            this.acercaDeToolStripMenuItem = new ToolStripMenuItem();
            this.manualDeUsuarioToolStripMenuItem = new ToolStripMenuItem();
            this.licenciaToolStripMenuItem = new ToolStripMenuItem();
            this.tsmiMenu7 = new ToolStripMenuItem();
            this.tsmiMenu8 = new ToolStripMenuItem();
            this.CDFacturas = new ColorDialog();
            this.cpnlContenedor = new CustomPanel();
            this.pnlActions = new Panel();
            this.lblClosePanel = new Label();
            this.stpEstado.SuspendLayout();
            this.mstMenu.SuspendLayout();
            this.cpnlContenedor.SuspendLayout();
            this.pnlActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // stpEstado
            // 
            this.stpEstado.BackColor = Color.White;
            this.stpEstado.Items.AddRange(new ToolStripItem[] {
            this.tsslEmpresa,
            this.tsslUsuario,
            this.tsslFecha,
            this.tsslVersion});
            this.stpEstado.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.stpEstado.Location = new Point(0, 641);
            this.stpEstado.Name = "stpEstado";
            this.stpEstado.Size = new Size(1264, 20);
            this.stpEstado.TabIndex = 1;
            // 
            // tsslEmpresa
            // 
            this.tsslEmpresa.Name = "tsslEmpresa";
            this.tsslEmpresa.Size = new Size(58, 15);
            this.tsslEmpresa.Text = "EMPRESA:";
            // 
            // tsslUsuario
            // 
            this.tsslUsuario.Name = "tsslUsuario";
            this.tsslUsuario.Size = new Size(56, 15);
            this.tsslUsuario.Text = "USUARIO:";
            // 
            // tsslFecha
            // 
            this.tsslFecha.Name = "tsslFecha";
            this.tsslFecha.Size = new Size(38, 15);
            this.tsslFecha.Text = "FECHA";
            // 
            // tsslVersion
            // 
            this.tsslVersion.Name = "tsslVersion";
            this.tsslVersion.Size = new Size(54, 15);
            this.tsslVersion.Text = "VERSIÓN:";
            // 
            // mstMenu
            // 
            this.mstMenu.AutoSize = false;
            this.mstMenu.BackColor = Color.White;
            this.mstMenu.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mstMenu.Items.AddRange(new ToolStripItem[] {
            this.tsmiMenu1,
            this.tsmiMenu2,
            this.tsmiMenu3,
            this.tsmiMenu4,
            this.tsmiMenu5,
            this.tsmiMenu6,
            this.tsmiMenu7,
            this.tsmiMenu8});
            this.mstMenu.Location = new Point(0, 0);
            this.mstMenu.Name = "mstMenu";
            this.mstMenu.Size = new Size(1264, 30);
            this.mstMenu.TabIndex = 6;
            this.mstMenu.Text = "Menú";
            // 
            // tsmiMenu1
            // 
            this.tsmiMenu1.BackgroundImageLayout = ImageLayout.None;
            this.tsmiMenu1.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenu11,
            this.tsmiMenu12,
            this.tsmiMenu13,
            this.tsmiMenu14,
            this.tsspSeparator1,
            this.tsmiMenu15});
            this.tsmiMenu1.Image = Resources.menu1;
            this.tsmiMenu1.ImageScaling = ToolStripItemImageScaling.None;
            this.tsmiMenu1.Name = "tsmiMenu1";
            this.tsmiMenu1.ShortcutKeyDisplayString = "";
            this.tsmiMenu1.Size = new Size(157, 26);
            this.tsmiMenu1.Text = "Estados de Cuenta";
            // 
            // tsmiMenu11
            // 
            this.tsmiMenu11.Name = "tsmiMenu11";
            this.tsmiMenu11.ShortcutKeys = Keys.Alt | Keys.D1;
            this.tsmiMenu11.ShowShortcutKeys = false;
            this.tsmiMenu11.Size = new Size(250, 22);
            this.tsmiMenu11.Text = "Enviar Estados de Cuenta";
            this.tsmiMenu11.Click += new EventHandler(this.AbrirEnvioEdoCuenta);
            // 
            // tsmiMenu12
            // 
            this.tsmiMenu12.Name = "tsmiMenu12";
            this.tsmiMenu12.ShortcutKeyDisplayString = "";
            this.tsmiMenu12.ShortcutKeys = Keys.Alt | Keys.D2;
            this.tsmiMenu12.ShowShortcutKeys = false;
            this.tsmiMenu12.Size = new Size(250, 22);
            this.tsmiMenu12.Text = "Generar Estados de Cuenta";
            this.tsmiMenu12.Click += new EventHandler(this.AbrirGenerarEdoCuenta);
            // 
            // tsmiMenu13
            // 
            this.tsmiMenu13.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenu132,
            this.tsmiEnviarComplementoPago,
            this.tsmiEnviarNotasCredito,
            this.tsmiEnvAut});
            this.tsmiMenu13.Name = "tsmiMenu13";
            this.tsmiMenu13.Size = new Size(250, 22);
            this.tsmiMenu13.Text = "Envío de Documentos";
            // 
            // tsmiMenu132
            // 
            this.tsmiMenu132.Name = "tsmiMenu132";
            this.tsmiMenu132.Size = new Size(274, 22);
            this.tsmiMenu132.Text = "Enviar Facturas";
            this.tsmiMenu132.Click += new EventHandler(this.AbrirModoFacturas);
            // 
            // tsmiEnvAut
            // 
            this.tsmiEnvAut.Name = "tsmiEnvAut";
            this.tsmiEnvAut.Size = new Size(274, 22);
            this.tsmiEnvAut.Text = "Envío Automático de Facturas";
            this.tsmiEnvAut.Click += new EventHandler(this.tsmiEnvAut_Click);
            // 
            // tsmiEnviarComplementoPago
            // 
            this.tsmiEnviarComplementoPago.Name = "tsmiEnviarComplementoPago";
            this.tsmiEnviarComplementoPago.Size = new Size(274, 22);
            this.tsmiEnviarComplementoPago.Text = "Enviar Complementos de Pago";
            this.tsmiEnviarComplementoPago.Click += new EventHandler(this.tsmiEnviarComplementoPago_Click);
            // 
            // tsmiEnviarNotasCredito
            // 
            this.tsmiEnviarNotasCredito.Name = "tsmiEnviarNotasCredito";
            this.tsmiEnviarNotasCredito.Size = new Size(274, 22);
            this.tsmiEnviarNotasCredito.Text = "Enviar Notas de Crédito";
            this.tsmiEnviarNotasCredito.Click += new EventHandler(this.tsmiEnviarNotasCredito_Click);
            // 
            // tsmiMenu14
            // 
            this.tsmiMenu14.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenu141,
            this.tsmiMenu142});
            this.tsmiMenu14.Name = "tsmiMenu14";
            this.tsmiMenu14.Size = new Size(250, 22);
            this.tsmiMenu14.Text = "Calendario";
            // 
            // tsmiMenu141
            // 
            this.tsmiMenu141.Name = "tsmiMenu141";
            this.tsmiMenu141.Size = new Size(272, 22);
            this.tsmiMenu141.Text = "Calendarizar Fechas de Entrega";
            this.tsmiMenu141.Click += new EventHandler(this.AbrirCalendarizar);
            // 
            // tsmiMenu142
            // 
            this.tsmiMenu142.Name = "tsmiMenu142";
            this.tsmiMenu142.Size = new Size(272, 22);
            this.tsmiMenu142.Text = "Calendario";
            this.tsmiMenu142.Click += new EventHandler(this.AbrirCalendario);
            // 
            // tsspSeparator1
            // 
            this.tsspSeparator1.Name = "tsspSeparator1";
            this.tsspSeparator1.Size = new Size(247, 6);
            // 
            // tsmiMenu15
            // 
            this.tsmiMenu15.Name = "tsmiMenu15";
            this.tsmiMenu15.Size = new Size(250, 22);
            this.tsmiMenu15.Text = "Otros Reportes";
            this.tsmiMenu15.Click += new EventHandler(this.AbrirOtrosReportes);
            // 
            // tsmiMenu2
            // 
            this.tsmiMenu2.Image = Resources.menu2;
            this.tsmiMenu2.Name = "tsmiMenu2";
            this.tsmiMenu2.Size = new Size(85, 26);
            this.tsmiMenu2.Text = "Agenda";
            this.tsmiMenu2.Click += new EventHandler(this.AbrirAgenda);
            // 
            // tsmiMenu3
            // 
            this.tsmiMenu3.Image = Resources.menu3;
            this.tsmiMenu3.Name = "tsmiMenu3";
            this.tsmiMenu3.Size = new Size(91, 26);
            this.tsmiMenu3.Text = "Bitácora";
            this.tsmiMenu3.Click += new EventHandler(this.AbrirBitacora);
            // 
            // tsmiMenu4
            // 
            this.tsmiMenu4.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenu41,
            this.tsmiMenu42,
            this.tsmiMenu43,
            this.tssSeparator2,
            this.tsmiMenu44,
            this.toolStripSeparator1,
            this.tsmiMenu45,
            this.tsmiMenu46,
            this.toolStripSeparator2,
            this.tsmiMenu47,
            this.toolStripSeparator3,
            this.coloresDeFacturasToolStripMenuItem});
            this.tsmiMenu4.Image = Resources.menu4;
            this.tsmiMenu4.Name = "tsmiMenu4";
            this.tsmiMenu4.Size = new Size(144, 26);
            this.tsmiMenu4.Text = "Configuración";
            // 
            // tsmiMenu41
            // 
            this.tsmiMenu41.Name = "tsmiMenu41";
            this.tsmiMenu41.Size = new Size(290, 22);
            this.tsmiMenu41.Text = "Contenido del Correo";
            this.tsmiMenu41.Click += new EventHandler(this.ModificarContenidoCorreo);
            // 
            // tsmiMenu42
            // 
            this.tsmiMenu42.Name = "tsmiMenu42";
            this.tsmiMenu42.Size = new Size(290, 22);
            this.tsmiMenu42.Text = "Opciones de Envío";
            this.tsmiMenu42.Click += new EventHandler(this.ModificarOpcionesEnvio);
            // 
            // tsmiMenu43
            // 
            this.tsmiMenu43.Name = "tsmiMenu43";
            this.tsmiMenu43.ShortcutKeys = Keys.Alt | Keys.C;
            this.tsmiMenu43.ShowShortcutKeys = false;
            this.tsmiMenu43.Size = new Size(290, 22);
            this.tsmiMenu43.Text = "Configuración de Correo";
            this.tsmiMenu43.Click += new EventHandler(this.ModificarConfiguracionCorreo);
            // 
            // tssSeparator2
            // 
            this.tssSeparator2.Name = "tssSeparator2";
            this.tssSeparator2.Size = new Size(287, 6);
            // 
            // tsmiMenu44
            // 
            this.tsmiMenu44.Name = "tsmiMenu44";
            this.tsmiMenu44.Size = new Size(290, 22);
            this.tsmiMenu44.Text = "Parámetros de Envío Automático";
            this.tsmiMenu44.Click += new EventHandler(this.ModificarParametrosEnvioAutomatico);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(287, 6);
            // 
            // tsmiMenu45
            // 
            this.tsmiMenu45.Name = "tsmiMenu45";
            this.tsmiMenu45.Size = new Size(290, 22);
            this.tsmiMenu45.Text = "Etiquetas";
            this.tsmiMenu45.Visible = false;
            this.tsmiMenu45.Click += new EventHandler(this.tsmiMenu46_Click);
            // 
            // tsmiMenu46
            // 
            this.tsmiMenu46.Name = "tsmiMenu46";
            this.tsmiMenu46.Size = new Size(290, 22);
            this.tsmiMenu46.Text = "Responsables";
            this.tsmiMenu46.Visible = false;
            this.tsmiMenu46.Click += new EventHandler(this.tsmiMenu46_Click_1);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(287, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // tsmiMenu47
            // 
            this.tsmiMenu47.Name = "tsmiMenu47";
            this.tsmiMenu47.Size = new Size(290, 22);
            this.tsmiMenu47.Text = "Estatus de Fecha de Entrega";
            this.tsmiMenu47.Click += new EventHandler(this.ModificarEstatusFechaEntrega);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(287, 6);
            // 
            // coloresDeFacturasToolStripMenuItem
            // 
            this.coloresDeFacturasToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.vigentesToolStripMenuItem,
            this.vencidasToolStripMenuItem});
            this.coloresDeFacturasToolStripMenuItem.Name = "coloresDeFacturasToolStripMenuItem";
            this.coloresDeFacturasToolStripMenuItem.Size = new Size(290, 22);
            this.coloresDeFacturasToolStripMenuItem.Text = "Colores de Facturas";
            // 
            // vigentesToolStripMenuItem
            // 
            this.vigentesToolStripMenuItem.Name = "vigentesToolStripMenuItem";
            this.vigentesToolStripMenuItem.Size = new Size(136, 22);
            this.vigentesToolStripMenuItem.Text = "Vigentes";
            this.vigentesToolStripMenuItem.Click += new EventHandler(this.vigentesToolStripMenuItem_Click);
            // 
            // vencidasToolStripMenuItem
            // 
            this.vencidasToolStripMenuItem.Name = "vencidasToolStripMenuItem";
            this.vencidasToolStripMenuItem.Size = new Size(136, 22);
            this.vencidasToolStripMenuItem.Text = "Vencidas";
            this.vencidasToolStripMenuItem.Click += new EventHandler(this.vencidasToolStripMenuItem_Click);
            // 
            // tsmiMenu5
            // 
            this.tsmiMenu5.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenu51,
            this.tsmiMenu52,
            this.tsmiMenu53,
            this.tsmiMenu54});
            this.tsmiMenu5.Image = Resources.menu5;
            this.tsmiMenu5.Name = "tsmiMenu5";
            this.tsmiMenu5.Size = new Size(175, 26);
            this.tsmiMenu5.Text = "Administración";
            // 
            // tsmiMenu51
            // 
            this.tsmiMenu51.Name = "tsmiMenu51";
            this.tsmiMenu51.Size = new Size(336, 22);
            this.tsmiMenu51.Text = "Usuarios";
            this.tsmiMenu51.Click += new EventHandler(this.ModificarUsuarios);
            // 
            // tsmiMenu52
            // 
            this.tsmiMenu52.Name = "tsmiMenu52";
            this.tsmiMenu52.Size = new Size(336, 22);
            this.tsmiMenu52.Text = "Parámetros de Acceso";
            this.tsmiMenu52.Click += new EventHandler(this.ModificarParametrosAcceso);
            // 
            // tsmiMenu53
            // 
            this.tsmiMenu53.Name = "tsmiMenu53";
            this.tsmiMenu53.Size = new Size(336, 22);
            this.tsmiMenu53.Text = "Correo General SMTP";
            this.tsmiMenu53.Click += new EventHandler(this.ModificarCorreoGeneralSMTP);
            // 
            // tsmiMenu54
            // 
            this.tsmiMenu54.Name = "tsmiMenu54";
            this.tsmiMenu54.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
            this.tsmiMenu54.ShowShortcutKeys = false;
            this.tsmiMenu54.Size = new Size(336, 22);
            this.tsmiMenu54.Text = "Verificar Estatus de Promesas en Agenda";
            this.tsmiMenu54.Visible = false;
            this.tsmiMenu54.Click += new EventHandler(this.verificarEstatusDePromesasEnAgendaToolStripMenuItem_Click);
            // 
            // tsmiMenu6
            // 
            this.tsmiMenu6.DropDownItems.AddRange(new ToolStripItem[] {
            this.acercaDeToolStripMenuItem,
            this.manualDeUsuarioToolStripMenuItem,
            this.licenciaToolStripMenuItem});
            this.tsmiMenu6.Image = Resources.menu6;
            this.tsmiMenu6.Name = "tsmiMenu6";
            this.tsmiMenu6.Size = new Size(76, 26);
            this.tsmiMenu6.Text = "Ayuda";
            // 
            // acercaDeToolStripMenuItem
            // 
            this.acercaDeToolStripMenuItem.Name = "acercaDeToolStripMenuItem";
            this.acercaDeToolStripMenuItem.Size = new Size(197, 22);
            this.acercaDeToolStripMenuItem.Text = "Acerca de...";
            this.acercaDeToolStripMenuItem.Click += new EventHandler(this.acercaDeToolStripMenuItem_Click);
            // 
            // manualDeUsuarioToolStripMenuItem
            // 
            this.manualDeUsuarioToolStripMenuItem.Name = "manualDeUsuarioToolStripMenuItem";
            this.manualDeUsuarioToolStripMenuItem.Size = new Size(197, 22);
            this.manualDeUsuarioToolStripMenuItem.Text = "Manual de Usuario";
            this.manualDeUsuarioToolStripMenuItem.Click += new EventHandler(this.manualDeUsuarioToolStripMenuItem_Click);
            // 
            // licenciaToolStripMenuItem
            // 
            this.licenciaToolStripMenuItem.Name = "licenciaToolStripMenuItem";
            this.licenciaToolStripMenuItem.Size = new Size(197, 22);
            this.licenciaToolStripMenuItem.Text = "Licencia";
            this.licenciaToolStripMenuItem.Click += new EventHandler(this.licenciaToolStripMenuItem_Click);
            // 
            // tsmiMenu7
            // 
            this.tsmiMenu7.Image = Resources.menu7;
            this.tsmiMenu7.Name = "tsmiMenu7";
            this.tsmiMenu7.Size = new Size(126, 26);
            this.tsmiMenu7.Text = "Cerrar Sesión";
            this.tsmiMenu7.Click += new EventHandler(this.cerrarSesionToolStripMenuItem_Click);
            // 
            // tsmiMenu8
            // 
            this.tsmiMenu8.Image = Resources.menu8;
            this.tsmiMenu8.Name = "tsmiMenu8";
            this.tsmiMenu8.Size = new Size(144, 26);
            this.tsmiMenu8.Text = "Salir";
            this.tsmiMenu8.Click += new EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // CDFacturas
            // 
            this.CDFacturas.AllowFullOpen = false;
            // 
            // cpnlContenedor
            // 
            this.cpnlContenedor.BackColor = Color.Transparent;
            this.cpnlContenedor.Controls.Add(this.pnlActions);
            this.cpnlContenedor.Dock = DockStyle.Fill;
            this.cpnlContenedor.Location = new Point(0, 30);
            this.cpnlContenedor.Name = "cpnlContenedor";
            this.cpnlContenedor.Size = new Size(1264, 611);
            this.cpnlContenedor.TabIndex = 5;
            this.cpnlContenedor.Visible = false;
            // 
            // pnlActions
            // 
            this.pnlActions.BackColor = Color.White;
            this.pnlActions.Controls.Add(this.lblClosePanel);
            this.pnlActions.Dock = DockStyle.Top;
            this.pnlActions.Location = new Point(0, 0);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Size = new Size(1264, 15);
            this.pnlActions.TabIndex = 2;
            // 
            // lblClosePanel
            // 
            this.lblClosePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblClosePanel.Cursor = Cursors.Hand;
            this.lblClosePanel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblClosePanel.ForeColor = SystemColors.ActiveCaptionText;
            this.lblClosePanel.Location = new Point(1251, 0);
            this.lblClosePanel.Name = "lblClosePanel";
            this.lblClosePanel.Size = new Size(13, 13);
            this.lblClosePanel.TabIndex = 0;
            this.lblClosePanel.Text = "X";
            this.lblClosePanel.TextAlign = ContentAlignment.TopRight;
            this.lblClosePanel.Click += new EventHandler(this.lblClosePanel_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = Resources.fondo_main_menu;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1264, 661);
            this.Controls.Add(this.cpnlContenedor);
            this.Controls.Add(this.mstMenu);
            this.Controls.Add(this.stpEstado);
            this.DoubleBuffered = true;
            this.MinimumSize = new Size(1280, 700);
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new EventHandler(this.FrmMain_Load);
            this.stpEstado.ResumeLayout(false);
            this.stpEstado.PerformLayout();
            this.mstMenu.ResumeLayout(false);
            this.mstMenu.PerformLayout();
            this.cpnlContenedor.ResumeLayout(false);
            this.pnlActions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
