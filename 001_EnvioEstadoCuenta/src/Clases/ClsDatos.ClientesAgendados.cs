/*
 * Queries the company's commercial database for collection work: clients with open invoices and
 * their agenda data, the open documents of one client, a promise-to-pay report and the email
 * templates, and records a status note per document. Each reading method gets a connection from
 * ConSql and continues only when it is non-null and open, otherwise returning an empty list. It
 * then assembles the select list, source joins, WHERE and GROUP/ORDER texts and hands them to
 * funciones.getSelectQueryBusquedaGrid or _mn.Sql_Transac. The grid results come back inside _mdtl
 * entries with a fixed alias. Every user-supplied text value goes through TextoSql before being
 * concatenated into SQL.
 */
#region

using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using ClassLibLanleLin;
using sku_6;
using EnvioEstadoCuenta.Schema;

#endregion

namespace EnvioEstadoCuenta.Clases
{
    internal partial class ClsDatos
    {
        /// <summary>
        ///     Obtiene lista de clientes desde el servidor SQL
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="pendienteInt">Parámetro global de días de intersección pendientes</param>
        /// <param name="pendienteExt">Parámetro global de días extendidos pendientes</param>
        /// <param name="idUsuario"></param>
        /// <param name="agente"></param>
        /// <param name="agenNoAgen"></param>
        /// <param name="incluirRemisiones"></param>
        /// <param name="DocNoTim"></param>
        /// <returns>Objeto DataSet</returns>
        public List<_mdtl> ClientesAgendados(string empresa, string pendienteInt, string pendienteExt,
            string idUsuario = "", int agente = -1, bool agenNoAgen = true, bool incluirRemisiones = false,
            string DocNoTim = "")
        {
            var filtroSQL = new List<string>(); // Filtros para la consulta SQL
            var datosSKY = new List<_mdtl>(); // Datos en el formato esperado por DataGridView
            // Connection to the company-specific commercial database; the query is only built and
            // run when it comes back open.
            var con = ConSql.doConexionSQLBDComercial(empresa); // Conexión a la base de datos

            /* Constructor de Strings en pro a la eficiencia de memoria */
            var strSKY = new StringBuilder();
            var strSQL = new StringBuilder();

            // When the caller passes this exact marker value, the text is appended as one more
            // WHERE condition joined with AND.
            if (DocNoTim.Equals("SWCGxMWT"))
                filtroSQL.Add("#tdoc_cobranza");
            // Document types kept: by default only 'F' and 'REM'; with incluirRemisiones set, 'ND'
            // documents are added as well.
            if (!incluirRemisiones)
                filtroSQL.Add("e.CTIPO IN ('F','REM')");

            else filtroSQL.Add("e.CTIPO IN('F','REM', 'ND')");
            // Only documents with an outstanding balance count, e.g. total 1000 with 400 paid
            // leaves 600 and is kept, while 1000 fully paid gives 0 and is dropped.
            filtroSQL.Add("(e.CTOTAL - e.CPAGOSAPLICADOS) > 0");
            // pendienteInt and pendienteExt are inserted verbatim inside IN (...), so each must
            // already be a comma-separated list of valid SQL values. A document passes if it is
            // pending or in the first list, and it must also be in the second list.
            filtroSQL.Add("(e.CESTATUS = 'P' OR CFOLIO IN (" + pendienteInt + ")) AND (e.CFOLIO IN (" + pendienteExt + "))");
            filtroSQL.Add("e.CCANCELADO = 0");
            // Excludes clients whose own status is 'B'.
            filtroSQL.Add("cli.CESTATUS<>'B'");

            // campos becomes the GROUP BY column list, so there is one row per client even when
            // the client has many open documents.
            var campos = new List<string>();
            string condicion = "";
            // agenNoAgen true selects scheduled clients: an active agenda row, optionally narrowed
            // to one user and one sales agent.
            if (agenNoAgen)
            {
                filtroSQL.Add("c.CESTATUS = 'A'");
                if (idUsuario != "")
                    filtroSQL.Add("c.CIDUSUARIO = " + TextoSql(idUsuario));
                // The default of -1 means no agent filter; agent id 0 is still applied.
                if (agente > -1)
                {
                    filtroSQL.Add(string.Format("cli.CIDAGENTE = {0}", agente));
                }
                campos.Add("cli.CGLOSA");

            }
            else
            {
                // Unscheduled mode: because TBL_CLIENTE_AGENDA is LEFT JOINed, this keeps clients
                // whose agenda row has no user as well as clients with no agenda row at all.
                filtroSQL.Add("c.CIDUSUARIO IS NULL");
                // This text is appended right after FACTF01 in the derived table on the join to e.
                condicion = " CIDCLIENTE";
            }
            // Every non-aggregated column in the select list must also appear here, or SQL Server
            // rejects the GROUP BY.
            campos.Add("cli.CIDCLIENTE");
            campos.Add("cli.CRAZONSOCIAL");
            campos.Add("cli.CRFC");
            campos.Add("cli.CTIPOCLIENTE");
            campos.Add("cli.CGLOSA");
            campos.Add("cli.CDIACOB");
            campos.Add("CESTADO");
            campos.Add("cli.CINTERES");
            campos.Add("cli.CENVIOESTADOCTA");
            campos.Add("cli.CNUEVO");
            campos.Add("cli.CCALLE");
            campos.Add("cli.CNUMEROEXTERIOR");
            campos.Add("cli.CNUMEROINTERIOR");
            campos.Add("cli.CCOLONIA");
            campos.Add("cli.CMUNICIPIO");
            campos.Add("cli.CESTADO");
            campos.Add("cli.CPAIS");
            campos.Add("cli.CCODIGOPOSTAL");

            var columnsAgrupados = "";
            // Scheduled clients are ordered by reminder date, earliest first; unscheduled ones
            // alphabetically by company name.
            if (agenNoAgen)
                columnsAgrupados = "GROUP BY " + string.Join(", ", campos) + " ORDER BY c.CFECHARECORDATORIO ASC";
            else
                columnsAgrupados = "GROUP BY " + string.Join(", ", campos) + " ORDER BY cli.CRAZONSOCIAL ASC";

            // All filters are ANDed; filtroSQL is never empty here, so the WHERE clause always has
            // at least the fixed conditions.
            var strWhere = "WHERE " + string.Join(" AND ", filtroSQL);

            // On a null or closed connection no query runs and the returned list is empty, so
            // callers must handle zero entries.
            if (con != null && con.State == ConnectionState.Open)
            {
                /* Armado del query SQL */
                strSKY.AppendLine("cli.CIDCLIENTE as [ID],");
                strSKY.AppendLine("cli.CRAZONSOCIAL as [RS],");
                strSKY.AppendLine("cli.CRFC,");
                strSKY.AppendLine("cli.CTIPOCLIENTE,");
                strSKY.AppendLine("cli.CGLOSA,");
                strSKY.AppendLine("cli.CDIACOB,");
                strSKY.AppendLine("cli.CINTERES,");
                strSKY.AppendLine("cli.CENVIOESTADOCTA,");
                strSKY.AppendLine("cli.CNUEVO,");
                strSKY.AppendLine("cli.CCALLE,");
                strSKY.AppendLine("cli.CNUMEROEXTERIOR,");
                strSKY.AppendLine("cli.CNUMEROINTERIOR,");
                strSKY.AppendLine("cli.CCOLONIA,");
                strSKY.AppendLine("cli.CMUNICIPIO,");
                strSKY.AppendLine("cli.CESTADO,");
                strSKY.AppendLine("cli.CPAIS,");
                strSKY.AppendLine("cli.CCODIGOPOSTAL,");
                // Agenda contact columns come from the LEFT JOIN and are NULL for clients without
                // an agenda row.
                strSKY.AppendLine("c.CMEDIOCONTACTO, c.CCONTACTO, c.CTELEFONO, c.CCORREO,");
                strSKY.AppendLine("c.CFECHARECORDATORIO, c.CFECHASUSPENSIONTEMP,");
                // The extra columns only exist in scheduled mode; the last line carries no
                // trailing comma because it ends the select list.
                if (agenNoAgen)
                {
                    // Style 120 gives 'yyyy-mm-dd hh:mi:ss' and varchar(10) keeps only
                    // 'yyyy-mm-dd', so the date travels as text.
                    strSKY.AppendLine("CONVERT(varchar(10), c.CFECHAENVIO, 120) as CENVIO, cli.CGLOSA as CAGENTE, u.CNOMBRE AS USUARIO, lc.CGLOSA AS ESTATUS, lc.CIDESTATUSCONTCLIENTE as [idestatus]");
                }
                else
                {
                    strSKY.AppendLine("CONVERT(varchar(10), c.CFECHAENVIO, 120) as CENVIO");
                }

                // CLIE01 drives the query; all other tables hang off it with LEFT JOINs, and the
                // filters on e.* then drop clients that have no qualifying invoice.
                strSQL.AppendLine("CLIE01 cli");
                strSQL.AppendLine("   LEFT JOIN TBL_CLIENTE_AGENDA c on cli.CIDCLIENTE = c.CIDCLIENTE");
                strSQL.AppendLine("    LEFT JOIN TBL_USUARIOSAUTORIZADOS u ON c.CIDUSUARIO = u.CIDUSUARIO");
                strSQL.AppendLine("    LEFT JOIN TBL_ESTATUSCONTACTOCLIENTE lc ON c.CIDESTATUSCONTCLIENTE = lc.CIDESTATUSCONTCLIENTE");
                strSQL.AppendLine("   LEFT JOIN");
                strSQL.AppendLine("      (SELECT * FROM FACTF01" + condicion + ") e ON e.CIDCLIENTE = cli.CIDCLIENTE");
                strSQL.AppendLine("    LEFT JOIN TBL_MOTIVORECORDATORIO lm ON c.CIDMOTIVORECORDATORIO = lm.CIDMOTIVORECORDATORIO");

                // The FROM text, select list, WHERE clause and GROUP/ORDER text are passed
                // separately for the helper to run against con.
                var tableInfo = funciones.getSelectQueryBusquedaGrid(strSQL.ToString(), strSKY.ToString(),
                    strWhere, con, columnsAgrupados);

                // Asigna los datos del cliente
                datosSKY.Add(new _mdtl
                {
                    alias = "Cliente",
                    datos = tableInfo
                });
            }

            // Holds one entry aliased "Cliente" on success, none otherwise.
            return datosSKY;
        }

