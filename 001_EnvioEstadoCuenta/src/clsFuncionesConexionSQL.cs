/*
 * Builds SQL Server connection strings from values that are stored encrypted in configuracion.ini
 * beside the executable, and opens connections with them. doConexionSQL and
 * doConexionSQLBDComercial each call their matching getParamentros method and open a
 * SqlConnection. They return it open, and the caller then owns it and must close it, for example
 * through doCerrarConexionSQL. On failure they show message boxes and return null.
 * getParamConxReportes reads the same three settings but returns them joined by commas. Decrypted
 * credentials pass through the private fields, and the finally blocks reset those fields to empty
 * strings.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Cuenta;
using System.Data.Sql;

namespace EnvioEstadoCuenta
{
    class clsFuncionesConexionSQL
    {
        private string servidor;
        private string usuario;
        private string password;
        private string bd;
        private string bdComercial;

        /// <summary>
        /// Throws NullReferenceException when conn is null, which is what both connect methods
        /// return on failure.
        /// </summary>
        public void doCerrarConexionSQL(SqlConnection conn)
        {
            conn.Close();
        }

        public SqlConnection doConexionSQL()
        {
            SqlConnection conexion = new SqlConnection();
            // This call sits outside the try below. getParamentrosConexion catches only
            // IOException, so any other exception raised while reading or decrypting the INI
            // reaches this method's caller.
            string cadenaConexion = this.getParamentrosConexion();

            // An empty string means the INI read failed with an IOException, and the method
            // returns null without trying to open anything.
            if (cadenaConexion.CompareTo("") != 0)
            {
                try
                {
                    conexion.ConnectionString = cadenaConexion;
                    conexion.Open();

                    return conexion;                    
                }
                catch (Exception ex)
                {
                    // Two dialogs are shown one after the other: a generic one, then one with the
                    // exception message.
                    MessageBox.Show("Error de conexión.\nConsulte con el administrador.", "Error al monento de intentar conectar a SQL SERVER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MessageBox.Show("Error mostrado: " + ex.Message, "Detalle del error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        public string getParamentrosConexion()
        {
            string cadenaConexion = "";

            try
            {
                string path = Path.GetDirectoryName(Application.ExecutablePath);
                path += "\\configuracion.ini";

                clsAccesoINI objAccesoINI = new clsAccesoINI(path);

                this.password = objAccesoINI.Desencriptar(objAccesoINI.LeerValorINI("datosConexionSQL", "llaveSQL"), Cuenta.clsAccesoINI.Llave);
                this.usuario = objAccesoINI.Desencriptar(objAccesoINI.LeerValorINI("datosConexionSQL", "usuarioSQL"), Cuenta.clsAccesoINI.Llave);
                // The catalog name is fixed in code rather than read from the INI, unlike the
                // server and the credentials.
                this.bd = "EnvioEstadoCuentaEntregaCheque";
                this.servidor = objAccesoINI.Desencriptar(objAccesoINI.LeerValorINI("datosConexionSQL", "servidor"), Cuenta.clsAccesoINI.Llave);                

                // With servidor S, usuario U and password P the result is "Password=P;Persist
                // Security Info=True;User ID=U;Initial Catalog=EnvioEstadoCuentaEntregaCheque;Data
                // Source=S".
                cadenaConexion = "Password=" + password + ";Persist Security Info=True;User ID=" + usuario + ";Initial Catalog=" + bd + ";Data Source=" + servidor;
            }
            catch (IOException)
            {
                MessageBox.Show("Error al intentar abrir el archivo de configuración. \nVerifique conexión de red", "Error de red o configuración", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block also runs on success, after cadenaConexion is built, so the
                // fields hold credentials only during this call; the returned string still
                // contains them.
                this.servidor = "";
                this.usuario = "";
                this.password = "";
                this.bd = "";
            }

            // Returns an empty string when the INI could not be read, and the caller treats that
            // as a failure.
            return cadenaConexion;
        }

        public SqlConnection doConexionSQLBDComercial(string ruta)
        {
            SqlConnection conexion = new SqlConnection();
            string cadenaConexion = this.getParamentrosConexionBDComercial(ruta);

            if (cadenaConexion.CompareTo("") != 0)
            {
                try
                {
                    conexion.ConnectionString = cadenaConexion;
                    conexion.Open();

                    return conexion;
                }
                catch (Exception)
                {
                    // Unlike doConexionSQL, only the generic dialog is shown here and the
                    // exception details are not displayed.
                    MessageBox.Show("Error de conexión.\nConsulte con el administrador.", "Error al monento de intentar conectar a SQL SERVER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        public string getParamentrosConexionBDComercial(string ruta)
        {
            string cadenaConexion = "";

            // ruta goes into Initial Catalog, so it selects a database on the server named in the
            // INI.
            String rutaBaseDatos = ruta;
            try
            {
                string path = Path.GetDirectoryName(Application.ExecutablePath);
                path += "\\configuracion.ini";

                clsAccesoINI objAccesoINI = new clsAccesoINI(path);

                this.password = objAccesoINI.Desencriptar(objAccesoINI.LeerValorINI("datosConexionSQL", "llaveSQL"), Cuenta.clsAccesoINI.Llave);
                this.usuario = objAccesoINI.Desencriptar(objAccesoINI.LeerValorINI("datosConexionSQL", "usuarioSQL"), Cuenta.clsAccesoINI.Llave);
                this.servidor = objAccesoINI.Desencriptar(objAccesoINI.LeerValorINI("datosConexionSQL", "servidor"), Cuenta.clsAccesoINI.Llave);

                cadenaConexion = "Password=" + password + ";Persist Security Info=True;User ID=" + usuario + ";Initial Catalog=" + rutaBaseDatos + ";Data Source=" + servidor;
            }
            catch (IOException)
            {
                MessageBox.Show("Error al intentar abrir el archivo de configuración. \nVerifique conexión de red", "Error de red o configuración", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // bd is not reset here because this method takes the catalog from ruta and never
                // assigns bd.
                this.servidor = "";
                this.usuario = "";
                this.password = "";
            }

            return cadenaConexion;
        }

        /// <summary>
        /// Returns server, user and password joined by commas, for example "S,U,P". Any exception
        /// is caught here, not only IOException, and in that case the empty string is returned.
        /// Everything is kept in locals, so no fields need resetting.
        /// </summary>
        public string getParamConxReportes()
        {
            string paramConx = "";
            String path, pass, user, servidor;

            try
            {
                path = Path.GetDirectoryName(Application.ExecutablePath);
                path += "\\configuracion.ini";

                clsAccesoINI objAccesoINI = new clsAccesoINI(path);

                pass = objAccesoINI.Desencriptar(objAccesoINI.LeerValorINI("datosConexionSQL", "llaveSQL"), Cuenta.clsAccesoINI.Llave);
                user = objAccesoINI.Desencriptar(objAccesoINI.LeerValorINI("datosConexionSQL", "usuarioSQL"), Cuenta.clsAccesoINI.Llave);
                servidor = objAccesoINI.Desencriptar(objAccesoINI.LeerValorINI("datosConexionSQL", "servidor"), Cuenta.clsAccesoINI.Llave);
                paramConx = servidor + "," + user + "," + pass;

            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo obtener la configuración para registro de conexión." + ex.ToString(), "Error de red o configuración", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return paramConx;
        }
    }
}
