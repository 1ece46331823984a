/*
 * Drives the windows reached from FrmMain's menus inside the test process and checks what they
 * show and what they write to the database. Each test clicks a menu item, and Dialogos.Responder
 * hands every window the click opens to a callback that picks its answer. Manejar extends this so
 * that a script chosen by the window's exact type can run inside that window's own modal loop.
 * Campo and Llamar reach designer fields and handlers by name through reflection, and Valor reads
 * single values back to confirm what was saved. Each test builds a FrmMain, disposes it in finally
 * and pumps messages afterwards; the last part of the final test runs on its own STA thread.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EnvioEstadoCuenta;
using EnvioEstadoCuenta.ConfigGlobal;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Desde FrmMain: usuarios y permisos (J20), parámetros de acceso (J21), otros reportes
    /// (J9), acerca de (J24), manual (J25), licencia (J26), cerrar sesión y salir (J27).
    /// </summary>
    public class UsuariosAyudaTests
    {
        /// <summary>
        /// Database that every Valor query runs against; the users, permissions and license tables
        /// checked here are read from it.
        /// </summary>
        const string Principal = "EnvioEstadoCuentaEntregaCheque";

        /// <summary>
        /// Finds an instance field by name, public or not, and casts it to T. An unknown name makes
        /// GetField return null, so the call fails with NullReferenceException, and a wrong T fails
        /// the cast.
        /// </summary>
        static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(objeto);
        }

        /// <summary>
        /// Invokes a method as an event handler, passing the object itself as sender and
        /// EventArgs.Empty. The method must therefore take two parameters, and its exceptions
        /// arrive wrapped in TargetInvocationException.
        /// </summary>
        static void Llamar(object objeto, string metodo)
        {
            objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(objeto, new object[] { objeto, EventArgs.Empty });
        }

        /// <summary>
        /// Menu items are designer fields of FrmMain, so they are read by their field names.
        /// </summary>
        static ToolStripMenuItem Menu(FrmMain main, string nombre)
        {
            return Campo<ToolStripMenuItem>(main, nombre);
        }

        /// <summary>
        /// Contesta las ventanas que abre accion: a las que guion nombra por tipo les corre su guion
        /// dentro de su propio ciclo modal (así pueden abrir otras) y las deja abiertas; a un MessageBox,
        /// Yes cuando su texto lleva si, si no OK.
        /// </summary>
        static List<string> Manejar(Action accion, Dictionary<Type, Action<Form>> guion, string si = null)
        {
            // The first exception thrown by a script. Scripts run later from the message loop,
            // outside Responder's call, so their failures are kept here and thrown after Responder
            // returns.
            Exception error = null;
            List<string> mensajes = Dialogos.Responder(accion, f =>
            {
                Action<Form> paso;
                // The lookup matches the window's exact runtime type, so a subclass of a scripted
                // form gets no script.
                if (guion.TryGetValue(f.GetType(), out paso))
                {
                    // BeginInvoke delays the script until the window's modal loop pumps messages,
                    // so the script can open further dialogs and those also come back through this
                    // callback.
                    f.BeginInvoke(new Action(() =>
                    {
                        try { paso(f); }
                        catch (Exception e) { error = error ?? e; f.Close(); }
                    }));
                    return DialogResult.None;
                }
                // Windows that carry a private msgbox_text field are treated as message boxes.
                FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // The match is a case-sensitive substring test: with si = "eliminar", a box whose
                // text contains "eliminar" gets Yes. Without si, every message box gets OK.
                if (texto != null) return si != null && ((string)texto.GetValue(f)).Contains(si) ? DialogResult.Yes : DialogResult.OK;
                // Any other unscripted window is dismissed with Cancel.
                return DialogResult.Cancel;
            });
            // The collected message texts go into the new exception's text, and the script's
            // failure is kept as its inner exception.
            if (error != null) throw new Exception("En " + string.Join(" | ", mensajes), error);
            return mensajes;
        }

        static object Valor(string sql, params object[] valores)
        {
            // The command runs on the connection from Arranque.Sql without opening it first.
            using (SqlConnection conexion = Arranque.Sql(Principal))
            {
                SqlCommand comando = new SqlCommand(sql, conexion);
                for (int i = 0; i < valores.Length; i++) comando.Parameters.AddWithValue("@p" + i, valores[i]);
                object valor = comando.ExecuteScalar();
                return valor is DBNull ? null : valor;
            }
        }

        // J20: alta, búsqueda, ver contraseña, permisos, edición, menús al siguiente inicio, baja.
        [Fact]
        public void Usuarios_AltaPermisosEdicionYBaja()
        {
            // Ticks modulo 1000000 gives up to six digits, so a name looks like "u13482913" and
            // changes from one run to the next.
            string usuario = "u13" + DateTime.Now.Ticks % 1000000;
            // Created before try, so a failed start leaves nothing to dispose.
            FrmMain main = Arranque.Main();
            // Permisos que dejaron usuarios ya borrados (la baja no borra su fila de usuarios_permisos).
            Valor("DELETE FROM usuarios_permisos WHERE id_usuario NOT IN (SELECT id FROM users)");
            // The script sets this after the search; the database checks read it once Manejar
            // returns.
            int id = 0;
            try
            {
                Dictionary<Type, Action<Form>> guion = new Dictionary<Type, Action<Form>>();
                // The user is saved twice: first as a new user, then after the edit and the
                // permissions window. Filling in the id depends on the search step, which fills
                // txtID.
                guion[typeof(frmUsuarios)] = f =>
                {
                    Llamar(f, "AgregarUsuario");
                    Campo<TextBox>(f, "txtNombreUsuario").Text = "Usuario Trece";
                    Campo<TextBox>(f, "txtUsuario").Text = usuario;
                    Campo<TextBox>(f, "txtPassword").Text = "clave13";
                    Campo<TextBox>(f, "txtConfirmarPassword").Text = "clave13";
                    Llamar(f, "GuardarInformacion");
                    Llamar(f, "BuscarUsuarios");
                    // Filled by the double-click on the result row in the frmResultadoConsulta
                    // script.
                    id = int.Parse(Campo<TextBox>(f, "txtID").Text);
                    Assert.Equal("Usuario Trece", Campo<TextBox>(f, "txtNombreUsuario").Text);
                    Llamar(f, "picMuestraPass_Click");
                    Assert.False(Campo<TextBox>(f, "txtPassword").UseSystemPasswordChar);
                    Assert.Equal("clave13", Campo<TextBox>(f, "txtPassword").Text);
                    Llamar(f, "EditarUsuario");
                    Campo<TextBox>(f, "txtNombreUsuario").Text = "Usuario Trece Editado";
                    Llamar(f, "PermisosUsuario");
                    Llamar(f, "GuardarInformacion");
                    // Closing ends frmUsuarios' modal loop, so the menu click inside Manejar can
                    // return.
                    f.Close();
                };
                guion[typeof(frmResultadoConsulta)] = f =>
                {
                    DataGridView grid = Campo<DataGridView>(f, "dgridConsulta");
                    // Column 2 must hold the login name, because Equals compares the cell value
                    // with the string. First throws if no row matches, and Manejar reports that
                    // failure.
                    DataGridViewRow fila = grid.Rows.Cast<DataGridViewRow>().First(r => usuario.Equals(r.Cells[2].Value));
                    // The row is made current before the double-click handler runs on it.
                    grid.CurrentCell = fila.Cells[0];
                    Llamar(f, "dgridConsulta_DoubleClick");
                };
                guion[typeof(frmPermisos)] = f =>
                {
                    // pnlGuardar is reached as a member of frmPermisos directly, without
                    // reflection.
                    Assert.True(((frmPermisos)f).pnlGuardar.Visible);
                    // Find with true searches nested containers too. Only the ENVIO and CONFIG_USU
                    // boxes are ticked, so MOD_FAC stays false, as checked below.
                    Control[] casillas = f.Controls.Find("chkENVIO", true).Concat(f.Controls.Find("chkCONFIG_USU", true)).ToArray();
                    foreach (CheckBox c in casillas) c.Checked = true;
                    Llamar(f, "GuardarPermisos");
                    f.Close();
                };
                // Each message box text the click produced comes back in order, and each box was
                // answered with OK.
                List<string> mensajes = Manejar(() => Menu(main, "tsmiMenu51").PerformClick(), guion);
                Assert.Contains("Usuario Agregado.", mensajes);
                Assert.Equal(2, mensajes.Count(m => m == "Información Guardada."));

                // Valor returns object, so the stored name is compared with the expected string
                // through Equals.
                Assert.Equal("Usuario Trece Editado", Valor("SELECT nombre FROM users WHERE id = @p0", id));
                Assert.True(Convert.ToBoolean(Valor("SELECT ENVIO FROM usuarios_permisos WHERE id_usuario = @p0", id)));
                Assert.False(Convert.ToBoolean(Valor("SELECT MOD_FAC FROM usuarios_permisos WHERE id_usuario = @p0", id)));
            }
            finally
            {
                // The administrator's window is disposed before the new user's login. DoEvents
                // then handles the messages the disposal left queued.
                main.Dispose();
                Application.DoEvents();
            }

            // El siguiente inicio de sesión de ese usuario (su nombre y contraseña): sus menús siguen sus permisos.
            Dictionary<string, object> parametros = Arranque.Parametros(usuario, "clave13");
            // Both values are ints, one of them boxed, so Equals compares them by value.
            Assert.Equal(id, parametros["idUsuario"]);
            // Built from this user's login parameters, so its menus follow the permissions saved
            // above.
            FrmMain suyo = new FrmMain(parametros);
            try
            {
                suyo.Show();
                Application.DoEvents();
                // After only two permission boxes were ticked, tsmiMenu11 and tsmiMenu43 are
                // expected to be available and tsmiMenu13 and tsmiMenu41 not.
                Assert.True(Menu(suyo, "tsmiMenu11").Available);
                Assert.False(Menu(suyo, "tsmiMenu13").Available);
                Assert.True(Menu(suyo, "tsmiMenu43").Available);
                Assert.False(Menu(suyo, "tsmiMenu41").Available);

                // La baja, desde una búsqueda.
                Dictionary<Type, Action<Form>> baja = new Dictionary<Type, Action<Form>>();
                // The search selects the new user through the result grid, and EliminarUsuario
                // then asks for confirmation.
                baja[typeof(frmUsuarios)] = f =>
                {
                    Llamar(f, "BuscarUsuarios");
                    Llamar(f, "EliminarUsuario");
                    f.Close();
                };
                baja[typeof(frmResultadoConsulta)] = f =>
                {
                    DataGridView grid = Campo<DataGridView>(f, "dgridConsulta");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => usuario.Equals(r.Cells[2].Value)).Cells[0];
                    Llamar(f, "dgridConsulta_DoubleClick");
                };
                // "eliminar" makes Manejar answer Yes to the deletion question; every other
                // message box gets OK.
                List<string> mensajes = Manejar(() => Menu(suyo, "tsmiMenu51").PerformClick(), baja, "eliminar");
                Assert.Contains("Información Eliminada.", mensajes);
                // Null here means the users row is gone.
                Assert.Null(Valor("SELECT id FROM users WHERE id = @p0", id));
            }
            finally
            {
                suyo.Dispose();
                Application.DoEvents();
            }
        }

        // J20: un usuario con el nombre vacío no se guarda y recibe el mensaje del código.
        [Fact]
        public void Usuarios_NombreVacio_MensajeDelCodigo()
        {
            FrmMain main = Arranque.Main();
            try
            {
                // A boxed count, compared by value with the count taken afterwards.
                object antes = Valor("SELECT COUNT(*) FROM users");
                Dictionary<Type, Action<Form>> guion = new Dictionary<Type, Action<Form>>();
                guion[typeof(frmUsuarios)] = f =>
                {
                    // The name field is left empty while the login and both password fields are
                    // filled.
                    Llamar(f, "AgregarUsuario");
                    Campo<TextBox>(f, "txtUsuario").Text = "sinnombre";
                    Campo<TextBox>(f, "txtPassword").Text = "x";
                    Campo<TextBox>(f, "txtConfirmarPassword").Text = "x";
                    Llamar(f, "GuardarInformacion");
                    f.Close();
                };
                List<string> mensajes = Manejar(() => Menu(main, "tsmiMenu51").PerformClick(), guion);
                // Blank texts are dropped, so this is the only non-empty message allowed.
                Assert.Equal(new[] { "Ingrese los datos que se le solicitan." }, mensajes.Where(m => m != "").ToArray());
                Assert.Equal(antes, Valor("SELECT COUNT(*) FROM users"));
            }
            finally
            {
                main.Dispose();
                Application.DoEvents();
            }
        }

        // J21: la forma carga Recursos.INI; probar la conexión arma su cadena con textos ocultos, así
        // que se rechaza con el mensaje oculto y no se escribe el archivo.
        [Fact]
        public void ParametrosAcceso_CargaYPrueba()
        {
            FrmMain main = Arranque.Main();
            try
            {
                // The file sits next to the running executable. It is deleted first so that the
                // check below shows that saving did not write it.
                string ini = Path.GetDirectoryName(Application.ExecutablePath) + @"\Recursos.INI";
                File.Delete(ini);
                Dictionary<Type, Action<Form>> guion = new Dictionary<Type, Action<Form>>();
                guion[typeof(frmCrearINI)] = f =>
                {
                    // An empty server box shows that no settings were loaded once the file was
                    // removed.
                    Assert.Equal("", Campo<TextBox>(f, "txtServidor").Text);
                    Campo<TextBox>(f, "txtServidor").Text = Arranque.Servidor;
                    Campo<TextBox>(f, "txtUsuarioSQL").Text = "dorrimex";
                    Campo<TextBox>(f, "txtPasswordSQL").Text = "Sku-Local1";
                    Llamar(f, "GuardarIni");
                    f.Close();
                };
                List<string> mensajes = Manejar(() => Menu(main, "tsmiMenu52").PerformClick(), guion);
                // El título de la forma y el mensaje de la prueba de conexión, los dos ocultos.
                Assert.Equal(new[] { "#52042", "#13256" }, mensajes.ToArray());
                Assert.False(File.Exists(ini));
            }
            finally
            {
                main.Dispose();
                Application.DoEvents();
            }
        }

        // J9: la ruta del registro, el diálogo del .rpt y el programa de reportes con sus argumentos.
        [Fact]
        public void OtrosReportes_ArrancaElProgramaDeReportes()
        {
            // Mono keeps its registry as files under MONO_REGISTRY_PATH. A value already set is
            // kept; otherwise the registry goes into a folder beside the tests.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registro"));
            }
            // A GUID gives each run its own folder for the report file and the argument file.
            string carpeta = Path.Combine(Path.GetTempPath(), "reportes13-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            string reporte = Path.Combine(carpeta, "Saldos por cliente.rpt");
            // Only the file's path matters: the test picks it in the open dialog and expects it
            // back as the first argument.
            File.WriteAllText(reporte, "");
            string registro = Path.Combine(carpeta, "argumentos.txt");
            // The test expects the launched program to write its argument line to the file named
            // here.
            Environment.SetEnvironmentVariable("REPORTES_ARGS", registro);
            string programa = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Reportes/bin/Debug/net48"));
            // Fails early if the reporting program has not been built at that relative path.
            Assert.True(File.Exists(Path.Combine(programa, "_ReportesBusqueda.exe")));
            // One registry value gives the folder that holds the reports, the other the folder of
            // the reporting program.
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\WOW6432Node\LORDERIO\INTEGRAL PRO")) k.SetValue("ruta", carpeta);
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"Software\Velrara SA de CV\ZDocumentos")) k.SetValue("DirInstalacion", programa);

            FrmMain main = Arranque.Main();
            try
            {
                List<string> mensajes = Dialogos.Responder(() => Menu(main, "tsmiMenu15").PerformClick(), f =>
                {
                    if (f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null) return DialogResult.OK;
                    // The exact-type check skips ComboBox subclasses; an editable drop-down is
                    // taken as the dialog's file name box.
                    ComboBox nombre = Todos(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    nombre.Text = reporte;
                    Todos(f).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    return DialogResult.OK;
                });
                // The program runs as a separate process, so the test polls up to 100 times, 100
                // ms apart, for about 10 seconds.
                for (int i = 0; i < 100 && !File.Exists(registro); i++) Thread.Sleep(100);
                Assert.True(File.Exists(registro), string.Join(" | ", mensajes));
                string argumentos = File.ReadAllText(registro).Trim();
                // Expected shape: the report path, a comma, then host, database, port, SQL user,
                // password and user id, each followed by a pipe.
                Assert.Equal(reporte + ",127.0.0.1|" + Arranque.Empresa + "|14333|dorrimex|Sku-Local1|" + Campo<int>(main, "idUsuario") + "|", argumentos);
            }
            finally
            {
                main.Dispose();
                Application.DoEvents();
                // Cleared so later tests do not inherit the argument file's path.
                Environment.SetEnvironmentVariable("REPORTES_ARGS", null);
            }
        }

        /// <summary>
        /// Yields every descendant depth-first, each control before its own children.
        /// </summary>
        static IEnumerable<Control> Todos(Control padre)
        {
            foreach (Control c in padre.Controls)
            {
                yield return c;
                foreach (Control h in Todos(c)) yield return h;
            }
        }

        // J24 y J25: acerca de muestra el sistema y la versión; sin el PDF junto al programa, el manual
        // da el mensaje del código.
        [Fact]
        public void Ayuda_AcercaDeYManual()
        {
            FrmMain main = Arranque.Main();
            try
            {
                string textos = "";
                Dictionary<Type, Action<Form>> guion = new Dictionary<Type, Action<Form>>();
                guion[typeof(EnvioEstadoCuenta.Vistas.Main.Pop_up.frmAcerdaDe)] = f =>
                {
                    // The texts of all controls, joined with newlines so the Contains checks below
                    // can search them at once.
                    textos = string.Join("\n", Todos(f).Select(c => c.Text));
                    f.Close();
                };
                Manejar(() => Menu(main, "acercaDeToolStripMenuItem").PerformClick(), guion);
                // The expected system name is read from the same class the program uses, so the
                // test does not fix its text.
                Assert.Contains(new ControlCompilado().acerca()[0].sistema, textos);
                Assert.Contains("Versión " + VersionGlobal.NUMVERSION, textos);

                // An empty script: no window is scripted, and any message box gets OK.
                List<string> mensajes = Manejar(() => Menu(main, "manualDeUsuarioToolStripMenuItem").PerformClick(), new Dictionary<Type, Action<Form>>());
                Assert.Equal(new[] { "El Manual de usuario no se encuentra, verifique que este en la ruta correspondiente." }, mensajes.ToArray());
            }
            finally
            {
                main.Dispose();
                Application.DoEvents();
            }
        }

        // J26: estado, pegar, limpiar, validar y modificar; una licencia inválida se rechaza con el
        // mensaje del código y no se guarda nada.
        [Fact]
        public void Licencia_InvalidaRechazada()
        {
            FrmMain main = Arranque.Main();
            try
            {
                // Counted before and after, to show that no license row was added.
                object antes = Valor("SELECT COUNT(*) FROM CFALIC");
                string estado = null, pegado = null;
                bool editable = false;
                Dictionary<Type, Action<Form>> guion = new Dictionary<Type, Action<Form>>();
                guion[typeof(FrmVisorLicencia)] = f =>
                {
                    estado = Campo<Label>(f, "lblLicencia").Text;
                    RichTextBox caja = Campo<RichTextBox>(f, "rtxtLicencia");
                    // Clipboard access needs an STA thread.
                    Clipboard.SetText("LICENCIA-NO-VALIDA");
                    Llamar(f, "btnPegar_Click");
                    pegado = caja.Text;
                    // Clearing and accepting an empty box brings the request to provide a license;
                    // accepting the invalid text next brings the verification error.
                    Llamar(f, "btnLimpiar_Click");
                    Llamar(f, "btnAceptar_Click");
                    caja.Text = "LICENCIA-NO-VALIDA";
                    Llamar(f, "btnAceptar_Click");
                    // Modificar asks whether to edit the license; "editar" makes Manejar answer
                    // Yes, and the box then becomes editable.
                    Llamar(f, "btnModificar_Click");
                    editable = !caja.ReadOnly;
                    // Salir sin licencia cierra el programa (Application.ExitThread): la prueba cierra
                    // la ventana con OK para seguir.
                    f.DialogResult = DialogResult.OK;
                };
                List<string> mensajes = Manejar(() => Menu(main, "licenciaToolStripMenuItem").PerformClick(), guion, "editar");
                Assert.Equal("Sin Licencia", estado);
                Assert.True(editable);
                Assert.Equal("LICENCIA-NO-VALIDA", pegado);
                Assert.Contains("¿Desea editar la licencia?", mensajes);
                Assert.Contains("Por favor proporcione la licencia a validar.", mensajes);
                Assert.Contains(mensajes, m => m.StartsWith("Ocurrio un error verificando la Licencia Valida."));
                Assert.Equal(antes, Valor("SELECT COUNT(*) FROM CFALIC"));
            }
            finally
            {
                main.Dispose();
                Application.DoEvents();
            }
        }

        // J27: Cerrar Sesión pregunta y, con No, deja la sesión; Salir con Sí cierra la ventana
        // principal (Application.Exit, en un hilo propio: deja un WM_QUIT en la cola de su hilo).
        [Fact]
        public void CerrarSesionYSalir()
        {
            FrmMain main = Arranque.Main();
            try
            {
                // Every window gets No, so the sign-out question is declined.
                List<string> mensajes = Dialogos.Responder(() => Menu(main, "tsmiMenu7").PerformClick(), f => DialogResult.No);
                Assert.Equal(new[] { "¿Desea cerrar la sesión?" }, mensajes.ToArray());
                Assert.False(main.IsDisposed);
            }
            finally
            {
                main.Dispose();
                Application.DoEvents();
            }

            Dictionary<string, object> parametros = Arranque.Parametros();
            List<string> salir = null;
            bool cerrada = false;
            Exception error = null;
            // The window runs on its own thread. An exception there would not fail the test, so it
            // is stored in error and checked after Join.
            Thread hilo = new Thread(() =>
            {
                try
                {
                    FrmMain otra = new FrmMain(parametros);
                    otra.Show();
                    Application.DoEvents();
                    salir = Dialogos.Responder(() => Menu(otra, "tsmiMenu8").PerformClick(), f => DialogResult.Yes);
                    // IsDisposed shows that the window was closed by the exit path.
                    cerrada = otra.IsDisposed;
                }
                catch (Exception e) { error = e; }
            });
            // WinForms windows and their message loop require a single-threaded apartment.
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            hilo.Join();
            // Checked before salir is used, since salir stays null if the thread threw before
            // Responder returned.
            Assert.Null(error);
            Assert.Equal(new[] { "¿Desea cerrar el Envio Masivo de Estados de Cuenta?" }, salir.ToArray());
            Assert.True(cerrada);
        }
    }
}