        /// <summary>
        ///     Obtiene lista de documentos desde el servidor SQL
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="pendienteInt">Parámetro global de días de intersección pendientes</param>
        /// <param name="pendienteExt">Parámetro global de días extendidos pendientes</param>
        /// <param name="idCliente">Código de identificación</param>
        /// <param name="idUsuario"></param>
        /// <param name="agente"></param>
        /// <param name="agenNoAgen"></param>
        /// <param name="incluirRemisiones"></param>
        /// <param name="DocNoTim"></param>
        /// <returns>Objeto DataSet</returns>
        public List<_mdtl> DocumentosAgendados(string empresa, string pendienteInt, string pendienteExt, string idCliente,
            string idUsuario = "", int agente = -1, bool agenNoAgen = true, bool incluirRemisiones = false,
            string DocNoTim = "")
        {
            var filtroSQL = new List<string>(); // Filtros para la consulta SQL
            var datosSKY = new List<_mdtl>(); // Datos en el formato esperado por DataGridView
            var con = ConSql.doConexionSQLBDComercial(empresa); // Conexión a la base de datos
            /* Constructor de Strings en pro a la eficiencia de memoria */
            var strSKY = new StringBuilder();
            var strSQL = new StringBuilder();
            // With the marker value, this text is appended to the end of the CLIE01 join line
            // below.
            var firstSQL = DocNoTim.Equals("SWCGxMWT") ? " #tdoc_profoliacion" : string.Empty; 

            // Same scheduled and unscheduled filters as ClientesAgendados, so the documents listed
            // match the client list produced by the same arguments.
            if (agenNoAgen)
            {
                filtroSQL.Add("c.CESTATUS = 'A'");
                if (idUsuario != "")
                    filtroSQL.Add("c.CIDUSUARIO = " + TextoSql(idUsuario));
                if (agente > -1)
                {
                    filtroSQL.Add(string.Format("cli.CIDAGENTE = {0}", agente));
                }
            }
            else
                filtroSQL.Add("c.CIDUSUARIO IS NULL");

            if (!incluirRemisiones)
                filtroSQL.Add("e.CTIPO IN ('F','REM')");

            else filtroSQL.Add("e.CTIPO IN ('F','REM', 'ND')");
            filtroSQL.Add("(e.CTOTAL - e.CPAGOSAPLICADOS) > 0");
            filtroSQL.Add("(e.CESTATUS = 'P' OR CFOLIO IN (" + pendienteInt + ")) AND (e.CFOLIO IN (" + pendienteExt + "))");
            filtroSQL.Add("e.CCANCELADO = 0");
            // Restricts the result to the one client selected, quoted through TextoSql.
            filtroSQL.Add("e.CIDCLIENTE = " + TextoSql(idCliente));
            // One row per folio, latest due date first; cvence is 'yyyy-mm-dd' text, so sorting it
            // as text gives the same order as sorting by date.
            var TEMP = "GROUP BY e.CFOLIO ORDER BY cvence DESC";

            var strWhere = "WHERE " + string.Join(" AND ", filtroSQL);

            if (con != null && con.State == ConnectionState.Open)
            {
                /* Armado del query SQL */
                strSKY.AppendLine("e.CIDDOCUMENTO as [ID],");
                strSKY.AppendLine("e.CFOLIO as [Folio],");
                strSKY.AppendLine("CONVERT(varchar(10), e.CFECHA, 120) as [CFECHA],");
                strSKY.AppendLine("CONVERT(varchar(10), e.CFECHAVENCIMIENTO, 120) as [cvence],");
                // Days from today to the due date: positive when still to come, negative when
                // overdue, e.g. due five days ago gives -5.
                strSKY.AppendLine("DATEDIFF(day, GETDATE(), e.CFECHAVENCIMIENTO) as [diferencia],");
                strSKY.AppendLine("e.CTOTAL as [CTOTAL],");
                strSKY.AppendLine("e.CPAGOSAPLICADOS as [CPAGOSAPLICADOS],");
                // Balance column, computed with the same expression used in the WHERE filter.
                strSKY.AppendLine("(e.CTOTAL - e.CPAGOSAPLICADOS) as [saldo],");
                strSKY.AppendLine("e.CTIPO,");
                strSKY.AppendLine("e.CESTATUS,");
                strSKY.AppendLine("e.CIDCLIENTE,");
                // Unscheduled mode selects NULL placeholders so both modes return the same column
                // set.
                if (agenNoAgen)
                {
                    strSKY.AppendLine("lc.CGLOSA as [estatus],");
                    strSKY.AppendLine("lc.CIDESTATUS as [idestatus],");
                }
                else
                {
                    strSKY.AppendLine("NULL as [estatus],");
                    strSKY.AppendLine("NULL as [idestatus],");
                }
                strSKY.AppendLine("e.CSERIE,");
                strSKY.AppendLine("e.CMONEDA,");
                strSKY.AppendLine("e.CUUID,");
                strSKY.AppendLine("e.CFOLIOFISCAL,");
                strSKY.AppendLine("e.CMETODOPAGO,");
                strSKY.AppendLine("e.CTERMINOS,");
                strSKY.AppendLine("e.CIDAGENTE,");
                strSKY.AppendLine("cli.CRAZONSOCIAL,");
                strSKY.AppendLine("cli.CRFC,");
                strSKY.AppendLine("cli.CGLOSA,");
                strSKY.AppendLine("cli.CDIACOB,");
                strSKY.AppendLine("fp.CCODIGOBANCO,");
                strSKY.AppendLine("e.CIDESTATUSCADUCADO");

                // TBL_ESTATUS is only joined in scheduled mode, matching the lc columns selected
                // above.
                if (agenNoAgen)
                {
                    strSQL.AppendLine("FACTF01 e LEFT JOIN TBL_CLIENTE_AGENDA c on e.CIDCLIENTE = c.CIDCLIENTE LEFT JOIN TBL_ESTATUS lc ON c.CIDESTATUS = lc.CIDESTATUS");
                }
                else
                {
                    strSQL.AppendLine("FACTF01 e LEFT JOIN TBL_CLIENTE_AGENDA c on e.CIDCLIENTE = c.CIDCLIENTE");
                }
                strSQL.AppendLine("   LEFT JOIN CLIE01 cli ON e.CIDCLIENTE = cli.CIDCLIENTE" + firstSQL);
                // Derived table fp reduces payment lines to one row per document, exposing the
                // bank code of the form of payment for each invoice.
                strSQL.AppendLine("      LEFT JOIN (SELECT rb.CIDDOCUMENTO, CCODIGOBANCO FROM FACTFPAGOSLINE01 p");
                strSQL.AppendLine("      LEFT JOIN REBA01 rb ON rb.CIDREFERENCIA=p.CIDPAGO LEFT JOIN TBL_MOVIMIENTOSBANCOS mb ON rb.CFOLIO=mb.CFOLIO");
                strSQL.AppendLine("      LEFT JOIN TBL_FORMAPAGO fp ON fp.CIDFORMAPAGO=rb.CIDFORMADEPAGOSAT LEFT JOIN TBL_BANCOS bc ON bc.CIDBANCO=mb.CIDBANCO");
                strSQL.AppendLine("     GROUP BY rb.CIDDOCUMENTO) fp ON fp.CIDDOCUMENTO=e.CIDDOCUMENTO");

                // TEMP supplies the GROUP BY and ORDER BY text.
                var tableInfo = funciones.getSelectQueryBusquedaGrid(strSQL.ToString(), strSKY.ToString(),
                    strWhere, con, TEMP);


                // Asigna la información de los documentos 
                datosSKY.Add(new _mdtl
                {
                    alias = "Documentos",
                    datos = tableInfo
                });
            }

            return datosSKY;
        }


