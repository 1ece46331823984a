/*
 * Sends e-mail with file attachments and maintains promise (Promesa) fields in a company database,
 * as part of ClsDatos. The two senders build a message either through the Outlook object model or
 * through an SMTP server, attach only the files that exist, record the attached file names with
 * InsertarBitacora and return a status text. On an exception they add an entry to the bitacora
 * list, pass it to logg._lg, set the shared Error flag and return the exception message instead.
 * The other methods open a connection per call with ConSql.doConexionSQLBDComercial(empresa),
 * build SQL fragments in StringBuilders and lists, and hand them to the funciones helpers.
 * ActualizarPromesas reports its passes through a ProgressBar and a Label, while
 * DocumentosPromesas and BuscarEtiquetas return their result wrapped in a one-item _mdtl list
 * aliased "Datos".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using Microsoft.Office.Interop.Outlook;
using Cuenta;
using sku_2;
using sku_6;
using _mdl = sku_2._mdl;

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsDatos
    {
        /// <summary>
        /// Manda por correo un estado de cuenta a uno o varios clientes por medio del cliente de correos de OUTLOOK de Microsoft.
        /// </summary>
        /// <returns>Estatus del envío</returns>
        public string MandaCorreoOutlook(string asunto, string cuerpo, string destinatarios, int prioridad, int idEmpresa, int idCliente, string codigoCliente, string razonCliente, int idUsuario, List<string> rutaArchivos, bool abrirOutlook)
        {
            // Stays false when the message is only displayed, so the returned text then says it
            // was opened in Outlook rather than sent.
            bool enviado = false;
            // Cleared first so that after the call the caller sees only this call's outcome; the
            // catch block is the only place that sets it back to true.
            Error = false;

            try
            {
                #region Objetos

                Microsoft.Office.Interop.Outlook.Application mailApp;
                Process[] OutlookProcess = Process.GetProcessesByName("OUTLOOK");
                List<string> archivosAdjuntos = new List<string>();

                #endregion

                #region Acciones

                int i = OutlookProcess.Length;

                // The Outlook Application object is created anew, so Outlook must
                // be installed and registered on the machine; the running-process list above is
                // read but not used to decide anything.
                mailApp = new Microsoft.Office.Interop.Outlook.Application();

                // Access the Microsoft Outlook namespace object model.
                NameSpace outlookNamespace = mailApp.GetNamespace("MAPI");

                MAPIFolder inboxFolder = outlookNamespace.GetDefaultFolder(OlDefaultFolders.olFolderInbox);

                MailItem mailItem = (MailItem)mailApp.CreateItem(OlItemType.olMailItem);
                // destinatarios is passed whole, since Outlook's To property takes a ';'-separated
                // list itself, whereas the SMTP method splits it.
                mailItem.To = destinatarios;
                mailItem.Subject = asunto;
                // The body goes into HTMLBody, where plain line breaks would not show, so each
                // CRLF becomes a <br/>: "Saldo\r\nTotal" becomes "Saldo<br/>Total". A lone \n is
                // left as it is.
                cuerpo = cuerpo.Replace("\r\n", "<br/>");
                mailItem.HTMLBody = cuerpo;

                //Archivos adjuntos
                if (rutaArchivos.Count > 0)
                {
                    foreach (string ruta in rutaArchivos)
                    {
                        // Paths that don't exist are skipped without error, and only names of
                        // attached files reach archivosAdjuntos, so with a.pdf present and b.pdf
                        // absent the log text reads "Correo Electronico: a.pdf. ".
                        if (File.Exists(ruta))
                        {
                            // Type.Missing fills the optional COM arguments, leaving attachment
                            // type, position and display name to Outlook's defaults.
                            mailItem.Attachments.Add(ruta, Type.Missing, Type.Missing, Type.Missing);

                            string nombre = Path.GetFileName(ruta);

                            archivosAdjuntos.Add(nombre);
                        }
                    }
                }

                // 0 maps to low and 1 to normal importance; 2 and every other value, such as -1 or
                // 5, map to high.
                switch (prioridad)
                {
                    case 0:
                        {
                            mailItem.Importance = OlImportance.olImportanceLow;
                            break;
                        }
                    case 1:
                        {
                            mailItem.Importance = OlImportance.olImportanceNormal;
                            break;
                        }
                    case 2:
                        {
                            mailItem.Importance = OlImportance.olImportanceHigh;
                            break;
                        }
                    default:
                        {
                            mailItem.Importance = OlImportance.olImportanceHigh;
                            break;
                        }
                }


                if (abrirOutlook)
                {
                    // Display(true) opens the message modally, so the call waits until the user
                    // closes that window; this code never sends it, and enviado stays false
                    // whatever the user does there.
                    mailItem.Display(true);
                }
                else
                {
                    // Send hands the item to Outlook; enviado only means that Send returned
                    // without throwing.
                    mailItem.Send();
                    enviado = true;
                }

                //Liberamos la memoria de trabajo del proceso
                bool ok = DBFWin.SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);

                mailItem = null;
                mailApp = null;


                //Guardamos la información en la bitácora
                string log = "Correo Electronico: " + string.Join(";", archivosAdjuntos) + ". ";
                // Runs after both branches, so a message that was only displayed is logged the
                // same way as a sent one, with the same code 1 that the SMTP method uses.
                InsertarBitacora(idEmpresa, idCliente, codigoCliente, razonCliente, 1, log, idUsuario);

                string status = enviado ? "Correo Enviado" : "Correo NO Enviado, correo abierto en Outlook";

                return status;

                #endregion
            }
            catch(System.Exception ex)
            {
                // The last frame of the exception's trace belongs to this method, so the number
                // from GetFileLineNumber points at the statement here that led to the failure; it
                // is 0 when no debug symbols are available.
                StackTrace st = new StackTrace(ex, true);
                StackFrame frame = st.GetFrame(st.FrameCount - 1);
                int line = frame.GetFileLineNumber();
                // The position and the exception text both go into _ml; the entry is appended to
                // the shared bitacora list before logg._lg is given the whole list.
                bitacora.Add(new _mdl() { _tl = "MandaCorreoOutlook", _sc = 1, _te = 2, _dt = DateTime.Now, _ml = string.Format("Error: {0}, Descripción del error: {1}", line, ex.Message) });
                logg._lg(bitacora, pathEvent, "_lsLgmsg");
                // Success and failure both return a plain string, so callers must read Error to
                // tell an exception message from a status text.
                Error = true;
                return ex.Message;
            }
        }

        /// <summary>
        /// Manda por correo un estado de cuenta a uno o varios clientes por medio de servidor SMTP.
        /// </summary>
        /// <returns>Estatus del envío.</returns>
        public string MandarCorreoSMTP(string asunto, string cuerpo, string destinatarios, int idEmpresa, int idCliente, string codigoCliente, string razonCliente, int idUsuario, List<string> rutaArchivos, string correo, string servidor, int puerto, string password, bool ssl)
        {
            try
            {
                #region Variables

                // Base text; one of two suffixes is appended below, giving for example "Correo
                // Enviado, sin archivos adjuntos.".
                string status = "Correo Enviado";
                // Reset so that only an exception in this call leaves Error true.
                Error = false;

                //Obtenemos la ruta actual del software
                string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                // Each ';'-separated piece becomes one recipient; an empty piece, as from a
                // trailing ';', is rejected by To.Add and sends control to the catch block with
                // nothing sent.
                string[] Destinatarios = destinatarios.Split(new char[] { ';' });

                //Conectamos con el archivo INI
                clsAccesoINI INI = new clsAccesoINI(path + @"\ENVIO_ESTADO_CUENTA.ini");

                //Creamos un objeto que nos almacene los archivos adjuntos
                List<string> archivosAdjuntos = new List<string>();

                //Desencriptamos el password del correo que envía
                password = INI.Desencriptar(password, key);

                #endregion

                #region Acciones

                MailMessage correoSMTP = null;

                correoSMTP = new MailMessage();
                // The same correo address serves as sender and as the SMTP user name given to
                // NetworkCredential.
                correoSMTP.From = new MailAddress(correo);
                foreach (string destino in Destinatarios)
                {
                    correoSMTP.To.Add(destino);
                }
                correoSMTP.Subject = asunto;
                correoSMTP.Body = cuerpo;
                // Unlike the Outlook method, CRLF in cuerpo is not turned into <br/> before the
                // body is sent as HTML.
                correoSMTP.IsBodyHtml = true;

                //Archivos adjuntos
                if (rutaArchivos.Count > 0)
                {
                    foreach (string ruta in rutaArchivos)
                    {
                        // As in the Outlook method, missing files are skipped and only existing
                        // ones are attached and named in the log.
                        if (File.Exists(ruta))
                        {
                            System.Net.Mail.Attachment adjunto = new System.Net.Mail.Attachment(ruta);
                            correoSMTP.Attachments.Add(adjunto);

                            string nombre = Path.GetFileName(ruta);
                            archivosAdjuntos.Add(nombre);
                        }
                    }

                    // The suffix depends on whether any paths were given, not on how many existed:
                    // two missing paths still yield ", con archivos adjuntos.".
                    status += ", con archivos adjuntos.";
                }
                else
                {
                    status += ", sin archivos adjuntos.";
                }

                //Configuración del servidor SMTP
                SmtpClient smtp = new SmtpClient(servidor, puerto);
                // Setting UseDefaultCredentials to false clears Credentials, so it has to come
                // before the NetworkCredential assignment or the account would be lost.
                smtp.UseDefaultCredentials = false;
                // password here is the value decrypted with key from the parameter, not the text
                // the caller passed in.
                smtp.Credentials = new NetworkCredential(correo, password);
                smtp.EnableSsl = ssl;

                //Enviamos el correo electrónico
                smtp.Send(correoSMTP);

                #endregion

                #region Inserciones

                //Guardamos la información en la bitácora
                string log = "Correo Electronico: " + string.Join(";", archivosAdjuntos) + ". ";
                // Only reached after Send returns, so a failed send leaves no record through
                // InsertarBitacora, only the error entry.
                InsertarBitacora(idEmpresa, idCliente, codigoCliente, razonCliente, 1, log, idUsuario);

                #endregion

                return status;
            }
            catch (System.Exception ex)
            {
                // Same error path as the Outlook method: position of the failing statement from
                // the outermost frame, an entry in bitacora written through logg._lg, then Error
                // set and the message returned.
                StackTrace st = new StackTrace(ex, true);
                StackFrame frame = st.GetFrame(st.FrameCount - 1);
                int line = frame.GetFileLineNumber();
                bitacora.Add(new _mdl() { _tl = "MandaCorreoOutlook", _sc = 1, _te = 2, _dt = DateTime.Now, _ml = string.Format("Error: {0}, Descripción del error: {1}", line, ex.Message) });
                logg._lg(bitacora, pathEvent, "_lsLgmsg");

                Error = true;
                return ex.Message;
            }
        }

        #region Metodos promesas

        /// <summary>
        /// Clears the Expre51 and Expre52 columns of PARAMETROS in the company database and closes
        /// the connection it opened.
        /// </summary>
        public void ActualizarConfiguraciones(string empresa)
        {
            int id = 0;
            SqlConnection comercial = ConSql.doConexionSQLBDComercial(empresa);

            // A nonzero Id is taken to mean PARAMETROS has a row, and only then is Expre51
            // cleared, with no filter.
            id = funciones.getSelectQueryId("PARAMETROS", "Id", "", comercial);
            if (id != 0)
            {
                funciones.setUpdateQuery("PARAMETROS", "Expre51 = NULL", "", comercial);
            }

            string existeExpre52 = funciones.getSelectQueryString("PARAMETROS", "Expre52", "", comercial);

            // The text "NULL" and an empty string are both treated as no Expre52 value, in which
            // case nothing more is done.
            if (existeExpre52 != "NULL" && existeExpre52 != string.Empty)
            {
                // Expre52 is cleared only on rows where it is not null, and only if such a row's
                // Id comes back nonzero.
                id = funciones.getSelectQueryId("PARAMETROS", "Id", "WHERE Expre52 IS NOT NULL", comercial);
                if (id != 0)
                {
                    funciones.setUpdateQuery("PARAMETROS", "Expre52 = NULL", "WHERE Expre52 IS NOT NULL", comercial);
                }
            }
            // The connection opened at the start is closed after both checks.
            ConSql.doCerrarConexionSQL(comercial);
        }

        /// <summary>
        /// Runs three passes over DOCUMENTO and CLIENTE on one connection, updating promise fields
        /// row by row and showing each pass in pbPromesas and lblTitulo.
        /// </summary>
        public void ActualizarPromesas(string empresa, ProgressBar pbPromesas, Label lblTitulo)
        {
            // When this returns null the method does nothing at all, not even a label change.
            SqlConnection idEmp = ConSql.doConexionSQLBDComercial(empresa);
            // The same builders are reused for every query and cleared before each; AppendLine
            // puts a line break after each piece, so multi-piece fragments reach funciones
            // separated by newlines.
            StringBuilder _lsDatos = new StringBuilder();
            List<string> _lsWhr = new List<string>();
            StringBuilder _lsFrom = new StringBuilder();
            #region Actualizar promesas vencidas
            if (idEmp != null)
            {
                _lsDatos.Clear();
                _lsFrom.Clear();
                _lsWhr.Clear();
                _lsDatos.AppendLine("DOCUMENTO");
                _lsFrom.AppendLine("Id = 2");
                // Unlike DocumentosPromesas and BuscarEtiquetas, which skip their query unless the
                // connection is already open, this method opens a closed connection itself.
                if (idEmp.State == ConnectionState.Closed)
                {
                    idEmp.Open();
                }
                funciones.setUpdateQuery(_lsDatos.ToString(), _lsFrom.ToString(), "", idEmp);

                _lsDatos.Clear();
                _lsFrom.Clear();
                _lsFrom.AppendLine("Promesa = NULL");

                // This text keeps its value through the first loop and is reused as the first
                // argument of both the per-row query and the update there.
                _lsDatos.AppendLine("Id, Codigo FROM DOCUMENTO WHERE DocDiasPromesa > 0 AND Saldo > 0");

                DataTable documentos = funciones.getSelectQueryBusquedaGrid(_lsDatos.ToString(), _lsFrom.ToString(), "", idEmp, "");

                // The bar is set up only when there are rows; every control change goes through
                // Invoke, which runs the delegate on the controls' owning thread and waits, so the
                // method can run off the UI thread.
                if (documentos != null && documentos.Rows.Count > 0)
                {
                    pbPromesas.Invoke(new MethodInvoker(delegate { pbPromesas.Maximum = documentos.Rows.Count; }));
                    pbPromesas.Invoke(new MethodInvoker(delegate { pbPromesas.Step = 1; }));
                    pbPromesas.Invoke(new MethodInvoker(delegate { pbPromesas.Value = 0; }));
                    lblTitulo.Invoke(new MethodInvoker(() => lblTitulo.Text = "Actualizando promesas vencidas"));
                    foreach (DataRow dr in documentos.Rows)
                    {
                        _lsFrom.Clear();
                        _lsWhr.Clear();
                        _lsFrom.AppendLine("Promesa = DATEADD(D, DocDiasPromesa, Envioafecha)");
                        _lsFrom.AppendLine("FROM DOCUMENTO");
                        _lsFrom.AppendLine("WHERE Id = 1");
                        // For a row with Id 15 the two pieces join into "WHERE AND Id = 15 AND
                        // Saldo > 0 AND Id = 15 ".
                        _lsWhr.Add(string.Format("AND Id = {0} ", dr["Id"]));
                        _lsWhr.Add(string.Format("AND Saldo > 0 AND Id = {0} ", dr["Id"]));

                        string _lstr = "WHERE " + string.Join("", _lsWhr);
                        DataTable _dtPromesa = funciones.getSelectQueryBusquedaGrid(_lsDatos.ToString(), _lsFrom.ToString(), _lstr, idEmp, "");
                        // Rows for which this query returns nothing are left alone but still
                        // advance the bar.
                        if (_dtPromesa != null && _dtPromesa.Rows.Count > 0)
                        {
                            if (_dtPromesa.Rows[0]["Promesa"].ToString() == "2017-03-23 22:28:25.020")
                            {
                                Console.WriteLine(_dtPromesa.Rows[0]["Promesa"]);
                            }

                            _lsFrom.Clear();
                            _lsWhr.Clear();
                            _lsFrom.AppendLine("FECHAVENCE = ");
                            _lsWhr.Add(string.Format("AND Id = {0} ", dr["Id"]));
                            // Codigo and Factura from the first result row go through EscaparTexto
                            // because they are placed inside quotes in the filter.
                            _lsWhr.Add(string.Format("AND Codigo= '{0}' ", EscaparTexto(_dtPromesa.Rows[0]["Codigo"])));
                            _lsWhr.Add(string.Format("AND Factura= '{0}' ", EscaparTexto(_dtPromesa.Rows[0]["Factura"])));
                            _lstr = "WHERE " + string.Join("", _lsWhr);

                            funciones.setUpdateQuery(_lsDatos.ToString(), _lsFrom.ToString(), _lstr, idEmp);
                        }
                        // One step per source row, so the bar reaches Maximum when every row of
                        // documentos has been examined.
                        pbPromesas.Invoke(new MethodInvoker(delegate { pbPromesas.PerformStep(); }));
                    }
                }

                #region Promesas CxC

                _lsDatos.Clear();
                _lsFrom.Clear();
                _lsWhr.Clear();
                _lsFrom.AppendLine("Cobrar = 0 ");
                _lsFrom.AppendLine("Promesa = NULL ");
                _lsFrom.AppendLine("DiasCredito ");
                _lsDatos.AppendLine("Id, Codigo FROM CLIENTE ");
                // Lists the clients for the CxC pass; the label changes after the query whether or
                // not it returned rows.
                DataTable dtcliente = funciones.getSelectQueryBusquedaGrid(_lsDatos.ToString(), _lsFrom.ToString(), "", idEmp, "");
                lblTitulo.Invoke(new MethodInvoker(() => lblTitulo.Text = "Actualizando promesas CxC"));

                if (dtcliente != null && dtcliente.Rows.Count > 0)
                {
                    pbPromesas.Invoke(new MethodInvoker(delegate { pbPromesas.Maximum = dtcliente.Rows.Count; }));
                    pbPromesas.Invoke(new MethodInvoker(delegate { pbPromesas.Step = 1; }));
                    foreach (DataRow dr in dtcliente.Rows)
                    {
                        // The date expression is evaluated on the server for the client whose
                        // Codigo equals the row's first column; its text result is then placed
                        // unquoted after "Promesa = " in the DOCUMENTO update.
                        string expresion = funciones.getSelectQueryString("CLIENTE", "RIGHT(cast(YEAR(CURRENT_TIMESTAMP) + 1 as nvarchar),2) + CAST(DATEPART(DY, YEAR(CURRENT_TIMESTAMP) - 1 + DATEDIFF(D, '', CURRENTDATE) - CAST(YEAR(CURRENT_TIMESTAMP) + 1 - 1900 AS varchar) - 1 + DiasCredito) as varchar) as Fecha", string.Format("Id = 2 AND Codigo = '{0}'", EscaparTexto(dr[0])), idEmp);
                        funciones.setUpdateQuery("DOCUMENTO", "Promesa = " + expresion, string.Format("Id = 2 AND Codigo = '{0}'", EscaparTexto(dr[0])), idEmp);
                        funciones.setUpdateQuery("DOCUMENTO", "FECHAVENCE = ", string.Format("Expre52 = concat(Expre51,'{0}{1}{2}')", EscaparTexto(dr[0]), EscaparTexto(dr[1]), EscaparTexto(dr[2])), idEmp);
                        pbPromesas.Invoke(new MethodInvoker(delegate { pbPromesas.PerformStep(); }));
                    }
                }

                // documentos is reused for the last pass, now holding every DOCUMENTO row; dr[1]
                // of each row is the value matched against Codigo below.
                documentos = funciones.getSelectQueryBusquedaGrid("DOCUMENTO", "Id,Codigo,Promesa", "", idEmp, "");
                lblTitulo.Invoke(new MethodInvoker(() => lblTitulo.Text = "Modificando dias en clientes"));
                if (documentos != null && documentos.Rows.Count > 0)
                {
                    pbPromesas.Invoke(new MethodInvoker(delegate { pbPromesas.Maximum = documentos.Rows.Count; }));
                    pbPromesas.Invoke(new MethodInvoker(delegate { pbPromesas.Step = 1; }));
                    foreach (DataRow dr in documentos.Rows)
                    {

                        // Promesa and DiasCredito are read back as text for that Codigo, one query
                        // each.
                        string envioAfecha = funciones.getSelectQueryString("DOCUMENTO", "Promesa", string.Format("WHERE Id = 2 AND Codigo = '{0}'", EscaparTexto(dr[1])), idEmp);
                        string DiasCredito = funciones.getSelectQueryString("DOCUMENTO", "DiasCredito", string.Format("WHERE Id = 2 AND Codigo = '{0}'", EscaparTexto(dr[1])), idEmp);

                        // Promesa is converted with the current culture's DateTime parsing and
                        // written back as "yyyy-MM-dd HH:mm:ss"; DiasCredito is read as a whole
                        // number of days. An empty or malformed value throws and stops the
                        // remaining rows.
                        DateTime post = Convert.ToDateTime(envioAfecha);
                        int Dias = Convert.ToInt32(DiasCredito);
                        // The time part uses quoted ':' so the culture's time separator can't
                        // change it; with DiasCredito "30" the set clause ends in "DiasCredito =
                        // 30".
                        funciones.setUpdateQuery("DOCUMENTO", "Promesa ='" + post.ToString("yyyy-MM-dd HH':'mm':'ss") + "', DiasCredito = " + Dias, string.Format("WHERE Id = 2 AND Codigo = '{0}'", EscaparTexto(dr[1])), idEmp);
                        pbPromesas.Invoke(new MethodInvoker(delegate { pbPromesas.PerformStep(); }));
                    }
                }
                // The label is emptied once all three passes are done.
                lblTitulo.Invoke(new MethodInvoker(() => lblTitulo.Text = ""));
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Obtenemos los datos de los documentos de promesas
        /// </summary>
        public List<_mdtl> DocumentosPromesas(string empresa, int iddocumento)
        {
            List<string> _lswhr = new List<string>();
            List<_mdtl> dtLista = new List<_mdtl>();

            SqlConnection idcnn = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder _lsqry = new StringBuilder();

            StringBuilder _lsDatos = new StringBuilder();

            #region filtros
            // iddocumento filters on pers.id; with 7 the filter text is "WHERE AND pers.id = 7  ".
            _lswhr.Add(string.Format("AND pers.id = {0}  ", iddocumento));

            string _lssqr = "WHERE " + string.Join("", _lswhr);
            #endregion

            // The query is skipped unless the connection comes back already open, and the list is
            // then returned empty.
            if (idcnn != null && idcnn.State == ConnectionState.Open)
            {

                // Each AppendLine piece becomes one line of the text handed to funciones, in the
                // order shown.
                _lsqry.AppendLine("pers.id , documento FROM persona as pers INNER JOIN documento as doc ON doc.idpersona = pers.Id INNER JOIN ejercicio as ejer" +
                    " ON doc.IdD = ejer.id");
                _lsqry.AppendLine("doc.id, doc.Factura  ");
                _lsqry.AppendLine("pers.codigo, pers.razon");
                _lsqry.AppendLine("DATEDIFF(DAY, doc.EnvioaFecha, getdate()) dias");
                _lsqry.AppendLine("doc.serie, doc.total, doc.saldo, concat(doc.tipo, ' ', doc.folioprefijo) documento ");

                _lsDatos.AppendLine("ejercicio as ejer");
                _lsDatos.AppendLine("pers.Id = 2");
                DataTable dt = funciones.getSelectQueryBusquedaGrid(_lsDatos.ToString(), _lsqry.ToString(), _lssqr, idcnn, "");
                // The table is added as the helper returned it, as the only list item, under the
                // alias "Datos".
                dtLista.Add(new _mdtl() { alias = "Datos", datos = dt });
            }
            return dtLista;
        }

        /// <summary>
        /// Reads labels from TBL_Etiquetas: all rows normally, one row by Id when modificacion is
        /// true.
        /// </summary>
        public List<_mdtl> BuscarEtiquetas(string empresa, int idEtiquetas = -1, bool modificacion = false)
        {
            List<string> _lswhr = new List<string>();
            List<_mdtl> dtLista = new List<_mdtl>();
            SqlConnection idEmp = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder _lsDatos = new StringBuilder();
            StringBuilder _lsFrom = new StringBuilder();
            DataTable dt;

            // Filtros de la consulta
            string _lstr = "";
            // Se pone el id de la etiqueta en caso de ser una modificacion
            if (modificacion)
            {
                // idEtiquetas matters only here: with 5 the filter is "WHERE Id = 5 ", and with
                // the default -1 it is "WHERE Id = -1 ".
                _lswhr.Add(string.Format("Id = {0} ", idEtiquetas));
                _lstr = "WHERE " + string.Join("", _lswhr);
            }
            // Se inicia la consultas
            if (idEmp != null && idEmp.State == ConnectionState.Open)
            {
                // Continuation lines begin with a comma so the newline-separated pieces form one
                // column list.
                _lsDatos.AppendLine("Id, Codigo, Descripcion, GeneraSaldo, BloqueaPedido, BloqueaFactura, BloqueaPreFactura");
                _lsDatos.AppendLine(", BloqueaCotizacion, BloqueaOrden, BloqueaSalida, BloqueaVenta, BloqueaQuitarControl");
                _lsDatos.AppendLine(", GeneraFacturaElectronica, TransferirACtaCte, BloqueaVentasMostrador, GeneraProveedor");
                _lsDatos.AppendLine(", GeneraFactoraje");
                // The three-part name reads the table from the EnvioEstadoCuenta database on the
                // same server, whatever database the empresa connection points at.
                _lsFrom.AppendLine("EnvioEstadoCuenta.dbo.TBL_Etiquetas");

                // Here the table text is the first argument and the column list the second.
                dt = funciones.getSelectQueryBusquedaGrid(_lsFrom.ToString(), _lsDatos.ToString(), _lstr, idEmp, "");
                dtLista.Add(new _mdtl() { alias = "Datos", datos = dt });
            }
            return dtLista;
        }

        /// <summary>
        /// Duplica las comillas simples de un valor que se coloca dentro de una cadena literal de SQL.
        /// </summary>
        private static string EscaparTexto(object valor)
        {
            // Convert.ToString turns null and DBNull into an empty string, and each single quote
            // is doubled, so A'B becomes A''B and stays one value inside '...'.
            return Convert.ToString(valor).Replace("'", "''");
        }

        #endregion

    }

}
