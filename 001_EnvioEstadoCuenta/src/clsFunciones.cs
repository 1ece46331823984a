/*
 * Shared data-access and mail helper for a Windows Forms program. Most methods join a table name,
 * a column list and a WHERE text into SQL and run it on a SqlConnection the caller supplies. They
 * return a single value, a caret-joined row, a DataTable, or a flag. The mail methods work out
 * SMTP settings from either the user table or the company mail table, decrypting the stored
 * password through clsAccesoINI. They build PDF and XML files per invoice through SDKC, attach
 * them, and then send through SmtpClient or open or send through Outlook; the SMTP variants finish
 * by writing a row to tbHistorialCorreos. ValidarLicencia decrypts license rows and matches them
 * against the company's cRFC value, and most catch blocks append to the instance's bitacora list
 * before passing it to logg._lg with the static Logs folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.IO;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Mail;
using Outlook = Microsoft.Office.Interop.Outlook;
using Cuenta;
using sku_2;
using System.Diagnostics;
using System.Net;
using System.Data.OleDb;


namespace EnvioEstadoCuenta
{
    class clsFunciones
    {
        /// <summary>
        /// Expiry text of the license that ValidarLicencia last matched, possibly with its first
        /// two date parts swapped. Each ValidarLicencia call resets it to "" first, so it stays
        /// empty when no license matches.
        /// </summary>
        public string fechaVenLic;
        /// <summary>
        /// Opens and closes the connections that the mail methods and obtenerRFC use on their own.
        /// Methods that take a SqlConnection parameter leave opening and closing to the caller.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        TripleDESCryptoServiceProvider des;
        MD5CryptoServiceProvider hashmd5;
        string myKey;
        /// <summary>
        /// Passed to clsStringCipher.Decrypt in ValidarLicencia to turn each stored cClave into its
        /// '|'-separated license text.
        /// </summary>
        string key;
        /// <summary>
        /// Static, so every instance shares it. The static constructor sets it to the Logs folder
        /// next to the executable, and each logg._lg call receives it as the folder argument.
        /// </summary>
        static string pathEvent;

        /// <summary>
        /// Per-instance error entries. Most catch blocks append here and then pass the whole list
        /// to logg._lg, so each call receives every entry this instance has added so far, not just
        /// the newest.
        /// </summary>
        List<_mdl> bitacora;
        /// <summary>
        /// Receives bitacora together with pathEvent from the catch blocks throughout the class.
        /// </summary>
        _mn logg;

        /// <summary>
        /// Replaced on every ValidarLicencia call with the active license rows (cAutoId, cClave).
        /// It is null when the query finds none, because getSelectQueryBusquedaGrid returns null
        /// for an empty result.
        /// </summary>
        public DataTable dtLicencias;
        /// <summary>
        /// Shows SQL error dialogs for setUpdateQuery and the two mail-configuration readers,
        /// giving them the failing SQL text and the exception message.
        /// </summary>
        clsMensajes objMensajes;

        /// <summary>
        /// Returns the largest value of campoID in tabla, read as an Int32, so the column must be
        /// an int type or GetInt32 throws. Nothing here is caught, and the caller owns the open
        /// connection.
        /// </summary>
        public int doObtenerMaximo(string tabla, string campoID, SqlConnection conexion)
        {
            // Example: tabla "tbUsuarios" and campoID "cIdUs" give "SELECT MAX(cIdUs) as 'count'
            // FROM tbUsuarios".
            string query = "" + "SELECT MAX(" + campoID + ") as 'count' FROM" + " " + tabla;
            int max = 0;
            SqlCommand comando = new SqlCommand(query, conexion);
            SqlDataReader lector = comando.ExecuteReader();

            if (lector.Read())
            {
                // MAX over an empty table still returns one row holding NULL, so this check is
                // what turns an empty table into 0. The outer else covers the case where no row
                // comes back at all.
                if (lector[0] != DBNull.Value)
                    max = lector.GetInt32(0);
                else
                    max = 0;
            }
            else
            {
                max = 0;
            }

            // The reader must be closed before the caller runs another command on the same
            // connection. Without Multiple Active Result Sets, only one open reader is allowed per
            // connection.
            lector.Close();
            return max;
        }

        /// <summary>
        /// Counts active users (cEstatus=1) whose cUsuario and cPassword equal the given values.
        /// The query is parameterised, so the values are never spliced into the SQL. A count of 0
        /// means no match, and a value above 0 means at least one matching row.
        /// </summary>
        public int doObtenerUsuario(string usuario, string password, SqlConnection conexion)
        {
            string query = "" + "SELECT COUNT(cIdUs) as 'count' from tbUsuarios where cUsuario = @usuario and cPassword=@password and cEstatus=1";
            int max = 0;
            SqlCommand comando = new SqlCommand(query, conexion);
            // A null argument is replaced with an empty string so that the parameter always
            // carries a value; a parameter whose Value is null counts as not supplied to
            // SqlCommand. The cast to object lets the ?? operator mix a string with that empty
            // string.
            comando.Parameters.AddWithValue("@usuario", (object)usuario ?? "");
            comando.Parameters.AddWithValue("@password", (object)password ?? "");
            SqlDataReader lector = comando.ExecuteReader();

            if (lector.Read())
            {
                // COUNT always yields exactly one row, so Read succeeds and GetInt32 reads the
                // count; the else branch only guards against a missing row.
                max = lector.GetInt32(0);
            }

            else
            {
                max = 0;
            }

            lector.Close();
            return max;
        }

        //metodos del insert
        public bool setInsertQuery(string recibeTabla, string recibeCampos, string recibeContenido, SqlConnection recibeConexion)
        {
            // Returns true on failure and false on success, the reverse of setAlterQuery.
            // recibeCampos and recibeContenido are copied into the SQL verbatim, so text values
            // must already carry their quotes.
            bool error = false;

            // Example: table "tbX", fields "a,b" and content "'x',1" give "INSERT INTO tbX (a,b)
            // VALUES ('x',1)".
            string cadena = "" + "INSERT INTO" + " " + recibeTabla + " " + "(" + recibeCampos + ")" +
            " " + "VALUES (" + recibeContenido + ")";
            SqlCommand nuevo1 = new SqlCommand(cadena, recibeConexion);

            try
            {
                // ExecuteReader runs the INSERT, and the returned reader is closed at once so the
                // connection is free for the next command.
                SqlDataReader tabla = nuevo1.ExecuteReader();
                tabla.Close();
            }
            catch (Exception x)
            {
                // For an exception's stack trace, the last frame is the method that caught it,
                // which is this one. So line is where the failing call sits in this file, or 0
                // when no debug symbols are available.
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                // The entry records the line, the full SQL text and the exception message, so the
                // log shows exactly which statement failed.
                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n Q : \"{1}\"\r\n E : \"{2}\" \r\n", line, cadena, x.Message)
                });

                // The file name and the shared Logs folder are fixed here, and the same pair is
                // used by every logging call in the class.
                logg._lg(bitacora, pathEvent, "belvador.log");

                // Unlike setUpdateQuery, no dialog is shown; the caller learns of the failure only
                // from the return value.
                error = true;
            }


            return error;

        }
        /// <summary>
        /// Writes one history row per send attempt from the two SMTP methods. resultado is "OK" on
        /// success or the exception message on failure. Null text values become empty strings, the
        /// caller opens and closes conexion, and any exception reaches the caller's catch.
        /// </summary>
        private void insertarHistorialCorreo(int idEmpresa, int idCliente, string codigoCliente, string cliente, string resultado, int idUsuario, SqlConnection conexion)
        {
            string cadena = "INSERT INTO tbHistorialCorreos (cIdEmpresa,cIdCliente,cClave,cCliente,cResultado,cIdUsuario) " +
                "VALUES (@idEmpresa,@idCliente,@clave,@cliente,@resultado,@idUsuario)";
            SqlCommand comando = new SqlCommand(cadena, conexion);
            comando.Parameters.AddWithValue("@idEmpresa", idEmpresa);
            comando.Parameters.AddWithValue("@idCliente", idCliente);
            comando.Parameters.AddWithValue("@clave", (object)codigoCliente ?? "");
            comando.Parameters.AddWithValue("@cliente", (object)cliente ?? "");
            comando.Parameters.AddWithValue("@resultado", (object)resultado ?? "");
            comando.Parameters.AddWithValue("@idUsuario", idUsuario);
            comando.ExecuteNonQuery();
        }

        /// <summary>
        /// recibeWhere must include the WHERE keyword itself. With an empty recibeWhere, the
        /// statement is "DELETE FROM table " and removes every row. Returns true on error, like
        /// setInsertQuery.
        /// </summary>
        public bool setDeleteQuery(string recibeTabla, string recibeWhere, SqlConnection recibeConexion)
        {

            string cadena = "" + "DELETE FROM" + " " + recibeTabla + " " +
            recibeWhere;

            bool error = false;

            try
            {

                // Creating the command inside the try means a failure at this point is also logged
                // and reported through the return value.
                SqlCommand nuevo = new SqlCommand(cadena, recibeConexion);

                //empieza a ejecutar el query
                SqlDataReader tabla = nuevo.ExecuteReader();
                tabla.Close();
            }
            catch (Exception x)
            {
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n Q : \"{1}\"\r\n E : \"{2}\" \r\n", line, cadena, x.Message)
                });

                logg._lg(bitacora, pathEvent, "belvador.log");

                error = true;

            }



            return error;



        }


        /// <summary>
        /// Both recibeCampos and recibeWhere are spliced in as raw SQL. On failure, the error is
        /// logged and also shown in a dialog through objMensajes.
        /// </summary>
        public bool setUpdateQuery(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            //PARAMETROS DE ENTRADA

            //recibeTabla - tabla donde se va actualizar la informacion
            //recibeCampos - campo=valor,campo1=valor1, etc.
            //recibeWhere - WHERE campo=valor and campo1=valor1, etc

            //PARAMETROS DE SALIDA
            //Retorna - TRUE o FALSE dependiendo en lo anterior

            bool error = false;
            // Example: table "tbSeguimientoPromesasPago", fields "cActivo = 0" and where "WHERE
            // cIdEmpresa = 3" give "UPDATE tbSeguimientoPromesasPago SET cActivo = 0 WHERE
            // cIdEmpresa = 3".
            string cadena = "" + "UPDATE" + " " + recibeTabla + " " + "SET" + " " + recibeCampos + " " +
            recibeWhere;

            SqlCommand nuevo1 = new SqlCommand(cadena, recibeConexion);

            try
            {
                //empieza a ejecutar el query

                SqlDataReader tabla = nuevo1.ExecuteReader();
                tabla.Close();


            }
            catch (Exception x)
            {
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n Q : \"{1}\"\r\n E : \"{2}\" \r\n", line, cadena, x.Message)
                });

                logg._lg(bitacora, pathEvent, "belvador.log");

                // This is the only write helper that also shows a dialog, so a failed update
                // interrupts the user as well as being logged.
                objMensajes.msjErrorSintaxisSQL("Error", cadena, x.Message);
                error = true;
            }

            return error;


        }


        /// <summary>
        /// Runs the search and, if anything matches, shows the rows in frmResultadoConsulta as a
        /// modal dialog. It returns the id the form reports, and returns 0 with an information box
        /// when nothing matches. Exceptions from ExecuteReader are not caught here.
        /// </summary>
        public int getSelectQueryBusqueda(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            //PARAMETROS DE ENTRADA

            //recibeTabla - tabla donde se va realizar el query
            //recibeCampos - campo1,campo2,etc
            //recibeWhere - WHERE campo=valor and campo1=valor1, etc

            string query = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
            recibeWhere;

            int id = 0;

            SqlCommand comando = new SqlCommand(query, recibeConexion);
            SqlDataReader lector = comando.ExecuteReader();

            // Read is used only as an existence test; the actual rows are loaded afterwards by the
            // adapter.
            if (lector.Read())
            {
                // The reader has to be closed before the adapter runs the same command again on
                // the same connection, because only one open reader is allowed per connection.
                lector.Close();
                SqlDataAdapter adapterx = new SqlDataAdapter(comando);
                DataTable mitabla = new DataTable();
                adapterx.Fill(mitabla);

                frmResultadoConsulta cnsBusqueda = new frmResultadoConsulta();

                // The table name is rewritten to "tbClientesProveedores" before it goes to the
                // grid form, so the form receives that name even when the query used
                // "tbClienteProveedores".
                if (recibeTabla == "tbClienteProveedores")
                    recibeTabla = "tbClientesProveedores";

                cnsBusqueda.setActualziarGrid(mitabla, recibeTabla);
                // ShowDialog blocks until the form closes, so getIdBusqueda is read only after the
                // user is done with it.
                cnsBusqueda.ShowDialog();
                id = cnsBusqueda.getIdBusqueda();


            }
            else
            {
                MessageBox.Show("NO SE ENCONTRARON CONCIDENCIAS", "LANLAREX Sales", MessageBoxButtons.OK, MessageBoxIcon.Information);


            }

            return id;
        }

        /// <summary>
        /// Has three outcomes: a filled DataTable when rows exist, null when the query returns no
        /// rows, and, when an exception occurs inside the try, the table as it stood at that point
        /// (usually empty). orderGroup is appended last, for example "ORDER BY cFecha". Errors from
        /// ExecuteReader itself happen before the try and propagate to the caller.
        /// </summary>
        public DataTable getSelectQueryBusquedaGrid(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion, string orderGroup = "")
        {
            //PARAMETROS DE ENTRADA

            //recibeTabla - tabla donde se va realizar el query
            //recibeCampos - campo1,campo2,etc
            //recibeWhere - WHERE campo=valor and campo1=valor1, etc

            DataTable mitabla = new DataTable();

            // Example: fields "cIdEmpresa, cIdCliente", table "tbSeguimientoPromesasPago", where
            // "WHERE cActivo = 1" and an empty orderGroup give that SELECT with a trailing space.
            string query = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
           recibeWhere + " " + orderGroup;

            SqlCommand comando = new SqlCommand(query, recibeConexion);
            // A CommandTimeout of 0 removes the time limit, so long queries wait indefinitely
            // instead of failing after the default timeout.
            comando.CommandTimeout = 0;
            SqlDataReader lector = comando.ExecuteReader();

            try
            {
                if (lector.Read())
                {
                    // The reader is closed first so the adapter can execute the command again on
                    // the same connection and fill the table from the start.
                    lector.Close();
                    SqlDataAdapter adapterx = new SqlDataAdapter(comando);
                    adapterx.Fill(mitabla);
                }
                else
                {
                    // Callers test for null rather than for Rows.Count == 0. The mail, license and
                    // promise methods all check datos != null before they loop.
                    mitabla = null;
                    lector.Close();

                }

                return mitabla;
            }
            catch (Exception x)
            {
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n Q : \"{1}\"\r\n E : \"{2}\" \r\n", line, query, x.Message)
                });

                logg._lg(bitacora, pathEvent, "belvador.log");

                lector.Close();
                return mitabla;

            }







        }

        /// <summary>
        /// Packs the first row as "^int^text^text^text". The leading caret means Split('^') yields
        /// an empty element 0 and the values at indexes 1 to 4. The columns must be an int followed
        /// by three strings, and a NULL in any of them makes the typed getter throw. Returns ""
        /// when no row comes back.
        /// </summary>
        public string getSelectQueryUsuario(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string query = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
            recibeWhere;

            SqlCommand comando = new SqlCommand(query, recibeConexion);
            SqlDataReader lector = comando.ExecuteReader();
            string cadenaDatos = "";


            if (lector.Read())
            {
                cadenaDatos =
                "^" + lector.GetInt32(0).ToString() + "^" + lector.GetString(1) + "^" +
                lector.GetString(2) + "^" + lector.GetString(3);

            }


            lector.Close();

            return cadenaDatos;
        }

        /// <summary>
        /// Reads twelve columns from the first row, a Boolean followed by eleven strings, and joins
        /// them with carets, starting with a leading caret. On any error, it shows the SQL and
        /// message through objMensajes and returns "". The value is assigned only after the whole
        /// concatenation succeeds, so a partial string is never returned.
        /// </summary>
        public string getSelectQueryConfiguracionCorreo(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string query = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
            recibeWhere;
            string cadenaDatos = "";
            try
            {
                SqlCommand comando = new SqlCommand(query, recibeConexion);
                SqlDataReader lector = comando.ExecuteReader();


                if (lector.Read())
                {
                    cadenaDatos =
                    "^" + lector.GetBoolean(0).ToString() + "^" + lector.GetString(1) + "^" +
                    lector.GetString(2) + "^" + lector.GetString(3) + "^" + lector.GetString(4) + "^" + lector.GetString(5) +
                    "^" + lector.GetString(6) + "^" + lector.GetString(7) + "^" + lector.GetString(8) + "^" + lector.GetString(9) + "^" + lector.GetString(10) + "^" + lector.GetString(11);

                }

                lector.Close();
            }
            catch (Exception x)
            {
                // This rebuilds the same text as query, so the dialog shows exactly the statement
                // that was run.
                string cadenaSQL = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
                     recibeWhere;
                objMensajes.msjErrorSintaxisSQL("Error", cadenaSQL, x.Message);
            }



            return cadenaDatos;
        }

        /// <summary>
        /// Serializes the first row's 28 columns in a fixed order of typed getters (DateTime,
        /// Int32, SqlDecimal, String, Double, Boolean) into one caret-led string. The column list
        /// must match those types position by position, or the getter throws and the error is
        /// logged and shown.
        /// </summary>
        public string getSelectQueryConfiguracionEnvioCorreo(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string query = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
            recibeWhere;

            string cadenaDatos = "";
            try
            {
                SqlCommand comando = new SqlCommand(query, recibeConexion);
                SqlDataReader lector = comando.ExecuteReader();

                if (lector.Read())
                {
                    // The dates and doubles are formatted with the current culture. For example, a
                    // double 1.5 becomes "1,5" under a culture that uses a comma for decimals, and
                    // Booleans become "True" or "False". Whoever splits this string must parse
                    // with the same culture.
                    cadenaDatos =
                    "^" + lector.GetDateTime(0).ToString() + "^" + lector.GetDateTime(1).ToString() + "^" + lector.GetInt32(2).ToString() +
                    "^" + lector.GetInt32(3).ToString() + "^" + lector.GetSqlDecimal(4).ToString() + "^" + lector.GetString(5) + "^" + lector.GetInt32(6).ToString() +
                    "^" + lector.GetDouble(7).ToString() + "^" + lector.GetInt32(8).ToString() + "^" + lector.GetInt32(9).ToString() + "^" + lector.GetInt32(10).ToString() +
                    "^" + lector.GetBoolean(11).ToString() + "^" + lector.GetBoolean(12).ToString() + "^" + lector.GetBoolean(13).ToString() + "^" + lector.GetBoolean(14).ToString() +
                    "^" + lector.GetBoolean(15).ToString() + "^" + lector.GetBoolean(16).ToString() + "^" + lector.GetBoolean(17).ToString() + "^" + lector.GetBoolean(18).ToString() +
                    "^" + lector.GetBoolean(19).ToString() + "^" + lector.GetBoolean(20).ToString() + "^" + lector.GetDouble(21).ToString() + "^" + lector.GetDouble(22).ToString() + "^" +
                    lector.GetInt32(23).ToString() + "^" + lector.GetString(24) + "^" + lector.GetInt32(25).ToString() + "^" + lector.GetInt32(26).ToString() + "^" + lector.GetInt32(27).ToString();

                }

                lector.Close();

            }
            catch (Exception x)
            {
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n Q : \"{1}\"\r\n E : \"{2}\" \r\n", line, query, x.Message)
                });

                logg._lg(bitacora, pathEvent, "belvador.log");

                objMensajes.msjErrorSintaxisSQL("Error", query, x.Message);
            }

            return cadenaDatos;
        }

        /// <summary>
        /// Joins the first 32 columns of the first row, in order, with carets; unlike the other
        /// readers, there is no leading caret. The indexer with ToString turns a NULL into "". A
        /// result with fewer than 32 columns throws, shows the message and returns "".
        /// </summary>
        public string getSelectQueryString2(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            //PARAMETROS DE ENTRADA

            //recibeTabla - tabla donde se va realizar el query
            //recibeCampos - campo1,campo2,etc
            //recibeWhere - WHERE campo=valor and campo1=valor1, etc

            string query = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
            recibeWhere;

            SqlCommand comando = new SqlCommand(query, recibeConexion);
            SqlDataReader lector = comando.ExecuteReader();
            string campoDatos = "";

            try
            {
                //exito
                if (lector.Read())
                {
                    campoDatos = "" + lector[0].ToString() + "^" + lector[1].ToString() + "^" +
                     lector[2].ToString() + "^" + lector[3].ToString() + "^" + lector[4].ToString() +
                     "^" + lector[5].ToString() + "^" + lector[6].ToString() + "^" + lector[7].ToString() + "^" + lector[8].ToString()
                     + "^" + lector[9].ToString() + "^" + lector[10].ToString() + "^" + lector[11].ToString() + "^" + lector[12].ToString()
                     + "^" + lector[13].ToString() + "^" + lector[14].ToString() + "^" + lector[15].ToString() + "^" + lector[16].ToString()
                     + "^" + lector[17].ToString() + "^" + lector[18].ToString() + "^" + lector[19].ToString()
                     + "^" + lector[20].ToString() + "^" + lector[21].ToString() + "^" + lector[22].ToString() + "^" + lector[23].ToString()
                     + "^" + lector[24].ToString() + "^" + lector[25].ToString() + "^" + lector[26].ToString()
                     + "^" + lector[27].ToString() + "^" + lector[28].ToString() + "^" + lector[29].ToString() + "^" + lector[30].ToString()
                     + "^" + lector[31].ToString();

                }

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }

            // The reader is closed after the try, so it is released even when the concatenation
            // has failed.
            lector.Close();

            return campoDatos;


        }

        /// <summary>
        /// Returns the first column of the first row as text, or "" when there is no row or the
        /// value is NULL. obtenerRFC and ActualizaEstatusPromesas depend on the "" result for the
        /// no-data case.
        /// </summary>
        public string getSelectQueryString(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            //PARAMETROS DE ENTRADA

            //recibeTabla - tabla donde se va realizar el query
            //recibeCampos - campo1,campo2,etc
            //recibeWhere - WHERE campo=valor and campo1=valor1, etc

            string query = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
            recibeWhere;

            SqlCommand comando = new SqlCommand(query, recibeConexion);
            SqlDataReader lector = comando.ExecuteReader();
            string campoDatos = "";

            try
            {
                //exito
                if (lector.Read())
                {
                    if (lector[0] != DBNull.Value)
                        campoDatos += lector[0].ToString();


                }
            }
            catch (Exception x)
            {
                // Only errors raised while reading are caught and logged here; errors from
                // ExecuteReader above happen before the try and reach the caller.
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n Q : \"{1}\"\r\n E : \"{2}\" \r\n", line, query, x.Message)
                });

                logg._lg(bitacora, pathEvent, "belvador.log");

                MessageBox.Show(x.Message);
            }

            lector.Close();

            return campoDatos;


        }

        /// <summary>
        /// Returns the first column of the first row as an Int32, and 0 for no row or NULL. It has
        /// no try, so a non-int column or a SQL error propagates.
        /// </summary>
        public int getSelectQueryId(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string query = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
            recibeWhere;


            SqlCommand comando = new SqlCommand(query, recibeConexion);
            SqlDataReader lector = comando.ExecuteReader();
            int campoDatos = 0;

            if (lector.Read())
            {
                if (lector[0] != DBNull.Value)
                    campoDatos = lector.GetInt32(0);
            }

            lector.Close();

            return campoDatos;

        }

        /// <summary>
        /// Returns the first column as a double, and 0 for no row or NULL. GetDouble expects a
        /// float column, so a decimal or int column throws an InvalidCastException.
        /// </summary>
        public double getSelectQueryDouble(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string query = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
            recibeWhere;


            SqlCommand comando = new SqlCommand(query, recibeConexion);
            SqlDataReader lector = comando.ExecuteReader();
            double campoDatos = 0;

            if (lector.Read())
            {
                if (lector[0] != DBNull.Value)
                    campoDatos = lector.GetDouble(0);
            }

            lector.Close();

            return campoDatos;

        }


        /// <summary>
        /// Returns the first column as a bool, and false for no row or NULL, so a missing row and a
        /// stored false cannot be told apart.
        /// </summary>
        public bool getSelectQueryBoolean(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            bool campoBoolean = false;
            string query = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
            recibeWhere;

            SqlCommand comando = new SqlCommand(query, recibeConexion);
            SqlDataReader lector = comando.ExecuteReader();
            if (lector.Read())
            {
                if (lector[0] != DBNull.Value)

                    campoBoolean = lector.GetBoolean(0);
            }
            lector.Close();

            return campoBoolean;
        }

        /// <summary>
        /// Returns the first column as a DateTime. When there is no row, it returns new DateTime(),
        /// which is 1 January of year 1. A NULL value makes GetDateTime throw, and the full
        /// exception text is shown in a dialog.
        /// </summary>
        public DateTime getSelectQueryDate(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string query = "" + "SELECT" + " " + recibeCampos + " " + "FROM" + " " + recibeTabla + " " +
            recibeWhere;

            SqlCommand comando = new SqlCommand(query, recibeConexion);
            SqlDataReader lector = comando.ExecuteReader();
            DateTime campoDatos = new DateTime();
            try
            {
                //exito
                if (lector.Read())
                {
                    campoDatos = lector.GetDateTime(0);


                }
            }
            catch (Exception x)
            {
                MessageBox.Show("ERROR. " + x, "Lanlarex Sales", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            lector.Close();

            return campoDatos;


        }

        /// <summary>
        /// Sends one SMTP message carrying the PDF and XML of each selected invoice, then records
        /// the outcome in tbHistorialCorreos. Credentials come from the user row or the company row
        /// depending on tipoCorreo. For each invoice row, SDKC.fEntregEnDiscoXML is called twice,
        /// and both files are expected in the PathEntregaDocDigitales folder. An invoice whose SDKC
        /// call returns non-zero is skipped, while an exception anywhere aborts the whole send.
        /// </summary>
        public void EnviarFacturaSMTPVarias(string mailBody, string mailDirection, string tipoCorreo, int idEmpresa, int idUsuario, int idCliente, string codigoCliente, string cliente, DataRow[] dtFacturas, string empresa, string rutaPlantilla, string asunto = "")
        {
            string asuntoLocal = "Se enviaron las facturas: ";
            int ayuda;
            string serieLocal = "";
            string folioLocal = "";
            string prefijo = "";
            string pathXML = "";
            string pdfFile = "";
            // Cuenta.ini next to the executable serves two purposes here. clsAccesoINI decrypts
            // the stored password, and LeerValorINI reads the delivery folder used to build
            // attachment paths.
            string mensaje = Path.GetDirectoryName(Application.ExecutablePath) + "\\Cuenta.ini";
            clsAccesoINI Configuracion = new clsAccesoINI(mensaje);
            SqlConnection conex = new SqlConnection();
            int puertoCorreo = 0;
            string smtpServidor = "";
            string userMail = "";
            string passwordMail = "";
            bool enableSSL = false;
            string resultado = "";
            bool huboError = false;

            MailMessage email;

            // Any tipoCorreo other than "USUARIO" or "EMPRESA" leaves userMail empty. new
            // MailAddress("") then throws inside the try, so the failure is logged, shown, and
            // stored as the history result.
            if (tipoCorreo == "USUARIO")
            {
                string infocorreo = "tbUsuarios";
                string recibeCampos = "cIdUs_mUsuario,cCuenta,cPassword,cEnableSsl, cPuerto, cSmtp";
                string whereText = "where cActivo=1 and cClasificacion is Null and cIdUs_mUsuario =" + idUsuario.ToString();
                conex = objFuncionesConexionSQL.doConexionSQL();
                DataTable datos = getSelectQueryBusquedaGrid(infocorreo, recibeCampos, whereText, conex);

                // If several rows come back, each one overwrites the settings, so the last row
                // wins.
                if (datos != null)
                {
                    foreach (System.Data.DataRow campo in datos.Rows)
                    {
                        passwordMail = campo[0].ToString();

                        if (passwordMail != "")
                        {
                            // Decryption runs only for a non-empty value, because an empty
                            // password has nothing to decrypt and is sent as is.
                            passwordMail = Configuracion.Desencriptar(passwordMail, Cuenta.clsAccesoINI.Llave);
                        }

                        userMail = campo[1].ToString();
                        puertoCorreo = System.Convert.ToInt32(campo[4]);
                        enableSSL = System.Convert.ToBoolean(campo[2]);
                        smtpServidor = campo[3].ToString();
                    }
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(conex);


            }
            else if (tipoCorreo == "EMPRESA")
            {
                passwordMail = "";

                string infocorreo = "tbConfiguracionCorreo";
                string recibeCampos = "aPasswordMail,aCorreoMail,cActivo_SSL,cServidorSMTP, cPuerto";
                string whereText = "where cIdEmpresa =" + idEmpresa.ToString();
                conex = objFuncionesConexionSQL.doConexionSQL();
                DataTable datos1 = getSelectQueryBusquedaGrid(infocorreo, recibeCampos, whereText, conex);

                if (datos1 != null)
                {
                    foreach (System.Data.DataRow campo in datos1.Rows)
                    {
                        passwordMail = campo[0].ToString();
                        userMail = campo[1].ToString();
                        puertoCorreo = System.Convert.ToInt32(campo[2]);
                        enableSSL = System.Convert.ToBoolean(campo[3]);
                        smtpServidor = campo[4].ToString();
                    }
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(conex);
                // In this branch, decryption happens once, after the loop, on the value from the
                // last row read.
                if (passwordMail != "")
                {
                    passwordMail = Configuracion.Desencriptar(passwordMail, Cuenta.clsAccesoINI.Llave);
                }
            }


            email = new MailMessage();
            try
            {
                email.From = new MailAddress(userMail);
                if (mailDirection != "")
                {
                    String[] toAddr = mailDirection.Split(';');
                    for (Int32 p = 0; p < toAddr.Length; p++)
                    {
                        email.To.Add(toAddr[p]);
                    }
                }

                email.Body = mailBody;
                // The body is treated as HTML, so any markup in mailBody is rendered by the
                // recipient's mail program.
                email.IsBodyHtml = true;
                Attachment archivoAdjunto = null;

                if (dtFacturas != null)
                {
                    int contador = 0;
                    // Template rows are read once per call from the company's commercial database.
                    // They are read with no WHERE clause, so every row is loaded, and the
                    // connection is closed before the invoice loop starts.
                    conex = objFuncionesConexionSQL.doConexionSQLBDComercial(empresa);
                    string infoPlantillas = "tbPantillasXEstablecimiento";
                    string cadCampos = "rutaCCP, AgenteCFD";
                    string cadWHere = "";
                    DataTable plantillas = getSelectQueryBusquedaGrid(infoPlantillas, cadCampos, cadWHere, conex);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conex);

                    string plantillaUsar = "";

                    while (contador < dtFacturas.Length)
                    {
                        // Indexes 3, 4 and 5 of each caller-supplied row are taken as serie, folio
                        // and prefijo; the caller's DataRow layout must keep these positions.
                        serieLocal = dtFacturas[contador].ItemArray[3].ToString();
                        folioLocal = dtFacturas[contador].ItemArray[4].ToString();
                        prefijo = dtFacturas[contador].ItemArray[5].ToString();

                        // Each template row whose trimmed first column equals prefijo sets the
                        // template path, so the last match wins. When no row matches,
                        // plantillaUsar keeps the value from the previous invoice, or "" for the
                        // first invoice.
                        if (plantillas != null && plantillas.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow campo in plantillas.Rows)
                            {
                                if (campo[0].ToString().Trim().Equals(prefijo))
                                {
                                    plantillaUsar = rutaPlantilla + campo[1].ToString().Trim();
                                }
                            }

                        }
                        else
                        {
                            plantillaUsar = "";
                        }

                        // The folio text must convert to a number. "125" becomes 125.0, while
                        // non-numeric text throws a FormatException that aborts the whole message.
                        ayuda = SDKC.fEntregEnDiscoXML(prefijo, serieLocal, System.Convert.ToDouble(folioLocal), 0, plantillaUsar);
                        // A non-zero result is handed to SDKC.rError, and the loop moves on to the
                        // next invoice, so that invoice gets no attachments and no subject entry.
                        if (ayuda != 0)
                        {
                            SDKC.rError(ayuda);
                            contador++;
                            continue;
                            
                        }
                        
                        // Example: with the INI folder "C:\Docs", serie "A" and folio "125", the
                        // path is "C:\Docs\A125cmp201.pdf".
                        pdfFile = Configuracion.LeerValorINI("Ficheros", "PathEntregaDocDigitales") + "\\" + serieLocal + folioLocal + "cmp201.pdf";

                        // The second SDKC call, with 1, is expected to produce the XML. If it
                        // fails, the PDF from the first call is not attached either, because both
                        // attachments are added only after this check.
                        ayuda = SDKC.fEntregEnDiscoXML(prefijo, serieLocal, System.Convert.ToDouble(folioLocal), 1, plantillaUsar);
                        if(ayuda != 0)
                        {
                            SDKC.rError(ayuda);
                            contador++;
                            continue;
                        }

                        pathXML = Configuracion.LeerValorINI("Ficheros", "PathEntregaDocDigitales") + "\\" + serieLocal + folioLocal + "cmp200.xml";
                            // The Attachment constructor opens the file, so a missing file throws
                            // here and nothing is sent for any of the invoices.
                            archivoAdjunto = new Attachment(pathXML);
                            email.Attachments.Add(archivoAdjunto);

                            archivoAdjunto = new Attachment(pdfFile);
                            email.Attachments.Add(archivoAdjunto);

                            // The subject grows by serie+folio for each attached invoice. For
                            // example, two invoices give "Se enviaron las facturas: A125 B7 ".
                            asuntoLocal = asuntoLocal + serieLocal + folioLocal + " ";
                            contador++;

                        
                    }
                }

                // An empty asunto selects the built subject with the client name appended in upper
                // case; a non-empty one replaces it entirely.
                if (asunto == "")
                {
                    email.Subject = asuntoLocal + " " + cliente.ToUpper().Trim();
                }
                else
                {
                    email.Subject = asunto;
                }



                SmtpClient smtp = new SmtpClient(smtpServidor, puertoCorreo);

                // Default credentials are switched off so the account and decrypted password from
                // the lookup above are the ones used for authentication.
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential(userMail, passwordMail);
                smtp.EnableSsl = enableSSL;
                // Send is synchronous, so "OK" is set only after the server has accepted the
                // message.
                smtp.Send(email);
                resultado = "OK";

            }
            catch (Exception x)
            {
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n E : \"{1}\" \r\n", line, x.Message)
                });

                logg._lg(bitacora, pathEvent, "belvador.log");

                resultado = x.Message;
                huboError = true;
                MessageBox.Show("Error:\r\nDetalle de error al enviar: " + x.Message, "Lanlarex Sales", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (email != null)
                {
                    // Disposing the MailMessage also disposes its attachments, which releases the
                    // PDF and XML file handles opened above.
                    email.Dispose();
                }
            }

            // The history row is written whether the send succeeded or not, on a new connection.
            // Any failure while writing it is swallowed, so it can never hide the send result.
            try
            {
                conex = objFuncionesConexionSQL.doConexionSQL();
                this.insertarHistorialCorreo(idEmpresa, idCliente, codigoCliente, cliente, resultado, idUsuario, conex);


            }
            catch
            {

            }
            finally
            {
                // The connection is closed and disposed only when it is open; in any other state,
                // it is left as is.
                if (conex != null)
                {
                    if (conex.State == ConnectionState.Open)
                    {
                        conex.Close();
                        conex.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Single-invoice SMTP send. The PDF and XML paths are given directly, so SDKC is not
        /// called and no template lookup happens. Credential lookup, sending and history logging
        /// follow the same steps as EnviarFacturaSMTPVarias.
        /// </summary>
        public void EnviarFacturaSMTP(string mailBody, string mailDirection, string mailSubject, string prioridad, string archivoPDF, string archivoXML,
            string tipoCorreo, int idEmpresa, int idUsuario, int idCliente, string codigoCliente, string cliente, string asunto = "")
        {
            string mensaje = Path.GetDirectoryName(Application.ExecutablePath) + "\\Cuenta.ini";
            clsAccesoINI Configuracion = new clsAccesoINI(mensaje);
            SqlConnection conex = new SqlConnection();
            int puertoCorreo = 0;
            string smtpServidor = "";
            string userMail = "";
            string passwordMail = "";
            bool enableSSL = false;
            string resultado = "";
            bool huboError = false;

            if (tipoCorreo == "USUARIO")
            {
                string infocorreo = "tbUsuarios";
                string recibeCampos = "cIdUs_mUsuario,cCuenta,cPassword,cEnableSsl, cPuerto, cSmtp";
                string whereText = "where cActivo=1 and cClasificacion is Null and cIdUs_mUsuario =" + idUsuario.ToString();
                conex = objFuncionesConexionSQL.doConexionSQL();
                DataTable datos = getSelectQueryBusquedaGrid(infocorreo, recibeCampos, whereText, conex);

                if (datos != null)
                {
                    foreach (System.Data.DataRow campo in datos.Rows)
                    {
                        passwordMail = campo[0].ToString();

                        if (passwordMail != "")
                        {
                            passwordMail = Configuracion.Desencriptar(passwordMail, Cuenta.clsAccesoINI.Llave);
                        }

                        userMail = campo[1].ToString();
                        puertoCorreo = System.Convert.ToInt32(campo[4]);
                        enableSSL = System.Convert.ToBoolean(campo[2]);
                        smtpServidor = campo[3].ToString();
                    }
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(conex);


            }
            else if (tipoCorreo == "EMPRESA")
            {
                passwordMail = "";

                string infocorreo = "tbConfiguracionCorreo";
                string recibeCampos = "aPasswordMail,aCorreoMail,cActivo_SSL,cServidorSMTP, cPuerto";
                string whereText = "where cIdEmpresa =" + idEmpresa.ToString();
                conex = objFuncionesConexionSQL.doConexionSQL();
                DataTable datos1 = getSelectQueryBusquedaGrid(infocorreo, recibeCampos, whereText, conex);

                if (datos1 != null)
                {
                    foreach (System.Data.DataRow campo in datos1.Rows)
                    {
                        passwordMail = campo[0].ToString();
                        userMail = campo[1].ToString();
                        puertoCorreo = System.Convert.ToInt32(campo[2]);
                        enableSSL = System.Convert.ToBoolean(campo[3]);
                        smtpServidor = campo[4].ToString();
                    }
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(conex);
                if (passwordMail != "")
                {
                    passwordMail = Configuracion.Desencriptar(passwordMail, Cuenta.clsAccesoINI.Llave);
                }
            }


            MailMessage email = new MailMessage();

            try
            {
                email.From = new MailAddress(userMail);
                // There is no empty check here, unlike the multi-invoice method. An empty
                // mailDirection reaches To.Add as "", which throws and ends in the catch block
                // with the message stored as the history result.
                string[] toAddr = mailDirection.Split(';');
                for (Int32 p = 0; p < toAddr.Length; p++)
                {
                    email.To.Add(toAddr[p]);
                }

                // With asunto empty, the subject is mailSubject plus the client name in upper
                // case. For example, "Factura" with "acme" gives "Factura ACME".
                if (asunto == "")
                {
                    email.Subject = mailSubject + " " + cliente.ToUpper().Trim();
                }
                else
                {
                    email.Subject = asunto;
                }


                email.Body = mailBody;
                email.IsBodyHtml = true;

                // Both files are opened as soon as they are attached, so either path missing stops
                // the send before SmtpClient is created.
                Attachment archivoAdjunto = new Attachment(archivoPDF);
                email.Attachments.Add(archivoAdjunto);
                archivoAdjunto = new Attachment(archivoXML);
                email.Attachments.Add(archivoAdjunto);

                SmtpClient smtp = new SmtpClient(smtpServidor, puertoCorreo);

                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential(userMail, passwordMail);
                smtp.EnableSsl = enableSSL;
                smtp.Send(email);
                resultado = "OK";

            }
            catch (Exception x)
            {
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n E : \"{1}\" \r\n", line, x.Message)
                });

                logg._lg(bitacora, pathEvent, "belvador.log");

                resultado = x.Message;
                huboError = true;
                MessageBox.Show("Error:\r\nDetalle de error al enviar: " + x.Message, "Lanlarex Sales", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (email != null)
                {
                    email.Dispose();
                }
            }




            // The outcome is logged to history the same way as in the multi-invoice method, and
            // errors in that step are swallowed.
            try
            {
                conex = objFuncionesConexionSQL.doConexionSQL();
                this.insertarHistorialCorreo(idEmpresa, idCliente, codigoCliente, cliente, resultado, idUsuario, conex);

            }
            catch
            {

            }
            finally
            {
                if (conex != null)
                {
                    if (conex.State == ConnectionState.Open)
                    {
                        conex.Close();
                        conex.Dispose();
                    }
                }
            }


        }

        /// <summary>
        /// Builds an Outlook mail item with the same per-invoice PDF and XML generation and subject
        /// building as EnviarFacturaSMTPVarias. It then saves the item and shows it to the user
        /// instead of sending it. No SMTP settings are read, and nothing is written to history.
        /// </summary>
        public void abrirFacturasOutlookVarias(string mailDirection, bool abierto, DataRow[] dtFacturas, string cliente, string empresa, string rutaPlantilla, string cuerpo = "", string asunto = "")
        {
            string mensaje = Path.GetDirectoryName(Application.ExecutablePath) + "\\Cuenta.ini";
            clsAccesoINI Configuracion = new clsAccesoINI(mensaje);
            SqlConnection conex = new SqlConnection();

            string asuntoLocal = "Se enviaron las facturas: ";
            string serieLocal = "";
            string folioLocal = "";
            string prefijo = "";
            int ayuda;
            string plantillaUsar = "";
            string pdfFile = "";
            string pathXML = "";

            try
            {
                Microsoft.Office.Interop.Outlook.Application outLook;
                if (abierto)
                    outLook = new Microsoft.Office.Interop.Outlook.Application();
                else
                    outLook = new Microsoft.Office.Interop.Outlook.Application();

                // CreateItem returns an untyped object, so the cast to MailItem is needed before
                // recipients and attachments can be set.
                Outlook.MailItem mailItem = (Outlook.MailItem)outLook.CreateItem(Outlook.OlItemType.olMailItem);
                mailItem.To = mailDirection;

                if (dtFacturas != null)
                {
                    int contador = 0;
                    // Template rows are loaded once from the company's commercial database and
                    // reused for every invoice in the loop.
                    conex = objFuncionesConexionSQL.doConexionSQLBDComercial(empresa);
                    string infoPlantillas = "tbPantillasXEstablecimiento";
                    string cadCampos = "rutaCCP, AgenteCFD";
                    string cadWHere = "";
                    DataTable plantillas = getSelectQueryBusquedaGrid(infoPlantillas, cadCampos, cadWHere, conex);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conex);

                    while (contador < dtFacturas.Length)
                    {
                        serieLocal = dtFacturas[contador].ItemArray[3].ToString();
                        folioLocal = dtFacturas[contador].ItemArray[4].ToString();
                        prefijo = dtFacturas[contador].ItemArray[5].ToString();

                        // Same template rule as the SMTP version: the last matching row wins, and
                        // a non-matching invoice keeps the previous invoice's template.
                        if (plantillas != null && plantillas.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow campo in plantillas.Rows)
                            {
                                if (campo[0].ToString().Trim().Equals(prefijo))
                                {
                                    plantillaUsar = rutaPlantilla + campo[1].ToString().Trim();
                                }
                            }

                        }
                        else
                        {
                            plantillaUsar = "";
                        }

                        // A non-zero result from either SDKC call skips only that invoice; the
                        // mail item is still saved and shown with the others.
                        ayuda = SDKC.fEntregEnDiscoXML(prefijo, serieLocal, System.Convert.ToDouble(folioLocal), 0, plantillaUsar);
                        if (ayuda != 0)
                        {
                            SDKC.rError(ayuda);
                            contador++;
                            continue;

                        }

                        pdfFile = Configuracion.LeerValorINI("Ficheros", "PathEntregaDocDigitales") + "\\" + serieLocal + folioLocal + "cmp201.pdf";

                        ayuda = SDKC.fEntregEnDiscoXML(prefijo, serieLocal, System.Convert.ToDouble(folioLocal), 1, plantillaUsar);
                        if (ayuda != 0)
                        {
                            SDKC.rError(ayuda);
                            contador++;
                            continue;
                        }

                        pathXML = Configuracion.LeerValorINI("Ficheros", "PathEntregaDocDigitales") + "\\" + serieLocal + folioLocal + "cmp200.xml";

                        // olByValue copies each file into the mail item, so the attachment stays
                        // valid after the files on disk change.
                        mailItem.Attachments.Add(pathXML, Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                        mailItem.Attachments.Add(pdfFile, Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);

                        asuntoLocal = asuntoLocal + serieLocal + folioLocal + " ";
                        contador++;

                    }
                }


                if (asunto == "")
                {
                    mailItem.Subject = asuntoLocal + " " + cliente.ToUpper().Trim();
                }
                else
                {
                    mailItem.Subject = asunto;
                }


                // Each ">>" in the body text becomes an HTML line break. For example,
                // "Hola>>Saludos" becomes "Hola<br>Saludos".
                cuerpo = cuerpo.Replace(">>", "<br>");
                mailItem.HTMLBody = cuerpo;

                // The item is saved before it is displayed. Display(false) opens it without
                // blocking, so this method returns while the window is still open.
                mailItem.Save();
                mailItem.Display(false);

            }
            catch (Exception x)
            {
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n E : \"{1}\" \r\n", line, x.Message)
                });

                logg._lg(bitacora, pathEvent, "belvador.log");

                MessageBox.Show("Error:\r\nDetalle de error al enviar:\r\n" + x.Message, "Lanlarex Sales", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same as abrirFacturasOutlookVarias, except the item is sent immediately through Outlook
        /// with Send instead of being saved and displayed for review.
        /// </summary>
        public void enviarAutoFacturasOutlookVarias(string mailDirection, bool abierto, DataRow[] dtFacturas, string cliente, string empresa, string rutaPlantilla, string cuerpo = "", string asunto = "")
        {
            string mensaje = Path.GetDirectoryName(Application.ExecutablePath) + "\\Cuenta.ini";
            clsAccesoINI Configuracion = new clsAccesoINI(mensaje);
            SqlConnection conex = new SqlConnection();

            string asuntoLocal = "Se enviaron las facturas: ";

            string serieLocal = "";
            string folioLocal = "";
            string prefijo = "";
            int ayuda;
            string plantillaUsar = "";
            string pdfFile = "";
            string pathXML = "";

            try
            {
                Microsoft.Office.Interop.Outlook.Application outLook;
                if (abierto)
                    outLook = new Microsoft.Office.Interop.Outlook.Application();
                else
                    outLook = new Microsoft.Office.Interop.Outlook.Application();

                Outlook.MailItem mailItem = (Outlook.MailItem)outLook.CreateItem(Outlook.OlItemType.olMailItem);
                mailItem.To = mailDirection;

                if (dtFacturas != null)
                {
                    int contador = 0;
                    conex = objFuncionesConexionSQL.doConexionSQLBDComercial(empresa);
                    string infoPlantillas = "tbPantillasXEstablecimiento";
                    string cadCampos = "rutaCCP, AgenteCFD";
                    string cadWHere = "";
                    DataTable plantillas = getSelectQueryBusquedaGrid(infoPlantillas, cadCampos, cadWHere, conex);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conex);

                    while (contador < dtFacturas.Length)
                    {
                        serieLocal = dtFacturas[contador].ItemArray[3].ToString();
                        folioLocal = dtFacturas[contador].ItemArray[4].ToString();
                        prefijo = dtFacturas[contador].ItemArray[5].ToString();

                        if (plantillas != null && plantillas.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow campo in plantillas.Rows)
                            {
                                if (campo[0].ToString().Trim().Equals(prefijo))
                                {
                                    plantillaUsar = rutaPlantilla + campo[1].ToString().Trim();
                                }
                            }

                        }
                        else
                        {
                            plantillaUsar = "";
                        }


                        ayuda = SDKC.fEntregEnDiscoXML(prefijo, serieLocal, System.Convert.ToDouble(folioLocal), 0, plantillaUsar);
                        if (ayuda != 0)
                        {
                            SDKC.rError(ayuda);
                            contador++;
                            continue;

                        }

                        pdfFile = Configuracion.LeerValorINI("Ficheros", "PathEntregaDocDigitales") + "\\" + serieLocal + folioLocal + "cmp201.pdf";

                        ayuda = SDKC.fEntregEnDiscoXML(prefijo, serieLocal, System.Convert.ToDouble(folioLocal), 1, plantillaUsar);
                        if (ayuda != 0)
                        {
                            SDKC.rError(ayuda);
                            contador++;
                            continue;
                        }

                        pathXML = Configuracion.LeerValorINI("Ficheros", "PathEntregaDocDigitales") + "\\" + serieLocal + folioLocal + "cmp200.xml";

                        mailItem.Attachments.Add(pathXML, Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                        mailItem.Attachments.Add(pdfFile, Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);

                        asuntoLocal = asuntoLocal + serieLocal + folioLocal + " ";

                        // The body is assigned inside the loop, so it is set only when at least
                        // one invoice reaches this point. Later iterations find no ">>" left, so
                        // the replacement has no further effect.
                        cuerpo = cuerpo.Replace(">>", "<br>");
                        mailItem.HTMLBody = cuerpo;


                        contador++;

                    }
                }


                if (asunto == "")
                {
                    mailItem.Subject = asuntoLocal + " " + cliente.ToUpper().Trim();
                }
                else
                {
                    mailItem.Subject = asunto;
                }


                // Send runs after the subject is set; if any step above throws, nothing is sent
                // and the error is logged and shown.
                mailItem.Send();

            }
            catch (Exception x)
            {
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n E : \"{1}\" \r\n", line, x.Message)
                });

                logg._lg(bitacora, pathEvent, "belvador.log");

                MessageBox.Show("Error:\r\nDetalle de error al enviar:\r\n" + x.Message, "Lanlarex Sales", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens an Outlook draft for one invoice whose PDF and XML paths the caller already has.
        /// It sets the subject, recipients and body, then saves and shows the draft without sending
        /// it.
        /// </summary>
        public void abrirFacturasOutlook(string mailDirection, string mailSubject, string prioridad, string archivoPDF, string archivoXML,
            bool abierto, string cliente, string cuerpo = "", string asunto = "")
        {
            try
            {


                Microsoft.Office.Interop.Outlook.Application outLook;
                if (abierto)
                    outLook = new Microsoft.Office.Interop.Outlook.Application();
                else
                    outLook = new Microsoft.Office.Interop.Outlook.Application();

                Outlook.MailItem mailItem = (Outlook.MailItem)outLook.CreateItem(Outlook.OlItemType.olMailItem);

                if (asunto == "")
                {
                    mailItem.Subject = mailSubject + " " + cliente.ToUpper().Trim();
                }
                else
                {
                    mailItem.Subject = asunto;
                }

                mailItem.To = mailDirection;

                mailItem.Attachments.Add(archivoPDF, Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                mailItem.Attachments.Add(archivoXML, Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);

                // The body has ">>" replaced by "<br>" before it is assigned as HTML, the same
                // conversion the multi-invoice methods use.
                cuerpo = cuerpo.Replace(">>", "<br>");
                mailItem.HTMLBody = cuerpo;

                mailItem.Save();
                mailItem.Display(false);

            }
            catch (Exception x)
            {
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n E : \"{1}\" \r\n", line, x.Message)
                });

                logg._lg(bitacora, pathEvent, "belvador.log");

                MessageBox.Show("Error:\r\nDetalle de error al enviar:\r\n" + x.Message, "Lanlarex Sales", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Single-invoice counterpart of enviarAutoFacturasOutlookVarias. It builds the Outlook
        /// item from the given file paths and sends it right away.
        /// </summary>
        public void enviarAutoFacturasOutlook(string mailDirection, string mailSubject, string prioridad, string archivoPDF, string archivoXML, bool abierto, string cliente, string cuerpo = "", string asunto = "")
        {
            try
            {
                Microsoft.Office.Interop.Outlook.Application outLook;
                if (abierto)
                    outLook = new Microsoft.Office.Interop.Outlook.Application();
                else
                    outLook = new Microsoft.Office.Interop.Outlook.Application();

                Outlook.MailItem mailItem = (Outlook.MailItem)outLook.CreateItem(Outlook.OlItemType.olMailItem);

                if (asunto == "")
                {
                    mailItem.Subject = mailSubject + " " + cliente.ToUpper().Trim();
                }
                else
                {
                    mailItem.Subject = asunto;
                }


                mailItem.To = mailDirection;

                mailItem.Attachments.Add(archivoPDF, Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                mailItem.Attachments.Add(archivoXML, Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                cuerpo = cuerpo.Replace(">>", "<br>");
                mailItem.HTMLBody = cuerpo;
                // Send is the last step, so any failure in subject, recipients or attachments
                // stops the item from going out.
                mailItem.Send();
            }
            catch (Exception x)
            {
                StackTrace trace = new StackTrace(x, true);
                StackFrame tracert = trace.GetFrame(trace.FrameCount - 1);
                int line = tracert.GetFileLineNumber();

                bitacora.Add(new _mdl()
                {
                    _tl = "error",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = string.Format("LINE : \"{0}\"\r\n E : \"{1}\" \r\n", line, x.Message)
                });

                logg._lg(bitacora, pathEvent, "belvador.log");

                MessageBox.Show("Error:\r\nDetalle de error al enviar:\r\n" + x.Message, "Lanlarex Sales", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
        }

        /// <summary>
        /// Returns true on success and false on failure, the reverse of the insert, update and
        /// delete helpers. Example: table "tbX" and fields "cCampo int" give "ALTER TABLE tbX ADD
        /// cCampo int".
        /// </summary>
        public bool setAlterQuery(string recibeTabla, string recibeCampos, SqlConnection recibeConexion)
        {

            string cadena = "" + "ALTER TABLE" + " " + recibeTabla + " " + "ADD" + " " + recibeCampos;

            SqlCommand nuevo1 = new SqlCommand(cadena, recibeConexion);

            try
            {
                //empieza a ejecutar el query
                SqlDataReader tabla = nuevo1.ExecuteReader();
                tabla.Close();
            }
            catch (Exception x)
            {
                MessageBox.Show("ERROR. " + x, "Lanlarex Sales", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads cRFC from the first row of admParametros in the company's commercial database. Any
        /// exception, including a failed connection, yields "", which ValidarLicencia then fails to
        /// match against any license.
        /// </summary>
        public string obtenerRFC(string empresa)
        {
            string resultado = "";
            SqlConnection conn = null;
            try
            {
                conn = objFuncionesConexionSQL.doConexionSQLBDComercial(empresa);
                resultado = getSelectQueryString("admParametros", "cRFC", "", conn);
            }
            catch
            {
                resultado = "";
            }
            finally
            {
                if (conn != null)
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                }
            }

            return resultado;
        }

        /// <summary>
        /// Returns "2^id" when a matching license has not expired, "1^id" when it has expired, and
        /// "0" when none match. A license matches when its decrypted text has exactly eight
        /// '|'-separated parts, part 0 equals the company's cRFC value, and part 1 equals "9". The
        /// first match ends the loop.
        /// </summary>
        public string ValidarLicencia(string empresa, SqlConnection conn)
        {
            int resultado = 0;
            int id = 0;
            string numSubsTemp = "";
            string rfcEmpresa = "";
            DateTime fecha;
            string license = "";
            fechaVenLic = "";
            string[] licensePart;
            // The current culture's short date pattern decides whether the stored expiry text has
            // to be reordered before parsing.
            string myFormatText = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            dtLicencias = null;
            // Only active rows are checked (cActivo = 1). cAutoId becomes the id in the result,
            // and cClave holds the encrypted license text.
            dtLicencias = getSelectQueryBusquedaGrid("tbLicencias", "cAutoId, cClave", "WHERE cActivo = 1", conn);
            string rfc = obtenerRFC(empresa).Trim();

            if (dtLicencias != null)
            {
                foreach (DataRow dtF in dtLicencias.Rows)
                {
                    license = clsStringCipher.Decrypt(dtF[1].ToString().Trim(), this.key);
                    licensePart = license.Split('|');

                    // Rows whose decrypted text does not split into exactly eight parts are
                    // skipped, leaving resultado at 0.
                    if (licensePart.Length.Equals(8))
                    {
                        rfcEmpresa = licensePart[0].Trim();
                        numSubsTemp = licensePart[1].Trim();
                        if (rfc.Equals(rfcEmpresa) && numSubsTemp.Equals("9"))
                        {
                            fechaVenLic = licensePart[6].Trim();
                            id = int.Parse(dtF[0].ToString());
                            // Unless the culture is day-first with slashes, the '/' separators
                            // become '-' and the first two parts are swapped, so text stored as
                            // "DD/MM/YYYY" is parsed as "MM-DD-YYYY".
                            if (myFormatText != "dd/MM/yyyy" && myFormatText != "d/M/yyyy")
                            {
                                fechaVenLic = fechaVenLic.Replace('/', '-');
                                string[] venFecha = fechaVenLic.Split('-');
                                fechaVenLic = venFecha[1] + "-" + venFecha[0] + "-" + venFecha[2];
                            }
                            // The expiry text is also published through
                            // FuncionesGlobales.FechaVencimientoLicencia before parsing, so it is
                            // set even if the conversion below throws.
                            FuncionesGlobales.FechaVencimientoLicencia = fechaVenLic;
                            // Convert.ToDateTime uses the current culture, and this method has no
                            // try, so text that does not parse propagates to the caller.
                            fecha = Convert.ToDateTime(fechaVenLic);
                            // The comparison is against today's date with no time part, so a
                            // license that expires today still counts as valid.
                            if (fecha >= DateTime.Now.Date)
                            {
                                resultado = 2;
                                return resultado.ToString() + "^" + id.ToString();
                            }
                            else
                            {
                                resultado = 1;
                                return resultado.ToString() + "^" + id.ToString();
                            }
                        }
                        else
                        {
                            resultado = 0;
                        }
                    }
                    else
                    {
                        resultado = 0;
                    }
                }
            }
            else
            {
                resultado = 0;
            }

            // This line is reached only when nothing matched, and id is still 0 at that point, so
            // the result is "0".
            return (resultado + id).ToString();
        }

        public clsFunciones()
        {
            // Creates the instance helpers that the rest of the class relies on. The connection
            // helper, bitacora, logg and objMensajes must exist before any query or mail method
            // runs.
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();

            des = new TripleDESCryptoServiceProvider();
            hashmd5 = new MD5CryptoServiceProvider();
            myKey = "<MY_KEY>";
            // The key later passed to clsStringCipher.Decrypt for each license row.
            key = "<LICENSE_KEY>";

            bitacora = new List<_mdl>();
            logg = new _mn();

            objMensajes = new clsMensajes();
        }

        static clsFunciones()
        {
            // Runs once per process, before any instance is used, so every logging call shares the
            // same Logs folder beside the executable.
            pathEvent = Path.GetDirectoryName(Application.ExecutablePath) + "\\Logs";
        }

        /// <summary>
        /// Runs an arbitrary SQL text and returns the first column of the first row as a string, or
        /// "" when there is no row or the value is NULL. The Alter methods use that "" to decide
        /// whether a follow-up statement runs.
        /// </summary>
        public string getSelectQueryBaseDatos(string query, SqlConnection recibeConexion)
        {
            SqlCommand comando = new SqlCommand(query, recibeConexion);
            SqlDataReader lector = comando.ExecuteReader();
            string campoDatos = "";

            try
            {
                if (lector.Read())
                {
                    if (lector[0] != DBNull.Value)
                        campoDatos += lector[0].ToString();

                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            lector.Close();

            return campoDatos;

        }

        /// <summary>
        /// Runs a fixed list of column checks on tbUsuarios. Each check runs the
        /// ClsCampos.ALTER_CONFIGURACIONES statement for a column name and type. When that yields
        /// "", it runs the UPDATE_CONFIGURACIONES variant for the same table and column. There is
        /// no try here, so the first failure propagates and stops the remaining checks.
        /// </summary>
        public void AlterUsuarios(SqlConnection conexion)
        {
            string numero = "";

            // In the calls shown in this class, the UPDATE variant follows the column type: A for
            // Bit, B for Int, C for VarChar, and D once for a Bit column.
            numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("InicioPOS", "tbUsuarios", "Int"), conexion);
            if (numero.Equals(""))
            {
                getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESB("tbUsuarios", "InicioPOS"), conexion);
            }

            numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("FinPOS", "tbUsuarios", "Int"), conexion);
            if (numero.Equals(""))
            {
                getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESB("tbUsuarios", "FinPOS"), conexion);
            }

            //Permiso Administrador Corporativo
            numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("Administrador_Corporativo", "tbUsuarios", "Bit"), conexion);
            if (numero.Equals(""))
            {
                getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESD("tbUsuarios", "Administrador_Corporativo"), conexion);
            }

            //Permiso Seguridad
            numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("Seguridad", "tbUsuarios", "Bit"), conexion);
            if (numero.Equals(""))
            {
                getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbUsuarios", "Seguridad"), conexion);
            }

            //Actualizar
            numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("Actualizar", "tbUsuarios", "Int"), conexion);
            if (numero.Equals(""))
            {
                getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESB("tbUsuarios", "Actualizar"), conexion);
            }

            //MultiEmpresa
            numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("MultiEmpresa", "tbUsuarios", "VarChar"), conexion);
            if (numero.Equals(""))
            {
                getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESC("tbUsuarios", "MultiEmpresa"), conexion);
            }
        }

        /// <summary>
        /// Applies the same check-then-update pattern to three Bit columns of tbPermisosXPerfil. A
        /// failure is written to the console, and the remaining checks are skipped.
        /// </summary>
        public void ALTERPermisos(SqlConnection conexion)
        {
            string numero = "";

            try
            {
                //ADICIONAL
                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("Seguridad", "tbPermisosXPerfil", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbPermisosXPerfil", "Seguridad"), conexion);
                }

                //ADICIONAL
                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("Visibilidad_Pedidos", "tbPermisosXPerfil", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbPermisosXPerfil", "Visibilidad_Pedidos"), conexion);
                }

                //ADICIONAL
                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("Visibilidad_Prospectos", "tbPermisosXPerfil", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbPermisosXPerfil", "Visibilidad_Prospectos"), conexion);
                }
            }
            catch (Exception x)
            {
                Console.WriteLine("ERROR permiso: " + x.Message);
            }
        }

        /// <summary>
        /// Applies the check-then-update pattern to tbConfiguracionModulos columns in order. The
        /// empty catch means the first failure silently ends the method and later columns are not
        /// processed.
        /// </summary>
        public void AlterConfiguraciones(SqlConnection conexion)
        {
            string numero = "";

            try
            {
                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("Actualizar", "tbConfiguracionModulos", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbConfiguracionModulos", "Actualizar"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("CalcularTiempoAprobacionPedido", "tbConfiguracionModulos", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbConfiguracionModulos", "CalcularTiempoAprobacionPedido"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("TiempoAprobacionPedido", "tbConfiguracionModulos", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbConfiguracionModulos", "TiempoAprobacionPedido"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("PanelSupervisor", "tbConfiguracionModulos", "Int"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESB("tbConfiguracionModulos", "PanelSupervisor"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("BloquearAbreCajon", "tbConfiguracionModulos", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbConfiguracionModulos", "BloquearAbreCajon"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("TiempoActualizacion", "tbConfiguracionModulos", "Int"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESB("tbConfiguracionModulos", "TiempoActualizacion"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("PedidosPendientesAutorizar", "tbConfiguracionModulos", "Int"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESB("tbConfiguracionModulos", "PedidosPendientesAutorizar"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("PedidosPendientesEntrega", "tbConfiguracionModulos", "VarChar"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESC("tbConfiguracionModulos", "PedidosPendientesEntrega"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("Actualizar", "tbConfiguracionModulos", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbConfiguracionModulos", "Actualizar"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("CantidadSurtir", "tbConfiguracionModulos", "Int"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESB("tbConfiguracionModulos", "CantidadSurtir"), conexion);
                }


                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("BloquearBusqueda", "tbConfiguracionModulos", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbConfiguracionModulos", "BloquearBusqueda"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("TiempoActualizacion", "tbConfiguracionModulos", "Int"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESB("tbConfiguracionModulos", "TiempoActualizacion"), conexion);
                }


                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("PedidosPendientesAutorizar", "tbConfiguracionModulos", "Int"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESB("tbConfiguracionModulos", "PedidosPendientesAutorizar"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("PedidosPendientesEntrega", "tbConfiguracionModulos", "Int"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESB("tbConfiguracionModulos", "PedidosPendientesEntrega"), conexion);
                }


                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("Actualizar", "tbConfiguracionModulos", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbConfiguracionModulos", "Actualizar"), conexion);
                }


                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("CantidadSurtir", "tbConfiguracionModulos", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbConfiguracionModulos", "CantidadSurtir"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("BloquearBusqueda", "tbConfiguracionModulos", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbConfiguracionModulos", "BloquearBusqueda"), conexion);
                }


                //Multipagos
                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("Multipagos", "tbConfiguracionModulos", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbConfiguracionModulos", "Multipagos"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("ImprimirSolicitudCredito", "tbConfiguracionModulos", "Bit"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESA("tbConfiguracionModulos", "ImprimirSolicitudCredito"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("TituloSolicitudCredito", "tbConfiguracionModulos", "VarChar"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESC("tbConfiguracionModulos", "TituloSolicitudCredito"), conexion);
                }

                numero = getSelectQueryBaseDatos(ClsCampos.ALTER_CONFIGURACIONES("TextoSolicitudCredito", "tbConfiguracionModulos", "VarChar"), conexion);
                if (numero.Equals(""))
                {
                    getSelectQueryBaseDatos(ClsCampos.UPDATE_CONFIGURACIONESC("tbConfiguracionModulos", "TextoSolicitudCredito"), conexion);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Behaves the same as getSelectQueryBaseDatos: it runs the given SQL and returns the first
        /// value as text, or "" when there is no row or the value is NULL.
        /// </summary>
        public string getSelectQueryStringA(string query, SqlConnection recibeConexion)
        {
            string queryy = query;

            SqlCommand comando = new SqlCommand(queryy, recibeConexion);
            SqlDataReader lector = comando.ExecuteReader();
            string aaa = "";

            try
            {
                if (lector.Read())
                {
                    if (lector[0] != DBNull.Value)
                        aaa += lector[0].ToString();
                }
            }

            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            lector.Close();

            return aaa;
        }

        /// <summary>
        /// Runs in two passes over tbSeguimientoPromesasPago. The first pass handles promises dated
        /// before the server's GETDATE: it restores each company's status from
        /// cIdEstatusCobranzaOld and deactivates the matching client rows. If the first pass found
        /// anything, the second pass reactivates each company's rows on its latest promise date.
        /// </summary>
        public void ActualizaEstatusPromesas(SqlConnection recibeConexion)
        {
            //seleccionar Idempresa, Idcliente y CodigoCliente de las promesas con fecha anterior a la del servidor
            DataTable dtSelect = getSelectQueryBusquedaGrid("tbSeguimientoPromesasPago", "cIdEmpresa, cIdCliente, cCodigoCliente", "WHERE cFechaPromesa < GETDATE()", recibeConexion, "");
            // The second pass is inside this block, so it runs only when at least one promise is
            // past due.
            if (dtSelect != null && dtSelect.Rows.Count > 0)
            {
                foreach (DataRow dtRow in dtSelect.Rows)
                {
                    //Seleccionar Idestatuscobranza correspondiente 
                    string strTemp = getSelectQueryString("tbSeguimientoPromesasPago", "cIdEstatusCobranzaOld", "WHERE cIdEmpresa = " + dtRow[0] + "", recibeConexion);
                    // strTemp comes from the first row getSelectQueryString finds for the company.
                    // That value is then written to every row of the company, not only the
                    // past-due ones.
                    setUpdateQuery("tbSeguimientoPromesasPago", "cIdEstatusCobranza = " + strTemp, "WHERE cIdEmpresa = " + dtRow[0] + "", recibeConexion); //hacer update con el idestatus seleccionado en base a su empresa correspondiente
                    // Only rows that match company, client and client code together are
                    // deactivated; other clients of the same company keep their cActivo value.
                    setUpdateQuery("tbSeguimientoPromesasPago", "cActivo = 0", "WHERE cIdEmpresa = " + dtRow[0] + " and cIdCliente = " + dtRow[1] + " and cCodigoCliente = " + dtRow[2] + "", recibeConexion); //hacer update de cActivo, empresas donde coincidan los id y codigo
                }

                // This reloads every row with no filter, so a company with n rows is processed n
                // times below, each pass giving the same result.
                dtSelect = getSelectQueryBusquedaGrid("tbSeguimientoPromesasPago", "cIdEmpresa, cIdCliente, cCodigoCliente, cFechaPromesa", "", recibeConexion, "");
                
                if (dtSelect != null && dtSelect.Rows.Count > 0)
                {
                    foreach (DataRow dtTemp in dtSelect.Rows)
                    {
                        //Obtener la ultima fecha de promesa
                        string fech = getSelectQueryString("tbSeguimientoPromesasPago", "max(cFechaPromesa)", "WHERE cIdEmpresa = " + dtTemp[0] + "", recibeConexion);
                        // The maximum date comes back as culture-formatted text and is parsed with
                        // the same culture. It is then rewritten as "yyyy-MM-dd" so the SQL
                        // literal does not depend on culture.
                        DateTime maxFecha = Convert.ToDateTime(fech);
                        // Rows of the company whose cFechaPromesa equals that date string are set
                        // active again after the deactivation in the first pass.
                        setUpdateQuery("tbSeguimientoPromesasPago", "cActivo = 1", "WHERE cIdEmpresa = " + dtTemp[0] + " and cFechaPromesa = '" + maxFecha.ToString("yyyy-MM-dd") + "'", recibeConexion);
                    }
                }
            }
        }
    }
}
