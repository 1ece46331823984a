/*
 * Tests the program's startup against the databases that Arranque.Preparar builds. Preparar is
 * guarded by a flag, so it runs once per process, and every test here calls it first. The first
 * test drops version_db, then runs the splash on this thread and records the titles of the modal
 * windows it opens. The second test drives FrmLogOn with a wrong password and then the right one,
 * collecting the MessageBox texts. The third test turns off one permission for the test user,
 * builds FrmMain through the login and splash path, and checks its fields and menus. Its finally
 * block always restores the permission, because the other tests share the same rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EnvioEstadoCuenta;
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.Schema;
using EnvioEstadoCuenta.Vistas.Login;
using EnvioEstadoCuenta.Vistas.Splash;
using Xunit;

namespace Tests
{
    /// <summary>
    /// S0, el arranque de 001: el splash crea la base principal y abre el inicio de sesión; éste da los
    /// mensajes del código a una contraseña errónea y a una empresa sin licencia válida; la ventana
    /// principal abre con el diccionario del splash y sus menús siguen los permisos del usuario.
    /// </summary>
    public class ArranqueTests
    {
        /// <summary>
        /// The database that the splash creates and checks, and the one that holds the users and
        /// usuarios_permisos rows written by Arranque.
        /// </summary>
        const string Principal = "EnvioEstadoCuentaEntregaCheque";

        [Fact]
        public void ElSplashCreaLaBasePrincipalYAbreElInicioDeSesion()
        {
            Arranque.Preparar();
            using (SqlConnection cn = Arranque.Sql(Principal))
            {
                // Sin la tabla de versiones el splash vuelve a crear las tablas de la base principal.
                new SqlCommand("DROP TABLE version_db", cn).ExecuteNonQuery();
            }
            // The splash's BackgroundWorker posts its completion through the current
            // SynchronizationContext. With a WindowsFormsSynchronizationContext those callbacks
            // return to this thread and run inside the DoEvents loop. The previous context is put
            // back in the finally block so later tests keep their own.
            SynchronizationContext anterior = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            List<string> ventanas;
            try
            {
                FrmSplashProceso splash = new FrmSplashProceso();
                // Set by FormClosed and polled by the loop below. It is the only way the test
                // knows the splash has finished.
                bool cerrado = false;
                splash.FormClosed += (s, e) => cerrado = true;
                // Responder answers each modal window the splash opens (the login) with Cancel and
                // returns its title. Cancelling the login lets the splash close.
                ventanas = Dialogos.Responder(() =>
                {
                    splash.Show();
                    // The loop pumps messages every 20 ms for at most 90 seconds. If the splash
                    // never closes, the loop still ends and Assert.True(cerrado) fails instead of
                    // hanging.
                    DateTime limite = DateTime.Now.AddSeconds(90);
                    while (!cerrado && DateTime.Now < limite) { Application.DoEvents(); Thread.Sleep(20); }
                });
                Assert.True(cerrado);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(anterior);
            }
            // El inicio de sesión se abrió (y cerrarlo sin entrar cierra el programa).
            Assert.Equal(new[] { new FrmLogOn().Text }, ventanas);
            using (SqlConnection cn = Arranque.Sql(Principal))
            {
                List<string> tablas = new List<string>();
                // Both sides are lowercased because the DBTABLE constants and information_schema
                // may not share casing.
                using (SqlDataReader r = new SqlCommand("SELECT table_name FROM information_schema.tables", cn).ExecuteReader())
                {
                    while (r.Read()) tablas.Add(r.GetString(0).ToLowerInvariant());
                }
                foreach (string tabla in new[] { TBL_DORRIMEXLicencia.DBTABLE, TBL_Bitacora.DBTABLE, TBL_Configuraciones.DBTABLE,
                    TBL_ContenidoCorreos.DBTABLE, TBL_Permisos.DBTABLE, TBL_Usuarios.DBTABLE, TBL_Version.DBTABLE })
                {
                    Assert.Contains(tabla.ToLowerInvariant(), tablas);
                }
                // After the rebuild, version_db must hold exactly one row.
                Assert.Equal(1, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM version_db", cn).ExecuteScalar()));
            }
        }

        [Fact]
        public void ElInicioDeSesionRechazaLaContrasenaYLaFaltaDeLicencia()
        {
            Arranque.Preparar();
            using (FrmLogOn login = new FrmLogOn())
            {
                login.Show();
                login.cmbEmpresa.SelectedValue = Arranque.Empresa;
                login.txtUsuario.Text = Arranque.Usuario;
                // The expected text reports one wrong attempt, so it relies on the user having no
                // earlier failure recorded in this run.
                login.txtPassword.Text = "otra";
                List<string> mensajes = Dialogos.Responder(() => login.btnAceptar.PerformClick());
                Assert.Equal(new[] { "La contraseña es incorrecta, el usuario tiene actualmente 1 intento incorrecto." }, mensajes);

                // Usuario y contraseña correctos, pero la empresa no tiene una licencia válida.
                login.txtPassword.Text = Arranque.Contrasena;
                mensajes = Dialogos.Responder(() => login.btnAceptar.PerformClick());
                // The expected text comes from ClsDatos.Licencia for the same company, so the
                // assertion follows whatever the code returns. StartsWith then fixes its opening
                // words.
                Assert.Equal(new[] { new ClsDatos().Licencia(Arranque.Empresa)[0].mensaje }, mensajes);
                Assert.StartsWith("El número de licencia es incorrecto", mensajes[0]);
                // login false with exit true means the form gives up without creating a session.
                Assert.False(login.login);
                Assert.True(login.exit);
            }
        }

        [Fact]
        public void LaVentanaPrincipalAbreConLosPermisosDelUsuario()
        {
            Arranque.Preparar();
            using (SqlConnection cn = Arranque.Sql(Principal))
            {
                // One command object both clears MOD_FAC and, in the finally block, sets it back
                // to 1. The value 1 is what Preparar writes into every permission column.
                SqlCommand permiso = new SqlCommand("UPDATE usuarios_permisos SET MOD_FAC = @valor WHERE id_usuario = @usuario", cn);
                permiso.Parameters.AddWithValue("@usuario", Arranque.IdUsuario);
                permiso.Parameters.AddWithValue("@valor", 0);
                permiso.ExecuteNonQuery();
                try
                {
                    // Main goes through Parametros, which runs a real login and the splash's
                    // ParametrosMain, so the permission change above is read at construction.
                    FrmMain main = Arranque.Main();
                    try
                    {
                        Assert.Equal(Arranque.Empresa, main.empresa);
                        Assert.Equal(Arranque.IdEmpresa, main.idEmpresas);
                        Assert.Equal(Arranque.IdUsuario, main.idUsuario);
                        Assert.Equal(Arranque.Usuario, main.usuarioNombre);
                        // La carpeta de la empresa elegida (ejemplo.sql), la que abre el SDK.
                        Assert.Equal(Arranque.RutaEmp, main.rutaEmp);
                        // Sin MOD_FAC se ocultan los envíos de documentos; los estados de cuenta siguen.
                        Assert.False(Menu(main, "tsmiMenu13").Available);
                        Assert.False(Menu(main, "tsmiMenu132").Available);
                        Assert.True(Menu(main, "tsmiMenu11").Available);
                        Assert.True(main.envioEdoCta);
                        Assert.False(main.envioFactura);
                    }
                    finally
                    {
                        // Dispose, not Close, because closing FrmMain exits the application.
                        main.Dispose();
                    }
                }
                finally
                {
                    permiso.Parameters["@valor"].Value = 1;
                    permiso.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Takes the first MenuStrip placed directly on the form; First throws if there is none.
        /// </summary>
        static ToolStripItem Menu(Form forma, string nombre)
        {
            MenuStrip menu = forma.Controls.OfType<MenuStrip>().First();
            return Buscar(menu.Items, nombre);
        }

        /// <summary>
        /// Searches the menu tree depth-first and returns the first item with the name. If no item
        /// matches it returns null, so the caller's .Available throws.
        /// </summary>
        static ToolStripItem Buscar(ToolStripItemCollection items, string nombre)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Name == nombre) return item;
                ToolStripItem hijo = item is ToolStripMenuItem m ? Buscar(m.DropDownItems, nombre) : null;
                if (hijo != null) return hijo;
            }
            return null;
        }
    }
}