        /// <summary>
        /// Reads email templates (id, code, subject, body) from the application's own database, not
        /// the company database; a blank or whitespace id returns every template.
        /// </summary>
        public List<_mdtl> InformacionPlantillas(string idplantilla = "")
        {
            var Queries = new List<_mqry>();
            var msg = new List<_mdtl>();
            var filtroSQL = new List<string>(); // Filtros para la consulta SQL

            var conn = ConSql.doConexionSQL();
            var SQL = new _mn();
            var fields = new Dictionary<string, string>();
            bool redOnly = false;

            if (conn != null && conn.State == ConnectionState.Open)
            {
                // Dictionary keys are column expressions, with the alias written after a space;
                // the values are left empty.
                fields.Add(TBL_ContenidoCorreos._001_Id, "");
                fields.Add(TBL_ContenidoCorreos.Codigo, "");
                fields.Add(TBL_ContenidoCorreos.Asunto + " ASUNTOCORREO", "");
                fields.Add(TBL_ContenidoCorreos.Contenido + " CUERPOCORREO", "");
                // Single quotes in the id are doubled so it stays one quoted literal.
                if (idplantilla.Trim() != "") filtroSQL.Add(TBL_ContenidoCorreos._001_Id + " = '" + idplantilla.Replace("'", "''") + "'");

                Queries.Add(new _mqry
                {
                    _fld = fields,
                    _tbl = DB.DBNAME + ".dbo." + TBL_ContenidoCorreos.DBTABLE,
                    _whr = filtroSQL
                });
                // Sql_Transac writes its results into msg through the ref parameter; msg stays
                // empty when the connection is not open.
                SQL.Sql_Transac(Queries, ref msg, ref redOnly, conn, 1);
            }

            return msg;
        }

