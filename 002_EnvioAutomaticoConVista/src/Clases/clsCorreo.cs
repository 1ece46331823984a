using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;

namespace EnvioAutomaticoConVista.Clases
{
    /// <summary>
    /// Sends the temp-folder report by Outlook, or the statement workbook by SMTP; neither send
    /// method throws, and failures are written to the error log.
    /// </summary>
    class clsCorreo
    {
        // usual variables and class instances
        private static string pathError;
        private List<sku_2._mdl> bitacora;
        private List<sku_2._mdl> bitacoraEx;
        sku_2._mn logg;

        public clsCorreo()
        {
            bitacora = new List<sku_2._mdl>();
            bitacoraEx = new List<sku_2._mdl>();
            logg = new sku_2._mn();
        }

        /// <summary>
        /// Error log folder is the Windows temp folder, fixed once per process.
        /// </summary>
        static clsCorreo()
        {
            pathError = Environment.GetEnvironmentVariable(@"WinDir") + @"\Temp\";
        }

        // mails helper and validation 
        /// <summary>
        /// Dispara un correo de outlook mediante la comunicación vía objeto
        /// </summary>
        /// <param name="asunto">Asunto del mail</param>
        /// <param name="to">Lista de mails por ; o string.empty</param>
        /// <param name="cuerpo">Cuerpo del mail, texto plano o html</param>
        public static void MandaCorreoOutlook(string asunto, string to, string cuerpo, int iPrioridad)
        {
            string pathAdjunto = Environment.GetEnvironmentVariable(@"WinDir") + @"\Temp\reporte.pdf";
            string pathErrorMail = "";
            try
            {
                // variables and instances ......
                Microsoft.Office.Interop.Outlook.Application appli;
                // Reuse a running Outlook instance when one exists instead of starting a second
                // one.
                if (System.Diagnostics.Process.GetProcessesByName(@"OUTLOOK").Length > 0)
                    appli = new Microsoft.Office.Interop.Outlook.Application();
                else appli = new Microsoft.Office.Interop.Outlook.Application();
                Microsoft.Office.Interop.Outlook.NameSpace nameSpace = appli.GetNamespace(@"MAPI");
                Microsoft.Office.Interop.Outlook.MAPIFolder bandejaEntrada = nameSpace.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox);

                Microsoft.Office.Interop.Outlook.MailItem correo = (Microsoft.Office.Interop.Outlook.MailItem)appli.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                // Outlook separates recipients with semicolons, so commas are turned into
                // semicolons; an empty string leaves no recipient and Send then fails into the
                // catches, which log it.
                to = to.Replace(',', ';');
                correo.To = to;
                try
                {
                    // Only 0, 1 and 2 map to Low, Normal and High; any other value leaves the
                    // item's default importance.
                    if (iPrioridad == 0)
                        correo.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceLow;
                    if (iPrioridad == 1)
                        correo.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceNormal;
                    if (iPrioridad == 2)
                        correo.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceHigh;

                    // Every '#' in the body becomes '&', so a caller can pass HTML entities
                    // written with '#'; a literal '#' cannot reach the message.
                    cuerpo = cuerpo.Replace("#", "&");
                    correo.HTMLBody = cuerpo;
                    // a file attachment
                    String sDisplayName = "reporte";
                    int iPosition = 0;
                    try
                    {
                        // The attachment is placed after the last body character; if reading Body
                        // throws, position 1 is used instead.
                        iPosition = (int)correo.Body.Length + 1;
                    }
                    catch (Exception eParosición)
                    {
                        iPosition = 1;
                    }
                    int iAttachType = (int)Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue;
                    Microsoft.Office.Interop.Outlook.Attachment oAttach = correo.Attachments.Add(pathAdjunto, iAttachType, iPosition, sDisplayName);
                    correo.Subject = asunto;
                    correo.Send();
                    pathErrorMail = @"Correo enviado";
                    correo = null;
                    appli = null;
                }
                catch (System.Exception EvisorOutlook)
                {
                    // A failed send goes on to the outer catch, which writes it to the error log.
                    pathErrorMail = EvisorOutlook.Message;
                    throw;
                }
            }
            catch (System.Exception exErr)
            {
                // Get stack trace for the exception with source file information
                var st = new System.Diagnostics.StackTrace(exErr, true);
                // Get the top stack frame
                var frame = st.GetFrame(st.FrameCount - 1);
                // Get the line number from the stack frame
                var line = frame.GetFileLineNumber();
                clsCorreo clsError = new clsCorreo();
                clsError.bit(Convert.ToInt32(line), exErr.Message);
            }
        }
        /// <summary>
        /// Dispara un correo a través de asociaciones con servidor SMTP, usuario y password
        /// </summary>
        /// <param name="asunto">Asunto del mail</param>
        /// <param name="to">Lista de mails por ; o string.empty </param>
        /// <param name="cuerpo">Cuerpo del mail, texto plano o html</param>
        /// <param name="correo">Usuario conectado vía SMTP</param>
        /// <param name="password">Password usuario SMTP</param>
        /// <param name="servidor">Servidor SMTP</param>
        /// <param name="puerto">Puerto número</param>
        /// <param name="ssl">Ativa encriptación ssl True/False</param>
        public static void MandaCorreoSMTP(string asunto, string to, string cuerpo, string correo, string password, string servidor, int puerto, Boolean ssl)
        {
            // The workbook that clsExcel.CreaExcel has just saved for this client.
            string pathAdjunto = Environment.GetEnvironmentVariable("USERPROFILE") + @"\Desktop\AUTOMATIZADO_CON_VISTA\Cobranza_con_Vista_1.xlsx";
            MailMessage oEmail = null;
            try
            {
                oEmail = new MailMessage();
                oEmail.From = new MailAddress(correo);
                // Add accepts a comma-separated list, so the ';' separators become commas; an empty
                // or malformed string throws and is logged.
                oEmail.To.Add(to.Replace(';', ','));
                oEmail.Subject = asunto;
                oEmail.Body = cuerpo;
                oEmail.IsBodyHtml = true;
                // attachments
                System.Net.Mail.Attachment oAttach = new System.Net.Mail.Attachment(pathAdjunto);
                oEmail.Attachments.Add(oAttach);
                SmtpClient oSMTP = new SmtpClient(servidor, puerto);
                oSMTP.UseDefaultCredentials = false;
                oSMTP.Credentials = new System.Net.NetworkCredential(correo, password);
                oSMTP.EnableSsl = ssl;
                oSMTP.Send(oEmail);
            }
            catch (System.Exception exErr)
            {
                // Get stack trace for the exception with source file information
                var st = new System.Diagnostics.StackTrace(exErr, true);
                // Get the top stack frame
                var frame = st.GetFrame(st.FrameCount - 1);
                // Get the line number from the stack frame
                var line = frame.GetFileLineNumber();
                clsCorreo clsError = new clsCorreo();
                clsError.bit(Convert.ToInt32(line), exErr.Message);
            }
            finally
            {
                // Disposing the attachments releases the file handle on the workbook (Mono's
                // MailMessage.Dispose leaves them open).
                if (oEmail != null)
                {
                    oEmail.Attachments.Dispose();
                    oEmail.Dispose();
                }
            }
        }
        // Helper internal error log
        public void bit(int linenumber, string mensaje)
        {
            // The list is never cleared, so each call on the same instance passes all earlier
            // entries to _lg again; the send methods use a new instance per error.
            bitacora.Add(new sku_2._mdl
            {
                _tl = Generales.BaseDeDatos,
                _sc = 0,
                _te = 2,
                _dt = DateTime.Now,
                _ml = string.Format("{0}. Método debe ir rediccionado. MailHelper. EXCEPT: {1}.", linenumber, mensaje)
            });
            logg._lg(bitacora, pathError, "error");
        }
        public bool ComprobarFormatoEmail(string sEmailAComprobar)
        {
            if (string.IsNullOrEmpty(sEmailAComprobar))
                return false;
            else
            {
                try
                {
                    // Constructing MailAddress throws on a malformed address; only parsing is
                    // checked, not delivery.
                    new System.Net.Mail.MailAddress(sEmailAComprobar.Trim());
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
        }
    }
}
