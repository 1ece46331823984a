/*
 * Checks the configuration and databases while showing a splash image, then leads to the logon and
 * the main window. Load makes the control handles and calls ProcesoVerificaIni, which starts
 * bgwVerificando only when the INI file and its connection are found. That worker's completion
 * shows the logon dialog modally and copies its session values into this form's fields with
 * LeerSesion. Unless the user left without logging in, bgwVerificaComer then checks the company's
 * tables with those fields. Its completion builds the parameter dictionary and opens FrmMain, so
 * the session fields must be filled before either step reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.ConfigGlobal;
using EnvioEstadoCuenta.Vistas.Login;
using System.Threading;
using System.Globalization;
using System.IO;

namespace EnvioEstadoCuenta.Vistas.Splash
{
    public partial class FrmSplashProceso : Form
    {
        /// <summary>
        /// The constructor uses only the first entry of the list this returns.
        /// </summary>
        private ControlCompilado splash = new ControlCompilado();
        ClsDatos datos = new ClsDatos();
        /// <summary>
        /// The INI file sits beside the executable and is the path handed to frmCrearINI when it
        /// must be created or edited.
        /// </summary>
        private string path = Path.GetDirectoryName(Application.ExecutablePath) + @"\ConfigVc.ini";
        /// <summary>
        /// These stay empty until LeerSesion copies them from the logon dialog.
        /// </summary>
        private string dbname = "", ruta = "", usuario = "", formatoFecha = string.Empty;
        /// <summary>
        /// The machine's short date pattern, read once when the form is built and passed as
        /// formatoFechaPC alongside the company's own formatoFecha.
        /// </summary>
        string formatoFechaPC = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        private string fechaVence = string.Empty, usarFecEntCom = string.Empty, licencia = string.Empty;
        private bool bpermiso = false;
        int idempresa, idUsuario = 0;
        string nomEmpresa;
        /// <summary>
        /// One instance serves ProcesoVerificaIni and both workers, so its con state carries from
        /// the INI check into the later verifications.
        /// </summary>
        VerificacionSchemas verifica = new VerificacionSchemas();

        public FrmSplashProceso()
        {
            InitializeComponent();
            List<InformacionControlSplash> items = splash.splash();
            this.picLogo.BackgroundImage = items[0].imagesplash;
            this.Icon = items[0].icomodulo;
            // Replaces the FixedSingle border set in InitializeComponent, leaving the splash
            // borderless.
            this.FormBorderStyle = FormBorderStyle.None;
        }

        private void FrmSplashProcesor_Load(object sender, EventArgs e)
        {
            // The workers change these hidden controls through Invoke, which needs their handles
            // made here on the form's thread (under Mono a hidden control has none yet, and the
            // first Invoke would make it on the worker's thread).
            IntPtr creado = lblProceso.Handle; creado = pbProgreso.Handle; creado = pl1.Handle;
            // Runs only after the handles above exist, because the workers started from here touch
            // those controls.
            ProcesoVerificaIni();
        }

        private void AsyncDbEdoCta(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker's thread and gets the label, bar and panel so it can report
            // progress into them.
            verifica.VerificacionDbEnvioEdoCta(lblProceso, pbProgreso, pl1);
        }

        private void AsyncDbEdoCtaComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            lblProceso.Invoke(new MethodInvoker(() => lblProceso.Text = "Carga de componente exitoso..."));
            pbProgreso.Invoke(new MethodInvoker(() => pbProgreso.Value = 0));
            // Pauses 2000 ms after the success message and the reset bar, before the splash hides.
            Thread.Sleep(2000);
            FrmLogOn frmLogOn = new FrmLogOn();
            Hide();
            frmLogOn.ShowDialog();
            // Runs whether the user logged in or not, so the fields always reflect the dialog's
            // final state.
            LeerSesion(frmLogOn);
            // Both flags are read: only exit true with login false closes the splash; any other
            // pair, such as both false, goes on to the company check.
            if (frmLogOn.exit == true & frmLogOn.login == false)
            {
                Close();
            }
            else
            {
                Show();
                bgwVerificaComer.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Copies ten logon values; AsyncTblCom and ParametrosMain read them later.
        /// </summary>
        internal void LeerSesion(FrmLogOn frmLogOn)
        {
            this.dbname = frmLogOn.empresa;
            this.nomEmpresa = frmLogOn.nomEmpresa;
            this.idempresa = frmLogOn.idEmpresa;
            this.ruta = frmLogOn.ruta;
            this.usuario = frmLogOn.usuario;
            this.idUsuario = frmLogOn.idUsuario;
            this.formatoFecha = frmLogOn.formatoFecha;
            this.bpermiso = frmLogOn.bpermiso;
            this.fechaVence = frmLogOn.fechaVence;
            this.licencia = frmLogOn.licencia;
        }

        public void ProcesoVerificaIni()
        {
            // con is read only after VerificaArchivoIni returns true; a null connection takes the
            // same route as a missing file.
            if (verifica.VerificaArchivoIni())
            {
                if (verifica.con != null)
                {
                    bgwVerificando.RunWorkerAsync();
                }
                else
                {
                    frmCrearINI frm = new frmCrearINI(path, 1);
                    frm.ShowDialog();
                    DialogResult result = MessageBox.Show("Si realizó algún cambio t+odavía no ha sido guardado, ¿Desea guardarlo antes de continuar?",
                    "Atención!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.Yes == result)
                    {
                        // A Yes repeats the whole check, re-reading the INI, and may reopen the
                        // editor as many times as the user keeps answering Yes.
                        ProcesoVerificaIni();
                    }
                    else
                    {
                        Close();
                    }
                }
            }
            else
            {
                frmCrearINI frm = new frmCrearINI(path, 1);
                frm.ShowDialog();
                DialogResult result = MessageBox.Show("Si realizó algún cambio t+odavía no ha sido guardado, ¿Desea guardarlo antes de continuar?",
                "Atención!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == result)
                {
                    ProcesoVerificaIni();
                }
                else
                {
                    Close();
                }
            }
        }

        private void AsyncTblCom(object sender, DoWorkEventArgs e)
        {                        
            // Uses dbname and idempresa, which LeerSesion set from the logon just before this
            // worker was started.
            verifica.VerificacionTblComercialTaltetec(lblProceso, pbProgreso, pl1, dbname, idempresa);
        }

        private void bgwVerificaComer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs the database queries below synchronously on this handler's thread.
            Dictionary<string, object> items = ParametrosMain();
            if (items != null)
            {
                    FrmMain frm = new FrmMain(items);
                    Hide();
                    frm.ShowDialog();
                    frm.Dispose();
                    Close();
            }
            // Reached in both cases, so a company without a settings row closes the splash with no
            // message.
            Close();
        }

        /// <summary>
        /// The values the main window reads, under the keys it reads them by: the logon, the
        /// company's settings row, its send options (enviosmasivosparametros) and the user's mail
        /// settings (t_empresa; the company's general mail for a user who chose it). Null when the company has no settings row.
        /// </summary>
        internal Dictionary<string, object> ParametrosMain()
        {
            // Only the table of the first list entry is used; an empty list or a table without
            // rows gives null.
            var parametros1 = datos.Parametros(idempresa);
            if (parametros1.Count > 0)
            {
                if (parametros1[0].datos.Rows.Count > 0)
                {
                    Dictionary<string, object> items = new Dictionary<string, object>();
                    items.Add("idUsuario", idUsuario);
                    items.Add("usuarioNombre", usuario);
                    items.Add("formatoFecha", formatoFecha);
                    items.Add("formatoFechaPC", formatoFechaPC);
                    items.Add("empresa", dbname);
                    // The same database name is stored under both "empresa" and "bd".
                    items.Add("bd", dbname);
                    items.Add("nomEmpresa", nomEmpresa);
                    items.Add("rutaEmp", ruta);
                    items.Add("idEmpresas", idempresa);

                    items.Add("bPermisos", bpermiso);
                    items.Add("fechaVence", fechaVence);
                    items.Add("licencia", licencia);

                    // The keys are fixed, so a second row would make Add throw on a duplicate key;
                    // one settings row is expected.
                    foreach (DataRow item in parametros1[0].datos.Rows)
                    {
                        items.Add("sslca", item["Sslca"]);
                        items.Add("desdom", item["DesDom"]);
                        items.Add("clienAcc", item["clienAcc"]);
                        items.Add("Cliprov", item["Numrec2"]);
                        items.Add("medidaPemOApchPDF", item["ProMePem_iTamPDF"]);
                        items.Add("emailSales", item["ProMeMe_vRemEmaEdoCta"]);
                        items.Add("dirEnvio", item["dirEnvio"]);
                        items.Add("ult4NumTarjeta", item["ProMe_vUltimosCuatroDigitosTarjeta"]);
                        items.Add("formato2TipCam", item["ProMe_iPredeterminadoFormato2"]);
                        items.Add("noDecCreTit", item["ProNvo_iNumeracionNotCredTitulo"]);
                        items.Add("decomisoMain", item["ProNvo_vDecomisoMain"]);
                        items.Add("desMotNot", item["ProNvo_vDesMotNota"]);
                    }

                    // One connection serves both queries; SqlDataAdapter.Fill opens and closes it
                    // if it is closed, and the using block disposes it.
                    using (SqlConnection conexion = new clsFuncionesConexionSQL().doConexionSQL())
                    {
                        SqlCommand opciones = new SqlCommand("SELECT bcoduunicocorreo, sAliasExtra, bDocNo, mimportereportesminimo, mimportereportesminimoext, bVenceEnTextFact, bUsarFechEnCuerpoFact FROM enviosmasivosparametros WHERE iEmpresa = @idEmpresa", conexion);
                        opciones.Parameters.AddWithValue("@idEmpresa", idempresa);
                        DataTable envio = new DataTable();
                        new SqlDataAdapter(opciones).Fill(envio);
                        // With no options row, NewRow gives a row of DBNull values, so the numeric
                        // options become 0 and campoExtra becomes an empty string.
                        DataRow op = envio.Rows.Count > 0 ? envio.Rows[0] : envio.NewRow();
                        items.Add("codAlt", op["bcoduunicocorreo"] is DBNull ? 0 : op["bcoduunicocorreo"]);
                        items.Add("campoExtra", op["sAliasExtra"].ToString());
                        items.Add("docNoTim", op["bDocNo"] is DBNull ? 0 : op["bDocNo"]);
                        items.Add("importeMin", op["mimportereportesminimo"] is DBNull ? 0 : op["mimportereportesminimo"]);
                        items.Add("importeMinExt", op["mimportereportesminimoext"] is DBNull ? 0 : op["mimportereportesminimoext"]);
                        items.Add("docVence", op["bVenceEnTextFact"] is DBNull ? 0 : op["bVenceEnTextFact"]);
                        // Unlike its neighbours this is added unconverted, so a missing row leaves
                        // DBNull under usarFecEntCom.
                        items.Add("usarFecEntCom", op["bUsarFechEnCuerpoFact"]);

                        // As EnviarCorreo.MandaCorreoSMTP: a user set to the company's general mail
                        // ("txtWindowsAplicacion") sends with the row of the user who authorises it.
                        SqlCommand correo = new SqlCommand("SELECT smtpReplyTo, smtpPassw, smtpHost, smtpPort, smtpEnable_SSL FROM t_empresa WHERE idUsuario = " +
                            "CASE WHEN (SELECT miTipoCredencial FROM t_empresa WHERE idUsuario = @idUsuario) = 'txtWindowsAplicacion' " +
                            "THEN (SELECT idUsuarioAutorizo FROM t_usuario WHERE idNombreUsuario = @idEmpresa) ELSE @idUsuario END", conexion);
                        correo.Parameters.AddWithValue("@idUsuario", idUsuario);
                        correo.Parameters.AddWithValue("@idEmpresa", idempresa);
                        DataTable smtp = new DataTable();
                        new SqlDataAdapter(correo).Fill(smtp);
                        // A missing mail row yields empty strings for all five settings; port and
                        // SSL flag are stored as strings too.
                        DataRow co = smtp.Rows.Count > 0 ? smtp.Rows[0] : smtp.NewRow();
                        items.Add("correo", co["smtpReplyTo"].ToString());
                        items.Add("password", co["smtpPassw"].ToString());
                        items.Add("servidor", co["smtpHost"].ToString());
                        items.Add("puerto", co["smtpPort"].ToString());
                        items.Add("ssl", co["smtpEnable_SSL"].ToString());
                    }
                    // With one settings row the dictionary holds 36 keys: 12 from the logon, 12
                    // settings, 7 send options and 5 mail values.
                    return items;
                }
            }
            return null;
        }
    }
}