        /// <summary>
        /// Lists invoices with promise-to-pay records whose promise date falls between inicio and
        /// fin, inclusive, for clients with no active promise.
        /// </summary>
        public List<_mdtl> ReporteGeneralPromesas(string empresa, string inicio, string fin, int idagente)
        {
            var Queries = new List<_mqry>();
            var msg = new List<_mdtl>();
            var filtroSQL = new List<string>(); // Filtros para la consulta SQL

            var con = ConSql.doConexionSQLBDComercial(empresa);
            var SQL = new _mn();
            var fields = new Dictionary<string, string>();
            bool redOnly = false;
            var sqlQuery = new StringBuilder();

            if (con != null && con.State == ConnectionState.Open)
            {
                fields.Add("e.CIDCLIENTE as Cliente", "");
                fields.Add("cli.CRAZONSOCIAL as RazonSocial", "");
                fields.Add("e.CFOLIOFISCAL", "");
                fields.Add("CONVERT(varchar(10), e.CFECHA, 120) as CFECHA", "");
                fields.Add("CONVERT(varchar(10), e.CFECHAVENCIMIENTO, 120) as CFECHAVENCIMIENTO", "");
                fields.Add("e.CTOTAL", "");
                fields.Add("e.CPAGOSAPLICADOS as CPAGOAPLICADOS", "");
                fields.Add("p.CIDPROMESA", "");
                fields.Add("CONVERT(varchar(10), p.CFECHAPROMESA, 120) as CFECHAPROMESA", "");
                fields.Add("CONVERT(varchar(10), p.CFECHARECORDATORIO, 120) as CFECHARECORDATORIO", "");
                fields.Add("p.NOTA", "");
                fields.Add("u.CNOMBRE AS USUARIO", "");
                fields.Add("CONVERT(varchar(10), p.CFECHASYS, 120) AS FECHAGEST", "");
                fields.Add("cli.CRAZONSOCIAL as RAZONSOCIAL", "");
                fields.Add("cli.CGLOSA AS CAGENTE", "");

                // The invoice table name is built from the configured exercise id, unlike the
                // fixed FACTF01 used by the other queries.
                sqlQuery.AppendLine("FACTF" + LibDatosCfg.IdEjercicio + " e");
                sqlQuery.AppendLine("   LEFT JOIN CLIE01 cli ON e.CIDCLIENTE = cli.CIDCLIENTE");
                // INNER JOIN keeps only invoices that have at least one promise detail for the
                // same client and document.
                sqlQuery.AppendLine(
                    "   INNER JOIN TBL_PROMESASCLIENTESDETALLE p ON p.CIDCLIENTE=e.CIDCLIENTE AND p.CIDDOCUMENTO=e.CIDDOCUMENTO");
                sqlQuery.AppendLine("   LEFT JOIN TBL_USUARIOSAUTORIZADOS u ON p.CIDUSUARIO = u.CIDUSUARIO");

                sqlQuery.AppendLine(
                    "   LEFT JOIN TBL_ESTATUS lc ON p.CIDESTATUS = lc.CIDESTATUS");
                
           
                filtroSQL.Add("e.CTIPO<>'ND'");
                // Keeps documents that are pending or whose balance is zero or more.
                filtroSQL.Add("(e.CESTATUS = 'P'OR CTOTAL-CPAGOSAPLICADOS>=0)");
                // Both bounds go in as quoted text, so inicio and fin must be in a date format the
                // server can convert.
                filtroSQL.Add("p.CFECHAPROMESA>=" + TextoSql(inicio) + " AND p.CFECHAPROMESA<=" + TextoSql(fin));
                // Only promise details with this exact status id are reported.
                filtroSQL.Add("p.CIDESTATUS = 22481");
                filtroSQL.Add("cli.CESTATUS<>'B'");


                filtroSQL.Add("cli.CIDCLIENTE IS NOT NULL");

                // Here 0 or a negative value means all agents, unlike the -1 default in the other
                // methods.
                if (idagente > 0)
                {
                    filtroSQL.Add(string.Format("cli.CIDAGENTE = {0}", idagente));
                }

                // Drops any client that still has a promise with status 'A' in
                // TBL_PROMESASCLIENTE.
                filtroSQL.Add("(SELECT COUNT(pr.CIDPROMESA)FROM TBL_PROMESASCLIENTE pr WHERE pr.CIDCLIENTE=cli.CIDCLIENTE AND pr.CESTATUS='A') = 0");

                Queries.Add(new _mqry
                {
                    _fld = fields,
                    _tbl = sqlQuery.ToString(),
                    _whr = filtroSQL
                });
                SQL.Sql_Transac(Queries, ref msg, ref redOnly, con, 1);
            }

            return msg;
        }

