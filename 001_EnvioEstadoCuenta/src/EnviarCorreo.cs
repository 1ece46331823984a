/*
 * Emails a spreadsheet file from the program's archivos folder to a recipient and records each
 * send attempt in t_serverlog. The mail goes either through an SMTP server whose settings are read
 * from t_empresa or through an Outlook session. Both send methods keep the outcome text ("Enviado"
 * or the exception message) and pass it to GuardaServerLog. DatosCliente fills shared static
 * fields of FuncionesGlobales with a customer's name and addresses. ComprobarFormatoEmail checks
 * whether a string parses as a mail address.
 */
using System;

using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Runtime.InteropServices;

using Cuenta;
using System.Data;
using System.Diagnostics;


namespace EnvioEstadoCuenta
{
    public class EnviarCorreo
    {
        /// <summary>
        /// Loads the customer's name and six address columns from TCteProv into static fields of
        /// FuncionesGlobales, one query per column on the same connection. The guard tests
        /// FuncionesGlobales.lIdCteProv, not the cliente argument, so when that global is 0 nothing
        /// is read and the fields keep whatever values they held before.
        /// </summary>
        public static void DatosCliente(int cliente, string empresa)
        {
            clsFuncionesConexionSQL SQL = new clsFuncionesConexionSQL();
            clsFunciones funciones = new clsFunciones();
            // Connection to the commercial database chosen by empresa; it is closed only after all
            // seven reads.
            SqlConnection SQLBDInterna = SQL.doConexionSQLBDComercial(empresa);

            if (FuncionesGlobales.lIdCteProv != 0)
            {
                FuncionesGlobales.sNombreCteProv = funciones.getSelectQueryString("TCteProv", "Nombre", " Where IdCteProv=" + cliente.ToString(), SQLBDInterna);
                FuncionesGlobales.sEmail1 = funciones.getSelectQueryString("TCteProv", "Email1", " Where IdCteProv=" + cliente.ToString(), SQLBDInterna);
                FuncionesGlobales.sEmail2 = funciones.getSelectQueryString("TCteProv", "Email2", " Where IdCteProv=" + cliente.ToString(), SQLBDInterna);
                FuncionesGlobales.sEmail3 = funciones.getSelectQueryString("TCteProv", "Email3", " Where IdCteProv=" + cliente.ToString(), SQLBDInterna);
                FuncionesGlobales.EmailExtra1 = funciones.getSelectQueryString("TCteProv", "EmailExtra1", " Where IdCteProv=" + cliente.ToString(), SQLBDInterna);
                FuncionesGlobales.EmailExtra2 = funciones.getSelectQueryString("TCteProv", "EmailExtra2", " Where IdCteProv=" + cliente.ToString(), SQLBDInterna);
                FuncionesGlobales.EmailExtra3 = funciones.getSelectQueryString("TCteProv", "EmailExtra3", " Where IdCteProv=" + cliente.ToString(), SQLBDInterna);                

            }


            SQL.doCerrarConexionSQL(SQLBDInterna);

        }


