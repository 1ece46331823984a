/*
 * Builds each client's invoice PDF and XML through the SDK object x and mails them with
 * MandaCorreoOutlook or MandarCorreoSMTP, either one mail per document or one mail per client.
 * Both sending methods open the SDK session through abrirEmpresa, using credentials read from
 * Empresa.INI, unless the caller reports it already open, and they call CerrarEmpresa at the end
 * and from their catch blocks. They share the class fields x, abierto, error, bitacora and Error
 * with the mail methods. The automatic variant also records each document's outcome in
 * EnviosDoctos through regDocsEnviadosAut, and configEnviadosAut rewrites the scheduling settings
 * in ENVIOMASIVOCONFIG.
 */
using EnvioEstadoCuenta.Modelos;
using sku_2;
using sku_5;
using sku_6;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _main = sku_5.SdkEntry;
using _error_model = sku_5._error_model;
using _mdl = sku_2._mdl;
 

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsDatos
    {
        /// <summary>
        /// Walks every client in datos and every document of that client, regenerates its files in
        /// ruta, and mails them. Failures of single documents are logged and skipped. An exception
        /// anywhere ends the whole run in the catch, which logs it and closes the SDK session.
        /// </summary>
        public void EnvioCorreosFactura(Dictionary<int, MClientes> datos,int idEmpresa, string ruta, string idplantilla, int idUsuario, ProgressBar pbEnvio,  bool ext, bool correosMultiples = false, bool usoOutlook = true, string correo = "", string servidor = "", int puerto = 0, string password = "", bool ssl = false, bool abrirOutlook = false, bool externo = false, bool abiertoSdk = false, string empresa = "")
        {
            try
            {
                string salida = "";
                SqlConnection cn = ConSql.doConexionSQL();
                // The externo argument is overwritten here with the EXTERNO flag stored for
                // idEmpresa, so the value passed by the caller has no effect.
                externo = funciones.getSelectQueryBoolean("ENVIOMASIVOCONFIG", "EXTERNO", "WHERE ID=" + idEmpresa, cn);
                string subject = "";
                string body = "";
                List<string> nrs = new List<string>();
                subject = "CONFIDENCIAL|:";
                body = "Estados de cuenta INTERNO";
                // With a template id the subject and body come from that template. Without one,
                // the template id configured for the company in ENVIOMASIVOCONFIG is used. In both
                // cases the loop keeps the last row returned, and an empty result list makes
                // ipl[0] throw into the catch.
                if (idplantilla != "")
                {
                    List<_mdtl> ipl = InformacionPlantillas(idplantilla);
                    foreach (DataRow dr in ipl[0].datos.Rows)
                    {
                        subject = dr["ASUNTOCORREO"].ToString();
                        body = dr["CUERPOCORREO"].ToString();
                    }
                }
                else
                {
                    int temp = funciones.getSelectQueryId("ENVIOMASIVOCONFIG", "IDPLANTILLACORREO", "WHERE ID=" + idEmpresa, cn);
                    idplantilla = temp.ToString();
                    List<_mdtl> ipl = InformacionPlantillas(idplantilla);
                    foreach (DataRow dr in ipl[0].datos.Rows)
                    {
                        subject = dr["ASUNTOCORREO"].ToString();
                        body = dr["CUERPOCORREO"].ToString();
                    }
                }
                // The abierto field records whether the SDK session is open. When the caller
                // passes abiertoSdk true, abrirEmpresa is not called.
                abierto = abiertoSdk;
                if (!abierto)
                {
                    abierto = abrirEmpresa(ruta);
                }
                List<string> plantillas = new List<string>();
               
                if (abierto)
                {
                    // docsProc counts documents across all clients, not per client, and it drives
                    // the progress bar below.
                    int docsProc = 0;
                    foreach (KeyValuePair<int, MClientes> cliente in datos)
                    {
                        // error is a shared field. It is cleared per client and per document so
                        // that results from the previous document are not judged again.
                        error.Clear();
                        plantillas.Clear();
                        foreach(MDocumento doc in cliente.Value.documentos)
                        {
                            error.Clear();
                            int idd = doc.ciddocumento;
                            // folio is formatted with double's default ToString in file names, so
                            // a folio of 15 with series "A" gives "A15.pdf" and "A15.xml".
                            double folio = Convert.ToDouble(doc.cfolio); 
                            string serie = doc.cserie;
                            string concepto = doc.ccodigoconcepto;
                            string plant = doc.plantilla;
                            string asunto = subject;
                            docsProc += 1;
                            // A missing PDF is requested from the SDK with format 0, and the
                            // returned list replaces error. An existing PDF is deleted first so
                            // that a fresh copy is produced.
                            if (!System.IO.File.Exists($"{ruta}\\{serie}{folio}.pdf"))
                                error = x.Entrega_archivos(concepto, serie, folio, plant, 0);
                            else
                            {
                                System.IO.File.Delete($"{ruta}\\{serie}{folio}.pdf");
                                if (!System.IO.File.Exists($"{ruta}\\{serie}{folio}.pdf"))
                                {
                                    error = x.Entrega_archivos(concepto, serie, folio, plant, 0);
                                }
                                else
                                {
                                    // When the file is still present after deletion, an entry with
                                    // Kind 0 is recorded. Kind 0 is the value the TrueForAll check
                                    // below accepts, so this entry alone does not stop the
                                    // document from being attached.
                                    error.Add(new _error_model
                                    {
                                        folio = "0",
                                        valor = 0,
                                        Kind = 0,
                                        mensaje = $"Archivo abierto por otro proceso. PDF"
                                    });
                                }
                            }
                            // The XML is handled like the PDF but with format 1. Its results are
                            // appended with AddRange, so error holds the entries for both files.
                            if (!System.IO.File.Exists($"{ruta}\\{serie}{folio}.xml"))
                                error.AddRange(x.Entrega_archivos(concepto, serie, folio, plant, 1));
                            else
                            {
                                System.IO.File.Delete($"{ruta}\\{serie}{folio}.xml");
                                if (!System.IO.File.Exists($"{ruta}\\{serie}{folio}.xml"))
                                {
                                    error.AddRange(x.Entrega_archivos(concepto, serie, folio, plant, 1));
                                }
                                else
                                {
                                    error.Add(new _error_model
                                    {
                                        folio = "0",
                                        valor = 0,
                                        Kind = 0,
                                        mensaje = $"Archivo abierto por otro proceso. XML"
                                    });
                                }
                            }
                            // Only a non-empty error list leads to attaching. If Entrega_archivos
                            // returns no entries for either file, the document is neither attached
                            // nor mailed.
                            if (error.Count > 0)
                            {
                                // Both files must have been delivered; the first failure is logged.
                                if (error.TrueForAll(e => e.Kind == 0))
                                {
                                    plantillas.Add($"{ruta}\\{serie}{folio}.pdf");
                                    plantillas.Add($"{ruta}\\{serie}{folio}.xml");
                                }else
                                {
                                    // The first entry with a non-zero Kind supplies both the log
                                    // type and the message. The continue also skips the progress
                                    // update, but docsProc was already incremented, so the next
                                    // processed document brings the bar up to date.
                                    bitacora.Add(new _mdl { _tl = "Envio Estados de cuenta", _sc = 1, _te = error.Find(e => e.Kind != 0).Kind, _dt = DateTime.Now, _ml = $" Error obtener doccumento: " + error.Find(e => e.Kind != 0).mensaje });
                                    logg._lg(bitacora, pathEvent, "Envio estados de cuenta - Log");
                                    continue;
                                }
                                // nrs gathers "serie folio" labels. It is only read when externo
                                // builds a subject, and it is only cleared in that case.
                                nrs.Add($"{serie} {folio}");
                                if (correosMultiples)
                                {
                                    if (externo)
                                    {
                                        // In per-document mode with externo, the subject gets the
                                        // accumulated labels and the client's company name on
                                        // separate lines. For example, subject "Estado", labels "A
                                        // 15" and "A 16" and name "Razon" give "Estado\nA 15\nA
                                        // 16\nRazon".
                                        asunto = subject + "\n" + string.Join("\n", nrs) + "\n" + cliente.Value.CRAZONSOCIAL;
                                        nrs.Clear();
                                    }
                                    string correos = string.Join(";", cliente.Value.correos);
                                    // Addresses from the client's correos list are joined with
                                    // ';', the separator both senders split or pass on. Priority 0
                                    // makes the Outlook mail low importance.
                                    if (usoOutlook)
                                        salida = MandaCorreoOutlook(asunto, body, correos, 0, idEmpresa, cliente.Value.CIDCLIENTEPROVEEDOR, cliente.Value.CCODIGOCLIENTE, cliente.Value.CRAZONSOCIAL, idUsuario, plantillas, abrirOutlook);
                                    else
                                        salida = MandarCorreoSMTP(asunto, body, correos, idEmpresa, cliente.Value.CIDCLIENTEPROVEEDOR, cliente.Value.CCODIGOCLIENTE, cliente.Value.CRAZONSOCIAL, idUsuario, plantillas,correo, servidor,puerto,password, ssl);
                                    // Attachments are cleared after each per-document mail so that
                                    // the next document's mail carries only its own two files.
                                    plantillas.Clear();
                                    asunto = "";
                                }
                            }
                            // The bar is updated through Invoke because this runs off the UI
                            // thread. Value must stay within the bar's Minimum and Maximum, so the
                            // caller's Maximum has to cover the total number of documents over all
                            // clients. With ext the bar is not touched.
                            if (!ext) pbEnvio.Invoke(new MethodInvoker(delegate { pbEnvio.Value = docsProc; }));
                        }
                        // In per-client mode one mail goes out after the client's documents are
                        // processed. It is sent even when plantillas is empty because every
                        // document failed or produced no entries.
                        if (!correosMultiples)
                        {
                            string asuntoCliente = subject;
                            if (externo) { asuntoCliente = subject + "\n" + string.Join("\n", nrs) + "\n" + cliente.Value.CRAZONSOCIAL; nrs.Clear(); }
                            string correos = string.Join(";", cliente.Value.correos);
                            if (usoOutlook)
                                salida = MandaCorreoOutlook(asuntoCliente, body, correos, 0, idEmpresa, cliente.Value.CIDCLIENTEPROVEEDOR, cliente.Value.CCODIGOCLIENTE, cliente.Value.CRAZONSOCIAL, idUsuario, plantillas, abrirOutlook);
                            else
                                salida = MandarCorreoSMTP(asuntoCliente, body, correos, idEmpresa, cliente.Value.CIDCLIENTEPROVEEDOR, cliente.Value.CCODIGOCLIENTE, cliente.Value.CRAZONSOCIAL, idUsuario, plantillas, correo, servidor, puerto, password, ssl);
                        }
                    }
                    // salida holds only the status of the last mail sent in the run. The message
                    // box appears only when that text contains this exact phrase.
                    if (!string.IsNullOrEmpty(salida))
                    {
                        if (salida.Contains("El correo electrónico se ha enviado satisfactoriamente"))
                        {
                            MessageBox.Show($"{salida}", "Envio Masivo de Estados de Cuenta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    // The SDK session is closed here even when the caller had it open already
                    // (abiertoSdk), so a later call must reopen it.
                    CerrarEmpresa();
                }
                else
                {
                    Console.WriteLine($"No es posible abrir la empresa");
                }
            }
            catch (Exception ex)
            {
                // The last frame of the exception trace gives the deepest line. It is 0 when no
                // debug symbols are deployed.
                StackTrace st = new StackTrace(ex, true);
                StackFrame frame = st.GetFrame(st.FrameCount - 1);
                int line = frame.GetFileLineNumber();
                bitacora.Add(new _mdl { _tl = "Envio Estados de cuenta", _sc = 1, _te = 2, _dt = DateTime.Now, _ml = $"{line} - Error al abrir empresa: " + ex.Message });
                logg._lg(bitacora, pathEvent, "Envio estados de cuenta - Log");
                CerrarEmpresa();
            }
        }
        /// <summary>
        /// Like EnvioCorreosFactura, but the files are copied to rutaDestinoArchs and attached from
        /// there, and each document's result is stored in EnviosDoctos with the given fecha. The
        /// externo argument is used as passed here.
        /// </summary>
        public void EnvioCorreosFacturaAuto(Dictionary<int, MClientes> datos, string fecha, int idEmpresa, string empresa, string ruta, string rutaDestinoArchs, string idplantilla, int idUsuario, bool correosMultiples = false, bool usoOutlook = true, string correo = "", string servidor = "", int puerto = 0, string password = "", bool ssl = false, bool abrirOutlook = false, bool externo = false, bool abiertoSdk = false)
        {
            string subject = "";
            string body = "";
            string obsv = "";
            try
            {
                List<string> nrs = new List<string>();
                subject = "CONFIDENCIAL|:";
                body = "ESTADO DE CUENTA";
                // An empty id or "-1" keeps the default subject "CONFIDENCIAL|:" and body "ESTADO
                // DE CUENTA". Otherwise the last row of the template wins.
                if (idplantilla != "" && idplantilla != "-1")
                {
                    List<_mdtl> ipl = InformacionPlantillas(idplantilla);
                    foreach (DataRow dr in ipl[0].datos.Rows)
                    {
                        subject = dr["ASUNTOCORREO"].ToString();
                        body = dr["CUERPOCORREO"].ToString();
                    }
                }
                // A new SDK entry object replaces x before the session is opened, and abrirEmpresa
                // and CerrarEmpresa then work on this instance.
                x = new _main();
                abierto = abiertoSdk;
                if (!abierto)
                {
                    abierto = abrirEmpresa(ruta);
                }
                List<string> plantillas = new List<string>();
                if (abierto)
                {
                    // This company connection is used only for the EnviosDoctos records, and it is
                    // closed after all clients are processed.
                    SqlConnection cnna = ConSql.doConexionSQLBDComercial(empresa);
                    int docsProc = 0;
                    foreach (KeyValuePair<int, MClientes> r in datos)
                    {
                        error.Clear();
                        plantillas.Clear();
                        foreach (MDocumento doc in r.Value.documentos)
                        {
                            obsv = "";
                            error.Clear();

                            int idd = doc.ciddocumento;
                            double folio = Convert.ToDouble(doc.cfolio);
                            string serie = doc.cserie;
                            string concepto = doc.ccodigoconcepto;
                            string plant = doc.plantilla;
                            docsProc += 1;
                            // Files already present in the destination folder are reused as they
                            // are, with no regeneration and no copy. Only missing files are
                            // requested from the SDK.
                            if (!System.IO.File.Exists($"{rutaDestinoArchs}\\{serie}{folio}.pdf"))
                            {
                                // Here only the first returned entry is checked. A non-zero Kind
                                // records the document as "NO ENVIADO" with the SDK message and
                                // moves on to the next document.
                                error = x.Entrega_archivos(concepto, serie, folio, plant, 0);
                                if (error.Count > 0)
                                {
                                    if (error[0].Kind != 0)
                                    {
                                        obsv = " Error obtener doccumento: " + error[0].mensaje;
                                        bitacora.Add(new _mdl { _tl = "Envio Estados de cuenta", _sc = 1, _te = error[0].Kind, _dt = DateTime.Now, _ml = obsv });
                                        logg._lg(bitacora, pathEvent, "Envio estados de cuenta - Log");
                                        regDocsEnviadosAut(idd.ToString(), "NO ENVIADO", fecha, obsv, cnna);
                                        continue;
                                    }

                                }
                                else
                                {
                                    // An empty result from the SDK is treated as the file being
                                    // locked. obsv becomes non-empty, so the document is neither
                                    // attached nor recorded in EnviosDoctos.
                                    obsv = "Archivo abierto por otro proceso";
                                }
                                // The SDK writes into ruta, so the fresh file is copied to the
                                // destination, overwriting any file of the same name.
                                if (obsv.Equals(""))
                                {
                                    System.IO.File.Copy($"{ruta}\\{serie}{folio}.pdf", $"{rutaDestinoArchs}\\{serie}{folio}.pdf", true);
                                }


                            }
                            // The XML is only attempted while obsv is still empty, that is, when
                            // the PDF exists or was produced and copied.
                            if (obsv.Equals(""))
                            {
                                if (!System.IO.File.Exists($"{rutaDestinoArchs}\\{serie}{folio}.xml"))
                                {
                                    error = x.Entrega_archivos(concepto, serie, folio, plant, 1);
                                    if (error.Count > 0)
                                    {
                                        if (error[0].Kind != 0)
                                        {
                                            obsv = " Error obtener doccumento: " + error[0].mensaje;
                                            bitacora.Add(new _mdl { _tl = "Envio Estados de cuenta", _sc = 1, _te = error[0].Kind, _dt = DateTime.Now, _ml = obsv });
                                            logg._lg(bitacora, pathEvent, "Envio estados de cuenta - Log");
                                            regDocsEnviadosAut(idd.ToString(), "NO ENVIADO", fecha, obsv, cnna);
                                            continue;
                                        }

                                    }
                                    else
                                    {
                                        obsv = "Archivo abierto por otro proceso";
                                    }
                                    if (obsv.Equals(""))
                                    {
                                        System.IO.File.Copy($"{ruta}\\{serie}{folio}.xml", $"{rutaDestinoArchs}\\{serie}{folio}.xml", true);
                                    }
                                }
                            }
                            // Both destination paths are attached together. A document reaching
                            // this point is assumed to have both files in rutaDestinoArchs.
                            if (obsv.Equals(""))
                            {
                                plantillas.Add($"{rutaDestinoArchs}\\{serie}{folio}.pdf");
                                plantillas.Add($"{rutaDestinoArchs}\\{serie}{folio}.xml");
                                nrs.Add($"{serie} {folio}");
                                if (obsv.Equals(""))
                                {
                                    if (correosMultiples)
                                    {
                                        string asunto = subject;
                                        if (externo)
                                        {
                                            asunto = subject + "\n" + string.Join("\n", nrs) + "\n" + r.Value.CRAZONSOCIAL;
                                            nrs.Clear();
                                        }
                                        string correos = string.Join(";", r.Value.correos);
                                        string estatusDoc = "ENVIADO";
                                        if (usoOutlook)
                                        {
                                            obsv = MandaCorreoOutlook(asunto, body, correos, 0, idEmpresa, r.Value.CIDCLIENTEPROVEEDOR, r.Value.CCODIGOCLIENTE, r.Value.CRAZONSOCIAL, idUsuario, plantillas, abrirOutlook);
                                            // The Error flag, not the returned text, decides the
                                            // status. The Outlook path's "opened in Outlook"
                                            // result leaves Error false and is stored as
                                            // "ENVIADO".
                                            if (!obsv.Equals("") && Error)
                                            {
                                                estatusDoc = "NO ENVIADO";
                                            }
                                            else
                                            {
                                                // For a successful send the Observaciones column
                                                // gets the recipient list instead of the status
                                                // text.
                                                obsv = correos;
                                            }
                                            regDocsEnviadosAut(idd.ToString(), estatusDoc, fecha, obsv, cnna);
                                            obsv = "";

                                        }
                                        else
                                        {
                                            obsv = MandarCorreoSMTP(asunto, body, correos, idEmpresa, r.Value.CIDCLIENTEPROVEEDOR, r.Value.CCODIGOCLIENTE, r.Value.CRAZONSOCIAL, idUsuario, plantillas, correo, servidor, puerto, password, ssl);
                                            if (!obsv.Equals("") && Error)
                                            {
                                                estatusDoc = "NO ENVIADO";
                                            }
                                            else
                                            {
                                                obsv = correos;
                                            }
                                            regDocsEnviadosAut(idd.ToString(), estatusDoc, fecha, obsv, cnna);
                                            obsv = "";
                                        }
                                        // Attachments are cleared after each per-document mail, as
                                        // in the manual method.
                                        plantillas.Clear();
                                    }
                                }
                            }
                        }
                        // One mail per client with every document attached above, and each of
                        // those documents recorded with the mail's status.
                        if (!correosMultiples && plantillas.Count > 0)
                        {
                            // This block runs only if at least one document of the client reached
                            // the attachment list.
                            string asunto = subject;
                            if (externo) { asunto = subject + "\n" + string.Join("\n", nrs) + "\n" + r.Value.CRAZONSOCIAL; nrs.Clear(); }
                            string correos = string.Join(";", r.Value.correos);
                            string estatusDoc = "ENVIADO";
                            if (usoOutlook)
                                obsv = MandaCorreoOutlook(asunto, body, correos, 0, idEmpresa, r.Value.CIDCLIENTEPROVEEDOR, r.Value.CCODIGOCLIENTE, r.Value.CRAZONSOCIAL, idUsuario, plantillas, abrirOutlook);
                            else
                                obsv = MandarCorreoSMTP(asunto, body, correos, idEmpresa, r.Value.CIDCLIENTEPROVEEDOR, r.Value.CCODIGOCLIENTE, r.Value.CRAZONSOCIAL, idUsuario, plantillas, correo, servidor, puerto, password, ssl);
                            // When the mail fails, Error is true and the exception message becomes
                            // the observation. Otherwise the joined addresses are stored.
                            if (!obsv.Equals("") && Error)
                                estatusDoc = "NO ENVIADO";
                            else
                                obsv = correos;
                            // Each document is recorded only if its PDF path is in plantillas, so
                            // documents already recorded as "NO ENVIADO" or skipped above are not
                            // overwritten. The path is rebuilt with the same double formatting, so
                            // "A" and 15 match "A15.pdf".
                            foreach (MDocumento doc in r.Value.documentos)
                                if (plantillas.Contains($"{rutaDestinoArchs}\\{doc.cserie}{Convert.ToDouble(doc.cfolio)}.pdf"))
                                    regDocsEnviadosAut(doc.ciddocumento.ToString(), estatusDoc, fecha, obsv, cnna);
                            obsv = "";
                        }
                    }
                    // The connection is closed and the SDK session ended only on the success path.
                    // The catch block closes just the SDK.
                    ConSql.doCerrarConexionSQL(cnna);
                    CerrarEmpresa();
                }
                else
                {
                    Console.WriteLine($"No es posible abrir la empresa");
                }
            }
            catch (Exception ex)
            {
                StackTrace st = new StackTrace(ex, true);
                StackFrame frame = st.GetFrame(st.FrameCount - 1);
                int line = frame.GetFileLineNumber();
                bitacora.Add(new _mdl { _tl = "Envio Estados de cuenta", _sc = 1, _te = 2, _dt = DateTime.Now, _ml = $"{line} - Error al abrir empresa: " + ex.Message });
                logg._lg(bitacora, pathEvent, "Envio estados de cuenta - Log");
                CerrarEmpresa();
            }
        }
        /// <summary>
        /// Inserts or updates the one EnviosDoctos row for a document, keyed on KeyDocumento, so a
        /// later send overwrites the earlier status, dates and observations.
        /// </summary>
        private void regDocsEnviadosAut(string idDoc, string EstatusDoc, string fechaEnv, string obvs, SqlConnection con)
        {
            if (!obvs.Equals(""))
            {
                string obvsReplace = obvs;
                int t = 0;
                // Each quote found in the original text is inserted into the copy at i + t, where
                // t counts quotes already doubled. "O'Neil's" has quotes at 1 and 6: the first
                // insert gives "O''Neil's", the second goes at 7 and gives "O''Neil''s".
                for (int i = 0; i <= obvs.Length - 1; i++)
                {
                    if (obvs.Substring(i, 1).Equals("'"))
                    {
                        obvsReplace = obvsReplace.Insert(i + t, "'");
                        t++;
                    }
                }
                obvs = obvsReplace;
            }
            // A null fecha becomes an empty literal, and quotes are doubled for the same reason as
            // obvs.
            fechaEnv = (fechaEnv ?? "").Replace("'", "''");
            // getSelectQueryId returning 0 is taken to mean no row exists for the document, which
            // leads to the insert branch.
            if ((funciones.getSelectQueryId("EnviosDoctos", "IdRegEnviosF", "WHERE KeyDocumento = " + idDoc, con) == 0))
            {
                funciones.setInsertQuery("EnviosDoctos", "KeyDocumento, Estado, FechaFactura, FechaEnvio, Observaciones",
                idDoc + ",'" + EstatusDoc + "','" + fechaEnv + "','" + DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss") + "','" + obvs + "'", con);
            }
            else
            {
                funciones.setUpdateQuery("EnviosDoctos", "Estado = '" + EstatusDoc + "', FechaFactura = '" + fechaEnv + "', FechaEnvio = '" + DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss") + "', Observaciones = '" + obvs + "'", "WHERE KeyDocumento = " + idDoc, con);
            }
        }
        /// <summary>
        /// Saves the automatic-send settings for one configuration row in the EnvioMasivoDB
        /// database.
        /// </summary>
        public void configEnviadosAut(string idConfiguracion, string idConceptoEnv, string idPlantEnv, string tiempoIntervalo, string tiempoEmision, string CarpDestino)
        {
            SqlConnection cnna = ConSql.doConexionSQLBDComercial("EnvioMasivoDB");
            // The concept, template, interval and send-time values go into the SQL unquoted, so
            // they must be numeric text. Only the folder is quoted, with its quotes doubled.
            funciones.setUpdateQuery("ENVIOMASIVOCONFIG", "CONCEPTOENVIAR = " + idConceptoEnv +
                ", IDPLANTILLAPDFENVIAR = " + idPlantEnv +
                ", TIEMPOINTERVALO = " + tiempoIntervalo +
                ", TIEMPOENVIO = " + tiempoEmision +
                ", CARPETADESTINO = '" + (CarpDestino ?? "").Replace("'", "''") + "' ", "WHERE ID = " + idConfiguracion, cnna);
            ConSql.doCerrarConexionSQL(cnna);

        }
        /// <summary>
        /// Opens the SDK session for the company at ruta. It returns true only if the last result
        /// entry of Conecta_SDK converts to true, and false when there are no entries.
        /// </summary>
        public bool abrirEmpresa(string ruta)
        {
            string appDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            Cuenta.clsAccesoINI inik = new Cuenta.clsAccesoINI(appDirectory + "\\Empresa.INI");
            bool abierto = false;
            List<_error_model> r = new List<_error_model>();
            // Each credential is read from the SDKParametros section and decrypted with key only
            // when it is non-empty. An empty value is passed on as empty.
            string VUser = inik.LeerValorINI("SDKParametros", "userCommecial");
            VUser = (VUser != "") ? inik.Desencriptar(VUser, key) : VUser;
            string VPass = inik.LeerValorINI("SDKParametros", "passCommercial");
            VPass = (VPass != "") ? inik.Desencriptar(VPass, key) : VPass;
            string VCompany = ruta;
            // The SDK support files are looked up in this fixed folder, whatever the machine's
            // install path.
            string VRutaSeg = @"C:\Program Files (x86)\Common Files\Aspel";
            string VUserSQL = inik.LeerValorINI("SDKParametros", "userSQL");
            VUserSQL = (VUserSQL != "") ? inik.Desencriptar(VUserSQL, key) : VUserSQL;
            string VPassSQL = inik.LeerValorINI("SDKParametros", "passSQL");
            VPassSQL = (VPassSQL != "") ? inik.Desencriptar(VPassSQL, key) : VPassSQL;

            r = x.Conecta_SDK(VUser, VPass, VCompany, VRutaSeg, VUserSQL, VPassSQL);
            foreach (_error_model z in r)
            {
                // Every result entry overwrites abierto and is written to the event log with type
                // 2, whether the connection succeeded or not.
                abierto = Convert.ToBoolean(z.valor);
                bitacora.Add(new _mdl { _tl = "Envio Estados de cuenta", _sc = 1, _te = 2, _dt = DateTime.Now, _ml = $"Estado SDK si devuelve False." + z.mensaje });
                logg._lg(bitacora, pathEvent, "Envio estados de cuenta - Log");
                Console.WriteLine(z.mensaje);
            }
            // This local abierto is separate from the field, so callers assign the result to the
            // field themselves.
            return abierto;
        }
        /// <summary>
        /// Ends the SDK session on x. It returns false, after writing the message to the console,
        /// if Cierra_SDK throws.
        /// </summary>
        public bool CerrarEmpresa()
        {
            try
            {
                x.Cierra_SDK();
                abierto = true;
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }
    }
}
