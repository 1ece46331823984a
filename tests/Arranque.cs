using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EnvioEstadoCuenta;
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.ConfigGlobal;
using EnvioEstadoCuenta.Modelos;
using EnvioEstadoCuenta.Vistas.Login;
using EnvioEstadoCuenta.Vistas.Main.CONFIGURACION;
using EnvioEstadoCuenta.Vistas.Splash;
using Microsoft.Win32;
using Xunit;

// Las ventanas de 001 se manejan desde el hilo de cada prueba: una prueba a la vez.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// El arranque de 001 para las pruebas: los INI junto al programa, las tablas del stand-in SQL
    /// (seed del sistema contable para Empresa, install.sql y ejemplo.sql de 001), las revisiones del splash
    /// (VerificacionSchemas, base principal y de la empresa), un usuario con todos los permisos, y la
    /// ventana principal construida con el diccionario que arma el splash. Las pruebas empiezan detrás
    /// de la licencia: la sesión se da como la da el inicio de sesión cuando la licencia pasa.
    /// </summary>
    public static class Arranque
    {
        public const string Empresa = "ctEMPRESA_PRUEBA";
        public const string Usuario = "PRUEBA";
        public const string Contrasena = "Prueba-1";
        public const string Servidor = "127.0.0.1,14333";

        /// <summary>
        /// Carpeta de los datos de la empresa (MK_EMPRESAS.C_RUTADATOS, la que abre el SDK), hecha como
        /// la hace la preparación del README, con la subcarpeta que limpia el envío automático.
        /// </summary>
        public static readonly string RutaEmp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "empresa");

        /// <summary>Id de la empresa en dbMkAdmin..MK_EMPRESAS y del usuario en users.</summary>
        public static int IdEmpresa { get; private set; }
        public static int IdUsuario { get; private set; }

        static bool preparado;
        static readonly object candado = new object();

        public static void Preparar()
        {
            lock (candado)
            {
                if (preparado) return;
                string carpeta = Path.GetDirectoryName(Application.ExecutablePath);
                foreach (string ini in new[] { "config.ini", "ConfigVc.ini", "configuracion.ini" })
                {
                    string origen = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ini), destino = Path.Combine(carpeta, ini);
                    if (!File.Exists(destino)) File.Copy(origen, destino);
                }
                Directory.CreateDirectory(Path.Combine(RutaEmp, "EniviosAutoPDF"));
                // El SDK instalado: ClsDatos.abrirEmpresa da esta ruta como su llave del registro (ClsDatos.CorreosDeFacturas.cs:399).
                if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                    Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registro"));
                using (RegistryKey llave = Registry.LocalMachine.CreateSubKey(@"C:\Program Files (x86)\Common Files\Aspel"))
                    llave.SetValue("#3820", Directory.GetCurrentDirectory());
                Lotes("seed.sql");
                Lotes("001_install.sql");
                // La empresa, su carpeta, su fila de ajustes y de opciones de envío: los datos de ejemplo de 001.
                Lotes("ejemplo.sql");
                IdEmpresa = Convert.ToInt32(Valor("dbMkAdmin", "SELECT I_IDEMPRESA FROM MK_EMPRESAS WHERE C_NOMBRECOMPLETO = @p0", Empresa));

                // Las revisiones del splash: base principal antes del inicio de sesión, la empresa después.
                VerificacionSchemas verifica = new VerificacionSchemas();
                Assert.True(verifica.VerificaArchivoIni());
                Assert.NotNull(verifica.con);
                // Los avisos que saquen (MessageBox) se contestan y se escriben en la salida.
                foreach (string aviso in Dialogos.Responder(() => Verificar(verifica)))
                {
                    Console.WriteLine("Arranque.Preparar: " + aviso);
                }
                verifica.con.Close();

                // El usuario por omisión de VerificacionSchemas lleva nombres de columna ocultos
                // (TemplateUser, TemplatePerm): el usuario de las pruebas se da aquí, con todos los permisos.
                const string db = "EnvioEstadoCuentaEntregaCheque";
                object id = Valor(db, "SELECT id FROM users WHERE Nombre_Usuario = @p0", Usuario);
                if (id == null)
                {
                    IdUsuario = Convert.ToInt32(Valor(db, "SELECT COALESCE(MAX(id), 0) + 1 FROM users"));
                    int idPermiso = Convert.ToInt32(Valor(db, "SELECT COALESCE(MAX(idPermiso), 0) + 1 FROM usuarios_permisos"));
                    Ejecuta(db, "INSERT INTO users (id, nombre, username, Nombre_Usuario, password, rol, estatus, email, idPermiso) VALUES (@p0, @p1, @p1, @p1, @p2, 'ADMIN', 1, '', @p3)", IdUsuario, Usuario, Contrasena, idPermiso);
                    List<string> columnas = new List<string> { "idPermiso", "id_usuario" };
                    foreach (MTablaSql campo in EnvioEstadoCuenta.Schema.TBL_Permisos.FIELDS)
                    {
                        if (!columnas.Contains(campo.name)) columnas.Add(campo.name);
                    }
                    string valores = "@p0, @p1" + new string(',', columnas.Count - 2).Replace(",", ", 1");
                    Ejecuta(db, "INSERT INTO usuarios_permisos (" + string.Join(", ", columnas) + ") VALUES (" + valores + ")", idPermiso, IdUsuario);
                }
                else
                {
                    IdUsuario = Convert.ToInt32(id);
                }
                // Correo del usuario por SMTP al receptor local, guardado en su ventana de configuración de correo.
                using (FrmConfiguracionCorreo correo = new FrmConfiguracionCorreo(IdEmpresa, IdUsuario))
                {
                    correo.Show();
                    ((RadioButton)correo.Controls["rbPropio"]).Checked = true;
                    correo.Controls["txtServidor"].Text = "127.0.0.1";
                    correo.Controls["txtPuerto"].Text = "2525";
                    ((CheckBox)correo.Controls["chkSSL"]).Checked = false;
                    correo.Controls["txtCorreo"].Text = "cobranza@ejemplo.com";
                    correo.Controls["txtPassword"].Text = "clave";
                    ((Button)correo.Controls["btnGuardar"]).PerformClick();
                }
                preparado = true;
            }
        }

        /// <summary>Las dos revisiones del splash, con sus propios controles de avance.</summary>
        static void Verificar(VerificacionSchemas verifica)
        {
            using (Form splash = new Form())
            {
                Label proceso = new Label(); ProgressBar progreso = new ProgressBar(); Panel panel = new Panel();
                splash.Controls.AddRange(new Control[] { proceso, progreso, panel });
                IntPtr h = splash.Handle; h = proceso.Handle; h = progreso.Handle; h = panel.Handle;
                verifica.VerificacionDbEnvioEdoCta(proceso, progreso, panel);
                // El splash la corre en un BackgroundWorker, que entrega una excepción a
                // RunWorkerCompleted sin leerla; aquí se escribe y se sigue igual.
                try { verifica.VerificacionTblComercialTaltetec(proceso, progreso, panel, Empresa, IdEmpresa); }
                catch (Exception ex) { Console.WriteLine("VerificacionTblComercialTaltetec: " + ex.Message); }
            }
        }

        /// <summary>
        /// El diccionario que el splash le da a FrmMain (FrmSplashProceso.ParametrosMain) tras un inicio de
        /// sesión de usuario (Usuario si no se da otro) en Empresa cuya licencia pasó (vence en un año).
        /// </summary>
        public static Dictionary<string, object> Parametros(string usuario = Usuario, string contrasena = Contrasena)
        {
            Preparar();
            using (FrmLogOn login = new FrmLogOn())
            using (FrmSplashProceso splash = new FrmSplashProceso())
            {
                login.CargarEmpresas();
                login.cmbEmpresa.SelectedValue = Empresa;
                DataRow fila = new ClsDatos().ValidaUsuario(usuario, contrasena)[0].datos.Rows[0];
                login.Sesion(fila, DateTime.Today.AddYears(1).ToShortDateString(), "");
                splash.LeerSesion(login);
                Dictionary<string, object> parametros = splash.ParametrosMain();
                Assert.NotNull(parametros);
                return parametros;
            }
        }

        /// <summary>
        /// FrmMain construido como lo construye el splash y mostrado, listo para sus menús. Se cierra con
        /// Dispose(): Close() llega a FrmMain_FormClosed, que termina la aplicación (Application.Exit).
        /// </summary>
        public static FrmMain Main(string usuario = Usuario, string contrasena = Contrasena)
        {
            FrmMain main = new FrmMain(Parametros(usuario, contrasena));
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Conexión abierta al stand-in SQL en la base db.</summary>
        public static SqlConnection Sql(string db)
        {
            SqlConnection conexion = new SqlConnection("Data Source=" + Servidor + ";User ID=dorrimex;Password=Sku-Local1;Initial Catalog=" + db);
            conexion.Open();
            return conexion;
        }

        static void Lotes(string archivo)
        {
            string texto = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, archivo)).Replace("$(EMPRESA)", Empresa).Replace("$(RUTA)", RutaEmp);
            foreach (string lote in Regex.Split(texto, @"^\s*GO\s*$", RegexOptions.Multiline))
            {
                if (lote.Trim().Length > 0) Ejecuta("master", lote);
            }
        }

        static SqlCommand Comando(SqlConnection conexion, string sql, object[] valores)
        {
            SqlCommand comando = new SqlCommand(sql, conexion);
            for (int i = 0; i < valores.Length; i++) comando.Parameters.AddWithValue("@p" + i, valores[i]);
            return comando;
        }

        static void Ejecuta(string db, string sql, params object[] valores)
        {
            using (SqlConnection conexion = Sql(db)) Comando(conexion, sql, valores).ExecuteNonQuery();
        }

        static object Valor(string db, string sql, params object[] valores)
        {
            using (SqlConnection conexion = Sql(db))
            {
                object valor = Comando(conexion, sql, valores).ExecuteScalar();
                return valor is DBNull ? null : valor;
            }
        }
    }
}