        /// <summary>
        /// Upserts the status and note of a document in TBL_ESTATUSCADUCADO: it updates the
        /// existing row if one is found for the document, otherwise it inserts one. Returns the
        /// result of that write.
        /// </summary>
        public bool InsertarEstatusRegistro(string empresa, string idDocumento, string idEstatus, string nota)
        {
            var con = ConSql.doConexionSQLBDComercial(empresa);
            bool ban = false;
            string strCampos = "CIDDOCUMENTO";
            string strCampos2 = "TBL_ESTATUSCADUCADO";
            string strWhere = "WHERE CIDDOCUMENTO = " + TextoSql(idDocumento);
            string notaSql = TextoSql(nota);

            // Opens the connection itself when it is not yet open, unlike the reading methods,
            // which only check its state.
            if (con != null)
                if (!(con.State == ConnectionState.Open))
                    con.Open();

            // Existence check: reads only CIDDOCUMENTO from the status table for this document.
            var tableInfo = funciones.getSelectQueryBusquedaGrid(strCampos2, strCampos, strWhere, con, "");

            // A row already exists, so the status and note are overwritten instead of adding a
            // second row.
            if (tableInfo != null && tableInfo.Rows.Count > 0)
            {
                if (!(con.State == ConnectionState.Open))
                    con.Open();

                string strCampos3 = "CIDESTATUS = " + TextoSql(idEstatus) + ", CNOTA = " + notaSql;

                ban = funciones.setUpdateQuery(strCampos2, strCampos3, strWhere, con);
            }
            else
            {
                // Column list and values are kept in the same order: document, status, note.
                string strCampos3 = "CIDDOCUMENTO, CIDESTATUS, CNOTA";
                string strCampos4 = TextoSql(idDocumento) + ", " + TextoSql(idEstatus) + ", " + notaSql;

                if (con != null)
                {
                    if (!(con.State == ConnectionState.Open))
                        con.Open();
                    ban = funciones.setInsertQuery(strCampos2, strCampos3, strCampos4, con);
                }
            }

            // False if the write reports failure, or if the insert branch was skipped because
            // there was no connection.
            return ban;
        }

        /// <summary>
        ///     Devuelve el valor como literal de texto para la base comercial
        /// </summary>
        private static string TextoSql(string valor)
        {
            // Null becomes an empty quoted literal; each backslash is doubled and each single
            // quote doubled, e.g. O'Neil becomes 'O''Neil'.
            return "'" + (valor ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'";
        }
    }
}