        /// <summary>
        /// Sends the file as an HTML mail over SMTP, then logs the result whether or not the send
        /// succeeded. With "txtWindows", only host, port and SSL come from t_empresa and the
        /// caller's correo and password are kept. With "txtWindowsAplicacion", all five values come
        /// from the table. Any other credential type leaves host "" and port 0, so the send fails
        /// inside the try and that message is logged.
        /// </summary>
        public static void MandaCorreoSMTP(string Asunto, string to, string cuerpo, int iPrioridad, string correo,
            string password, int idEmpresa, int idUsuario, int idCliente, string codigoCliente, string cliente, string nombreArchivo = "EstadoDeCuenta.xlsx")
        {
            clsFuncionesConexionSQL SQL = new clsFuncionesConexionSQL();
            clsFunciones funciones = new clsFunciones();
            // The INI accessor is used here only to decrypt the stored SMTP password.
            string ruta = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\DBFWin.ini";
            Cuenta.clsAccesoINI ini = new clsAccesoINI(ruta);
            // With the default name this is "<startup folder>\archivos\EstadoDeCuenta.xlsx". If
            // the file is missing, the Attachment constructor throws, and the catch below records
            // that message.
            string combinacionRutaArchivo = Application.StartupPath + @"\archivos\" + nombreArchivo;

            string miTipoCredencial = "";
            int smtpPort = 0;
            Boolean smtpEnable_SSL = false;
            string host = "";
            string errorSMTP = "";
            Boolean entroExcepcion = false;

            SqlConnection SQLBDInterna = SQL.doConexionSQL();
            // The stored credential type decides which branch below loads the server settings.
            miTipoCredencial = funciones.getSelectQueryString("t_empresa", "miTipoCredencial", " Where idUsuario=" + idUsuario.ToString(), SQLBDInterna);
            SQL.doCerrarConexionSQL(SQLBDInterna);

            if (miTipoCredencial == "txtWindows")
            {
                SQLBDInterna = SQL.doConexionSQL();
                host = funciones.getSelectQueryString("t_empresa", "smtpHost", " Where idUsuario=" + idUsuario.ToString(), SQLBDInterna);
                // A missing or non-numeric port is not caught here, unlike the SSL flag below. It
                // leaves the method before any send or log entry.
                smtpPort = System.Convert.ToInt32(funciones.getSelectQueryString("t_empresa", "smtpPort", " Where idUsuario=" + idUsuario.ToString(), SQLBDInterna).Trim());

                try
                {
                    // Any value that does not parse as a Boolean, such as an empty string, turns
                    // SSL off.
                    smtpEnable_SSL = System.Convert.ToBoolean(funciones.getSelectQueryString("t_empresa", "smtpEnable_SSL", " Where idUsuario=" + idUsuario.ToString(), SQLBDInterna));
                }
                catch
                {
                    smtpEnable_SSL = false;
                }
                SQL.doCerrarConexionSQL(SQLBDInterna);

            }
            else if (miTipoCredencial == "txtWindowsAplicacion")
            {
                // The caller's password is discarded, so this branch sends only with the password
                // read from the table.
                password = "";

                String consultaTabla = "t_empresa";
                String consultaColumnas = "smtpPassw, smtpReplyTo, smtpPort, smtpEnable_SSL, smtpHost";
                // Selects the t_empresa row of the user named in idUsuarioAutorizo of the
                // t_usuario row whose idNombreUsuario equals idEmpresa.
                String Condicion = "WHERE idUsuario = (SELECT idUsuarioAutorizo FROM t_usuario WHERE idNombreUsuario =" + idEmpresa.ToString() + ")";

                SQLBDInterna = SQL.doConexionSQL();
                DataTable myDataTable = funciones.getSelectQueryBusquedaGrid(consultaTabla, consultaColumnas, Condicion, SQLBDInterna, "");
                if (myDataTable != null)
                {

                    // If several rows match, the last one wins. If none match, password stays ""
                    // and correo keeps the caller's value.
                    foreach (DataRow rows in myDataTable.Rows)
                    {
                        // Column indexes follow consultaColumnas. Column 1 (smtpReplyTo) becomes
                        // the sender and login name.
                        password = rows[0].ToString();
                        correo = rows[1].ToString();
                        smtpPort = Convert.ToInt32(rows[2]);
                        smtpEnable_SSL = Convert.ToBoolean(rows[3]);
                        host = rows[4].ToString();
                    }
                }
                SQL.doCerrarConexionSQL(SQLBDInterna);
                // Runs after the connection is closed and even when no row was found, in which
                // case "" is decrypted.
                password = ini.Desencriptar(password, Cuenta.clsAccesoINI.Llave);
            }



            // Disposing the message also releases the attachment's file handle before logging
            // starts.
            using (MailMessage mail = new MailMessage())
            {


                try
                {
                    mail.From = new MailAddress(correo);
                    // MailAddressCollection.Add accepts a comma-separated list, so several
                    // recipients can be passed in one string.
                    mail.To.Add(to);

                    mail.Subject = Asunto;
                    mail.Body = cuerpo;
                    mail.IsBodyHtml = true;
                    Attachment miAdjunto = new Attachment(combinacionRutaArchivo);
                    mail.Attachments.Add(miAdjunto);

                    SmtpClient mifuncion = new SmtpClient(host, smtpPort);
                    mifuncion.UseDefaultCredentials = false;
                    mifuncion.Credentials = new NetworkCredential(correo, password);
                    mifuncion.EnableSsl = smtpEnable_SSL;
                    // Send blocks until the server answers. The text left in errorSMTP is what is
                    // stored in the ErrorSMTP column.
                    mifuncion.Send(mail);
                    errorSMTP = "Enviado";
                }
                catch (Exception ex)
                {
                    errorSMTP = ex.Message;
                    entroExcepcion = true;
                    // The user sees the error, and execution still continues to the log step.
                    MessageBox.Show("E1: " + ex.Message, "Avisos", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                //***************GUARDA EN EL LOG*************************
            }

            // Errors while logging are swallowed. The finally closes the connection only if it is
            // still open.
            try
            {

                SQLBDInterna = SQL.doConexionSQL();
                GuardaServerLog(SQLBDInterna, idEmpresa, idCliente, codigoCliente, cliente, errorSMTP, idUsuario);


            }
            catch (Exception ex)
            {
            }
            finally
            {

                if (SQLBDInterna != null)
                    if (SQLBDInterna.State == ConnectionState.Open)
                    {
                        SQLBDInterna.Close();
                        SQLBDInterna.Dispose();
                    }
            }

        }//end MandaCorreoSMTP

        /// <summary>
        /// Outlook variant: the sender is the current Outlook profile and no SMTP settings are
        /// read. Failures are logged but not shown to the user.
        /// </summary>
        public static void MandaCorreoOutlook(string Asunto, string to, string cuerpo, int iPrioridad,
            int idEmpresa, int idCliente, string codigoCliente, string cliente, int idUsuario, string nombreArchivo = "EstadoDeCuenta.xlsx")
        {
            string combinacionRutaArchivo = Application.StartupPath + @"\archivos\" + nombreArchivo;             

            Boolean entroExcepcion = false;
            string errorSMTP = ""; ;

            Process[] existingProcesses = Process.GetProcessesByName("OUTLOOK");
            int amount = existingProcesses.Length;

            Outlook.Application oApp;
            if (amount != 0)
                oApp = new Outlook.Application();
            else
                oApp = new Outlook.Application();

            Outlook.NameSpace oNS = oApp.GetNamespace("mapi");
            Outlook.MAPIFolder oInbox = oNS.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);

            Outlook.MailItem oMsg = (Outlook.MailItem)oApp.CreateItem(Outlook.OlItemType.olMailItem);

            to = to.Replace(',', ';');            
            oMsg.To = to;

            try
            {

                // iPrioridad 0, 1 and 2 map to low, normal and high importance. Any other value
                // leaves Outlook's default.
                if (iPrioridad == 0)
                    oMsg.Importance = Outlook.OlImportance.olImportanceLow;

                if (iPrioridad == 1)
                    oMsg.Importance = Outlook.OlImportance.olImportanceNormal;

                if (iPrioridad == 2)
                    oMsg.Importance = Outlook.OlImportance.olImportanceHigh;


                // Plain newlines would collapse in an HTML body, so each one becomes a <br/> tag.
                cuerpo = cuerpo.Replace("\n", "<br/>");

                oMsg.HTMLBody = cuerpo;
                string sDisplayName = "MyAttachment";
                int iPosition = 0;
                try
                {
                    // Puts the attachment one past the body text length. If reading Body throws,
                    // position 1 is used.
                    iPosition = (int)oMsg.Body.Length + 1;
                }
                catch (System.Exception)
                {
                    iPosition = 1;
                }
                int iAttachType = (int)Outlook.OlAttachmentType.olByValue;
                //now attached the file
                Outlook.Attachment oAttach = oMsg.Attachments.Add(combinacionRutaArchivo, iAttachType, iPosition, sDisplayName);
                oMsg.Subject = Asunto;
                oMsg.Send();

                errorSMTP = "Enviado";

                bool rc = DBFWin.SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);


                oMsg = null;
                oApp = null;

            }
            catch (System.Exception ex)
            {
                errorSMTP = ex.Message;
                entroExcepcion = true;
            }

            //***************GUARDA EN EL LOG*************************


            SqlConnection SQLBDInterna = new SqlConnection();
            
            // The log row is written after every send attempt. Exceptions while logging are
            // ignored.
            try
            {
                clsFunciones funciones = new clsFunciones();
                clsFuncionesConexionSQL SQL = new clsFuncionesConexionSQL();
                SQLBDInterna = SQL.doConexionSQL();
                GuardaServerLog(SQLBDInterna, idEmpresa, idCliente, codigoCliente, cliente, errorSMTP, idUsuario);

            }
            catch(Exception ex)
            {
                
            }
            finally
            {
                if (SQLBDInterna != null)
                    if (SQLBDInterna.State == ConnectionState.Open)
                    {
                        SQLBDInterna.Close();
                        SQLBDInterna.Dispose();
                    }
            }

        }//end MandaCorreoOutlook

