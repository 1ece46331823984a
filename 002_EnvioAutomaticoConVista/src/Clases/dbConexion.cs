/*
 * Opens a SQL Server connection from settings in an INI file beside the executable. OpenConnection
 * reads the server, user, password and database from one section, decrypts each non-empty value
 * with mdReader.Desencriptar, builds a connection string and opens it. A marker string in
 * validacion must survive these reads; an empty server, user or password value replaces it, and
 * the connection is refused. Failures are added to the bitacora list and written through logg, and
 * the ref connection is set to null.
 */
using EnvioAutomaticoConVista.Modelos;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using sku_2;

namespace EnvioAutomaticoConVista.Clases
{
    class dbConexion
    {
        static string pathError = Environment.GetEnvironmentVariable("HOMEDRIVE") + @"\checadorErrores.txt";
        static string path = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The INI file is looked up in the application's base directory, not in the working
        /// directory.
        /// </summary>
        mdReader readerIni = new mdReader(path+"InicializacionEnvioCFD.ini");
        List<_mdl> bitacora;
        _mn logg;



        string key = "";
        public void OpenConnection(ref SqlConnection con , ref bool result,bool comercial,string empresa="")
        {
            // An already open connection passed in is closed first; the ref argument is replaced
            // only when the new connection opens.
            if (con != null && con.State == System.Data.ConnectionState.Open)
            {
                con.Close();
            }
            SqlConnection conn = new SqlConnection();

            // Starts as the marker that the check before opening expects; any empty setting below
            // overwrites it with an empty string.
            string validacion = "Imgqf4EFqrxK9Tguk62uIg==";

            string servBd = readerIni.IniReadValue("SQL_SERVER_COMERCIALCONFIG", "IP");
            string user = readerIni.IniReadValue("SQL_SERVER_COMERCIALCONFIG", "USER");
            string pass = readerIni.IniReadValue("SQL_SERVER_COMERCIALCONFIG", "PASS");
            string basedatos = readerIni.IniReadValue("SQL_SERVER_COMERCIALCONFIG", "DATABASE");

            if (servBd != "")
            {
                servBd = readerIni.Desencriptar(servBd, key);
            }
            else
            {
                servBd = "";
                validacion = servBd;
            }

            if (user != "")
            {
                user = readerIni.Desencriptar(user, key);
            }
            else
            {
                user = "";
                validacion = user;
            }
            if (pass != "")
            {
                pass = readerIni.Desencriptar(pass, key);
            }
            else
            {
                pass = "";
                validacion = pass;
            }
            // In commercial mode the database name comes from the empresa argument instead of the
            // INI value, and an empty empresa does not clear the marker.
            if (!comercial && !basedatos.Equals("Imgqf4EFqrxK9Tguk62uIg=="))
            {
                if (basedatos != "")
                {
                    basedatos = readerIni.Desencriptar(basedatos, key);
                }
                else
                {
                    basedatos = "";
                    validacion = basedatos;
                }
                
            }
            else if(comercial)
            {
                basedatos = empresa;
            }
         

            // Uses SQL Server authentication with the decrypted user and password.
            string conexion = @"Data Source=" + servBd + ";" +
                                        @"user id=" + user + ";" +
                                        @"Initial Catalog=" + basedatos + ";" +
                                        @"pwd=" + pass + ";";

            if (validacion == "Imgqf4EFqrxK9Tguk62uIg==")
            {
                try
                {
                    conn.ConnectionString = conexion;
                    conn.Open();
                    con = conn;
                    result = true;
                }
                catch (Exception ex)
                {

                    bitacora.Add(new _mdl { _tl = "Error SQL", _sc = 0, _te = 2, _dt = DateTime.Now, _ml = "=> " + ex.Message });
                    logg._lg(bitacora, pathError, "log.txt");
                    // On failure the caller receives a null connection and result false, so it
                    // must check result before using con.
                    con = null;
                    result = false;
                }
            }
            else
            {
                bitacora.Add(new _mdl { _tl = "Error SQL", _sc = 0, _te = 1, _dt = DateTime.Now, _ml = "LAS CREDENCIALES DEL LECTOR NO SON VALIDAS" });
                logg._lg(bitacora, pathError, "log.txt");
                con = null;
                result = false;
            }

        }

        public dbConexion()
        {

            bitacora = new List<_mdl>();
            logg = new _mn();
        }

    }
}
