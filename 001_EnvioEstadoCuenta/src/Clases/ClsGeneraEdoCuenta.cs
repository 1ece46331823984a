/*
 * Builds one account-statement report for a group of clients of a company and, when asked, emails
 * it. It first reads the company's statement settings, the mail template and the user's send
 * settings over the main connection. It then switches to the company's commercial database to
 * fetch the client rows and the general data values. The three tables are kept in a fixed order in
 * one list, and the general data is also turned into a key/value dictionary. Both go to
 * CreaExcelSimple. Mail goes through Outlook or SMTP, with a report name chosen from the flags.
 */
#region
using Cuenta;
using EnvioEstadoCuenta.Modelos;
using sku_6;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
#endregion

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsGeneraEdoCuenta
    {
        /// <summary>
        /// Used only to decrypt a stored SMTP password with the shared key before sending.
        /// </summary>
        private Cuenta.clsAccesoINI iniReader;
        private clsFuncionesConexionSQL ConSql;
        private ClsDatos datos;
        private clsFunciones funciones;
        /// <summary>
        /// Checks each client address for a valid email format before it is added to the recipient
        /// list.
        /// </summary>
        private EnviarCorreo ValidaCorreo;
        private string fullPath;
        /// <summary>
        /// Overwritten with the company name on every call to EnvioEdoCuentaSimpleAgenda.
        /// </summary>
        private string BDempresa;

        #region Agenda
        /// <summary>
        /// A non-empty Concep is appended to the client WHERE clause exactly as given. DocNoTim
        /// picks the certificate exclusion filter. pathsExcel is passed by reference to
        /// CreaExcelSimple, so the caller sees any paths it adds. When envio is false, the data is
        /// only gathered and the report generated, with no mail sent.
        /// </summary>
        public void EnvioEdoCuentaSimpleAgenda(string empresa, List<MClientes> cliente, string reporte, int iIdEmpresa, bool envio, bool unicoReporte, bool cabecera, ref List<string> pathsExcel, string Concep = "", string DocNoTim = "")
        {

            var clientes = new List<string>();
            var plantilla = -1;
            var idUsuario = -1;
            var html = "";
            var asunto = "";
            var smtpServer = "";
            var puerto = "";
            var SSL = "";
            var usr = "";
            var pwd = "";
            var sel = "";
            var plantillaID = 0;
            bool puedeModificar = false;
            var Concepto = Concep;
            var bermovil = false;
            BDempresa = empresa;
            // When DocNoTim is "384", clients whose CNOCERTIFICADO is "CSD" are left out.
            // Otherwise the value is empty, so the NOT IN filter leaves out clients whose
            // certificate is blank or null.
            var noCertificadoTimbres = DocNoTim.Equals("384") ? "CSD" : string.Empty;
            string codigos = "";
            string RFCCliente = "";
            string RazonCliente = "";
            // Every client id is collected. The template, name, user and RFC are overwritten on
            // each pass, so the last client's values are used. Concepto is set only while it is
            // still empty, so the first client with concepto > 0 decides it; for example, concepto
            // 5 gives " AND CCONCEPTO='5'".
            foreach (var c in cliente)
            {
                clientes.Add(c.CIDCLIENTEPROVEEDOR.ToString());
                plantilla = c.idPlantilla;
                RazonCliente = c.CRAZONSOCIAL;
                idUsuario = c.idUsuario;
                RFCCliente = c.CRFC;
                if (string.IsNullOrEmpty(Concepto))
                    Concepto = c.concepto > 0 ? string.Format(" AND CCONCEPTO='{0}'", c.concepto) : "";
            }
            // Comma-joined ids for the IN filter; for example, clients 12 and 40 give "12,40".
            codigos = string.Join(",", clientes);
            // The order of this list matters: index 0 is the settings, 1 the clients and 2 the
            // general data. The check before report creation reads them by position.
            var pathAdjunto = new List<_mdtl>();
            SqlConnection sqlConecta = ConSql.doConexionSQL();
            var query = new StringBuilder();
            var query2 = new StringBuilder();
            var query3 = new StringBuilder();
            var correos = new List<string>();
            #region Harcodeo
            // All querying depends on this connection being open. If it is not, pathAdjunto stays
            // empty, and neither report nor mail is produced.
            if (sqlConecta != null && sqlConecta.State == ConnectionState.Open)
            {
                query.AppendLine(" ISNULL(t0.ccuentaestado,'') AS ccuentaestado, ISNULL(t0.ntasa,0.0) AS ntasa ");
                query.AppendLine(" ,ISNULL(t0.cmontosf,0.0) AS cmontosf,t0.dfechaeliminacion,t0.CPAIS AS Pais,t0.bactivo AS activo ");
                query.AppendLine(" ,t0.bventa AS venta, t0.bnc AS nc, t0.CCONCEPTO AS concepto ");
                query2.AppendLine(" tblComisionesEstadosCuenta t0 ");
                query3.AppendLine(string.Format(" WHERE t0.idempresa = {0} ", iIdEmpresa));
                // Rows of this table are later read by column position (15, 16, 24–29), so the
                // column layout returned here must not shift.
                DataTable dtConfiguraciones = funciones.getSelectQueryBusquedaGrid(query2.ToString(), query.ToString(), query3.ToString(), sqlConecta, "");

                pathAdjunto.Add(new _mdtl() { alias = "dtConfiguraciones", datos = dtConfiguraciones });

                if (envio)
                {
                    correos.Clear();
                    // Each settings row overwrites the SMTP values and the template id, so the
                    // last row wins. The client addresses are added once per row, so several rows
                    // repeat the same recipients.
                    foreach (DataRow r in dtConfiguraciones.Rows)
                    {
                        smtpServer = r[24].ToString();
                        pwd = r[25].ToString();
                        puerto = r[26].ToString();
                        SSL = r[27].ToString();
                        usr = r[28].ToString();

                        plantillaID = Convert.ToInt32(r[15]);
                        puedeModificar = Convert.ToBoolean(r[16]);

                        // A template set on the client takes priority; the company template in
                        // column 29 is used only when the client value is zero or less.
                        if (plantilla <= 0)
                        {
                            plantilla = Convert.ToInt32(r[29]);
                        }

                        foreach (MClientes c in cliente)
                        {
                            for (int i = 0; i < c.correos.Count; i++)
                            {
                                if (ValidaCorreo.ComprobarFormatoEmail(c.correos[i]) && !string.IsNullOrEmpty(c.correos[i]))
                                {
                                    correos.Add(c.correos[i]);
                                }
                            }
                        }
                    }

                    // With no template found, asunto and html stay empty strings.
                    if (plantilla > 0)
                    {
                        query.Clear();
                        query2.Clear();
                        query3.Clear();
                        query.AppendLine(" asunto,cuerpohtml,cabecerapath,pieimg1path ");
                        query.AppendLine(" ,pieimg2path,cabeceraBgColor,piecolor1,piecolor2 ");
                        query2.AppendLine(" tblcorreoplantillas ");
                        query3.AppendLine(string.Format(" WHERE idplantilla = {0};", plantilla));
                        DataTable dtCorreo = funciones.getSelectQueryBusquedaGrid(query2.ToString(), query.ToString(), query3.ToString(), sqlConecta, "");
                        if (dtCorreo != null && dtCorreo.Rows.Count > 0)
                        {
                            // The editable flag comes from the last settings row and decides
                            // whether the client's name is added to the subject.
                            if (puedeModificar)
                            {
                                asunto = string.Format("Estado de cuenta al {0} {1}", dtCorreo.Rows[0][0], RazonCliente);
                            }
                            else
                            {
                                asunto = string.Format("Estado de cuenta {0}", dtCorreo.Rows[0][0]);
                            }

                            html = string.Format("Estado de cuenta {0}", dtCorreo.Rows[0][1]);
                        }
                    }

                    query.Clear();
                    query2.Clear();
                    query3.Clear();
                    query.AppendLine(" tipoenvio ");
                    query.AppendLine(" ,servidor ");
                    query.AppendLine(" ,password ");
                    query.AppendLine(" ,puerto ");
                    query.AppendLine(" ,ssl ");
                    query.AppendLine(" ,usuario ");
                    query2.AppendLine(" usuarios ");
                    // The send settings of the last client's user decide the channel. If tipoenvio
                    // is "SMTP", this user's server, password, port, SSL and account replace the
                    // values from the settings table.
                    query3.AppendLine(string.Format(" WHERE idusuario = {0};", idUsuario));
                    DataTable dtUsuario = funciones.getSelectQueryBusquedaGrid(query2.ToString(), query.ToString(), query3.ToString(), sqlConecta, "");
                    if (dtUsuario != null && dtUsuario.Rows.Count > 0)
                    {
                        sel = dtUsuario.Rows[0][0].ToString();
                        if (sel == "SMTP")
                        {
                            smtpServer = dtUsuario.Rows[0][1].ToString();
                            pwd = dtUsuario.Rows[0][2].ToString();
                            puerto = dtUsuario.Rows[0][3].ToString();
                            SSL = dtUsuario.Rows[0][4].ToString();
                            usr = dtUsuario.Rows[0][5].ToString();
                        }
                    }
                }

                // The main connection is closed before the same variable is reused for the
                // company's commercial database.
                sqlConecta.Close();

                sqlConecta = ConSql.doConexionSQLBDComercial(empresa);



                // dtConf is read by index: 4 is the rate, 5 the extra factor, 6 the bermovil flag,
                // and 2 chooses the date-range mode, using 0 or the pair 7 and 8.
                var dtConf = datos.Configuraciones(iIdEmpresa);

                // The server's date format is needed so the date strings built below are parsed
                // correctly by SQL Server.
                string formatoFechaSQL = datos.getFormatoFechaSql(sqlConecta, "");

                double tasaSFT = 0;
                double factorMExtra = 0;

                tasaSFT = Convert.ToDouble(dtConf[4]);
                factorMExtra = Convert.ToDouble(dtConf[5]);

                bermovil = Convert.ToBoolean(dtConf[6]);

                string rangoFechas = "";
                // When the flag is set, the range runs from a fixed start date up to dtConf[0].
                // Otherwise it runs between dtConf[7] and dtConf[8], formatted with the server
                // date format.
                if (Convert.ToBoolean(dtConf[2]))
                {
                    rangoFechas = string.Format("AND t0.CFECHA BETWEEN '2010-01-01' AND '{0}'", dtConf[0]);
                }
                else
                {
                    DateTime date2 = Convert.ToDateTime(dtConf[7].ToString().Trim());
                    DateTime date1 = Convert.ToDateTime(dtConf[8].ToString().Trim());
                    string s1 = date2.ToString(formatoFechaSQL);
                    string s2 = date1.ToString(formatoFechaSQL);
                    rangoFechas = "AND t0.CFECHA BETWEEN '" + s1 + "' AND '" + s2 + "'";
                }

                query.Clear();
                query2.Clear();
                query3.Clear();

                // DIR adds each address part only when it is not empty, with its label ("No.Ext.",
                // "Col.", "CP:"), so missing parts leave no stray labels.
                query.AppendLine(" CCODIGOCLIENTE,t0.CIDCLIENTEPROVEEDOR,CRAZONSOCIAL ");
                query.AppendLine(" ,CRFC,CEMAIL1,CTELEFONO,CCORREOS,CTIPOBACH ");
                query.AppendLine(" ,CIDBANCO1,CCUENTABANCO1,(ISNULL(t5.descripcion,'')) AS banco ");
                query.AppendLine(" ,(CCALLE + CASE WHEN CNOEXTERIOR<> '' THEN ' No.Ext. '+CNOEXTERIOR ELSE '' END ");
                query.AppendLine(" + CASE WHEN CNOINTERIOR<> '' THEN ' No.Int. '+CNOINTERIOR ELSE '' END ");
                query.AppendLine(" + CASE WHEN t1.CCOLONIA<> '' THEN ' Col. '+t1.CCOLONIA ELSE '' END ");
                query.AppendLine(" + CASE WHEN t2.c_Estado<> '' THEN ' '+t2.c_Estado ELSE'' END ");
                query.AppendLine(" + CASE WHEN t4.CPAIS<> '' THEN ' '+t4.CPAIS ELSE'' END ");
                query.AppendLine(" + CASE WHEN t3.CCODIGOPOSTAL<> '' THEN ' CP:'+t3.CCODIGOPOSTAL ELSE'' END) AS DIR,t0.CNATURALEZA AS TipoNatu,t0.CCURP as curp ");
                query2.AppendLine(" admCatalogoClientes t0 ");
                // The inner join on domicile type 1 drops clients who have no such domicile. Type
                // 3 is only left-joined, for the postal code.
                query2.AppendLine(" INNER JOIN admClientesDomicilios t1 ON(t0.CIDCLIENTEPROVEEDOR = t1.CIDCLIENTEPROVEEDOR AND t1.CTIPODOMICILIO = 1) ");
                query2.AppendLine(" LEFT OUTER JOIN c_Estado t2 ON(t2.c_Estado = t1.CESTADO) ");
                query2.AppendLine(" LEFT OUTER JOIN admClientesDomicilios t3 ON t0.CIDCLIENTEPROVEEDOR = t3.CIDCLIENTEPROVEEDOR and t3.CTIPODOMICILIO = 3 ");
                query2.AppendLine(" LEFT OUTER JOIN c_Pais t4 ON(t4.c_Pais = t1.CPAIS) LEFT OUTER JOIN c_Banco t5 ON t5.c_Banco = t0.CIDBANCO1 ");
                query3.AppendLine(" WHERE t0.CTIPOCLIENTE = 3 ");
                query3.AppendLine(Concepto);
                query3.AppendLine(" AND ISNULL(t0.CFECHACANCELACION,'') = '' ");
                query3.AppendLine(" AND ISNULL(t0.CNOCERTIFICADO,'') NOT IN ('" + noCertificadoTimbres + "') ");
                query3.AppendLine(" AND t0.CIDCLIENTEPROVEEDOR IN (" + codigos + ") ");
                // Both values are written as constants, so the clause only tests them. If either
                // configured value is negative, for example a rate of -1, no client row is
                // returned.
                query3.AppendLine(string.Format(" AND {0} >= 0 AND {1} >= 0 ", tasaSFT, factorMExtra));
                query3.AppendLine(rangoFechas);

                DataTable dtCliente = funciones.getSelectQueryBusquedaGrid(query2.ToString(), query.ToString(), query3.ToString(), sqlConecta, "");

                pathAdjunto.Add(new _mdtl() { alias = "dtCliente", datos = dtCliente });

                query.Clear();
                query2.Clear();
                query3.Clear();

                query.AppendLine(" idDatoGeneral");
                query.AppendLine(" ,sValor");
                query2.AppendLine(" datosGenerales;");
                // The general data is read without a WHERE clause, so every row of datosGenerales
                // is loaded.
                DataTable dtDatosVariables = funciones.getSelectQueryBusquedaGrid(query2.ToString(), query.ToString(), "", sqlConecta, "");

                pathAdjunto.Add(new _mdtl() { alias = "dtDatosVariables", datos = dtDatosVariables });

                sqlConecta.Close();
            }

            Dictionary<string, string> dict = new Dictionary<string, string>();

            foreach (var w in pathAdjunto)
            {
                if (w.alias == "dtDatosVariables")
                {
                    foreach (DataRow dr in w.datos.Rows)
                    {
                        // Dictionary.Add throws on a repeated idDatoGeneral, so the keys in
                        // datosGenerales must be unique.
                        dict.Add(dr[0].ToString(), dr[1].ToString());
                    }
                }
            }

            // All three tables must be present. When the first connection failed, the list is
            // empty and the method ends without a report or mail.
            if (pathAdjunto.Count > 2 && pathAdjunto[0].datos != null && pathAdjunto[1].datos != null && pathAdjunto[2].datos != null)
            {
                CreaExcelSimple(pathAdjunto, dict, reporte, cliente, envio, unicoReporte, RFCCliente, cabecera, ref pathsExcel, bermovil, iIdEmpresa);

                #region Envio de Correo
                // Without sending, the report is the summary name for a single combined report, or
                // otherwise the client's RFC (the last client's) plus ".rpt". With sending, a
                // fixed name is used.
                string pathReporte;
                if (!envio)
                {
                    if (unicoReporte)
                    {
                        pathReporte = "Estados de cuenta resumen.rpt";
                    }
                    else
                    {
                        pathReporte = RFCCliente + ".rpt";
                    }
                    
                }
                else
                {
                    pathReporte = "Estados de Cuenta.rpt";
                }

                // Mail is sent only when sending was requested and at least one address passed
                // validation.
                if (correos.Count > 0 & envio)
                {
                    // An empty sel, meaning no user row was found, goes to Outlook. Any other send
                    // type uses SMTP with whatever server values were collected above.
                    if (sel.Equals("") || sel.Equals(""))
                    {
                        // The last collected client id is passed as the client for the mail
                        // record.
                        EnviarCorreo.MandaCorreoOutlook(asunto, string.Join(",", correos), html, plantillaID, iIdEmpresa, Convert.ToInt32(clientes.Last()), RFCCliente, RazonCliente, idUsuario, pathReporte);
                    }
                    else
                    {
                        // The password is decrypted only when one is stored, since it is kept
                        // encrypted in both source tables.
                        if (pwd != "")
                        {
                            pwd = iniReader.Desencriptar(pwd, Cuenta.clsAccesoINI.Llave);
                        }

                        EnviarCorreo.MandaCorreoSMTP(asunto, string.Join(",", correos), html, plantillaID, smtpServer, pwd, iIdEmpresa, idUsuario, Convert.ToInt32(clientes.Last()), RFCCliente, RazonCliente, pathReporte);
                    }
                }              
            }
                #endregion
            #endregion
        }
        #endregion



    }
}