        /// <summary>
        /// Inserts one t_serverlog row using parameters, turning null strings into "". It opens the
        /// connection if needed and leaves closing it to the caller's finally block.
        /// </summary>
        private static void GuardaServerLog(SqlConnection conexion, int idEmpresa, int idCliente, string codigoCliente,
            string cliente, string errorSMTP, int idUsuario)
        {
            if (conexion.State != ConnectionState.Open)
                conexion.Open();

            using (SqlCommand comando = new SqlCommand(
                "INSERT INTO t_serverlog (IdEmpresa, IdCliente, IdCodigoCliente, ClienteNombre, ErrorSMTP, idUsuario) " +
                "VALUES (@IdEmpresa, @IdCliente, @IdCodigoCliente, @ClienteNombre, @ErrorSMTP, @idUsuario)", conexion))
            {
                comando.Parameters.AddWithValue("@IdEmpresa", idEmpresa);
                comando.Parameters.AddWithValue("@IdCliente", idCliente);
                comando.Parameters.AddWithValue("@IdCodigoCliente", codigoCliente ?? "");
                comando.Parameters.AddWithValue("@ClienteNombre", cliente ?? "");
                comando.Parameters.AddWithValue("@ErrorSMTP", errorSMTP ?? "");
                comando.Parameters.AddWithValue("@idUsuario", idUsuario);
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns true only when MailAddress accepts the trimmed text. Null, empty or unparseable
        /// input returns false. Unlike the other members, this is an instance method.
        /// </summary>
        public bool ComprobarFormatoEmail(string sEmailAComprobar)
        {
            if (String.IsNullOrEmpty(sEmailAComprobar))            return false;

            try
            {
                // como existe el constructor public Address(string address) y este aventa una excepción si el formato es inválido
                //-->    entonces ya podemos probar
                MailAddress address = new MailAddress(sEmailAComprobar.Trim());
                return true;
            }
            catch (Exception e) { return false; }
        }        
    }
}
