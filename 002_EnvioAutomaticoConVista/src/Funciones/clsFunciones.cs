/*
 * Builds and runs SQL Server queries for an automated account-statement e-mail run, and records
 * failures in a shared log list. RevisionConfiguracion drives one run. It reads the company's send
 * parameters and the sender settings for a user and template, then selects customers with open
 * invoices and reads currencies and extra contacts. For each customer it then fetches the
 * statement rows, builds a spreadsheet with clsExcel, collects valid recipient addresses, sends
 * through clsCorreo.MandaCorreoSMTP, writes a row with InsertBit and pauses. Each query is
 * described as an mdQuerys (table text, a dictionary of column expressions, a list of conditions)
 * and executed by clsQuerys. Every method except leerBit catches its own exceptions, so a caller
 * gets an empty or partly filled result rather than an error.
 */
using EnvioAutomaticoConVista.Clases;
using EnvioAutomaticoConVista.Modelos;
using sku_2;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms.Design;

namespace EnvioAutomaticoConVista.Funciones
{
    /// <summary>
    /// Its methods share the instance fields below, above all the bitacora list. Results go back
    /// through ref parameters or return values, and several callers read the returned columns by
    /// position. The order of entries added to each campos dictionary is therefore part of the
    /// contract between these methods.
    /// </summary>
    class clsFunciones
    {
        #region Variables y Objetos Globales
        /// <summary>
        /// Log file path passed, together with bitacora, to logg._lg in the catch blocks. If
        /// AppData is unset, GetEnvironmentVariable returns null and the concatenation leaves only
        /// "\ConSistemaEnvio\log.txt", which Windows resolves against the current drive.
        /// </summary>
        static string pathError = Environment.GetEnvironmentVariable("AppData") + @"\ConSistemaEnvio\log.txt";
        /// <summary>
        /// Used only in RevisionConfiguracion, where non-empty stored password columns are passed
        /// through Desencriptar before the SMTP call.
        /// </summary>
        mdReader readerIni = new mdReader("");
        /// <summary>
        /// One list shared by every method of an instance. Most methods clear it on entry, so when
        /// RevisionConfiguracion calls ParametrosDeEnvio, CorreoEnvio, ClientesEnvio and the rest,
        /// each nested call drops entries added before it. InsertBit, UpdateDate and
        /// getFormatoFechaSql do not clear it, and their entries join whatever is left.
        /// </summary>
        List<_mdl> bitacora = new List<_mdl>();
        List<_mdl> bitacoraEx = new List<_mdl>();
        /// <summary>
        /// Each catch block in this class hands bitacora and pathError to logg._lg, always with
        /// null as the third argument.
        /// </summary>
        _mn logg = new _mn();
        /// <summary>
        /// Supplies ComprobarFormatoEmail, which every candidate address must pass before joining
        /// the recipient list. The send itself goes through the static clsCorreo.MandaCorreoSMTP,
        /// not through this instance.
        /// </summary>
        clsCorreo envCorreo = new clsCorreo();

        #endregion
        /// <summary>
        /// Appends the id and name of every Moneda row to the caller's list. The list is not
        /// cleared first, so two calls with the same list give duplicate entries.
        /// RevisionConfiguracion matches these ids against each customer row's IDMONEDA and
        /// IDMONEDABASE to get the names passed to CreaExcel.
        /// </summary>
        public void Monedas(SqlConnection conEmpresa, ref List<mdMoneda> moneda)
        {
            Dictionary<string, string> campos = new Dictionary<string, string>();
            List<mdQuerys> lstQuerys = new List<mdQuerys>();
            DataTable dt = new DataTable();
            clsQuerys Querys = new clsQuerys();
            bool process = false;
            bitacora.Clear();
            try
            {
                // The connection is opened only when closed and is never closed here, so later
                // calls on the same connection reuse it.
                if (conEmpresa.State == ConnectionState.Closed)
                {
                    conEmpresa.Open();
                }

                campos.Add("IDMONEDA", "");
                campos.Add("Nombre", "");
                lstQuerys.Add(new mdQuerys { table = "Moneda", campos = campos });
                // No conditions are given, so every currency row is requested. The campos keys are
                // column expressions and their empty values mean nothing is assigned.
                Querys.select(lstQuerys, ref dt, ref process, conEmpresa);

                if (process)
                {
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Positions follow the campos order: 0 is IDMONEDA, 1 is Nombre. A
                            // NULL id makes Convert.ToInt32 throw, and the catch leaves the
                            // entries added so far in the caller's list.
                            moneda.Add(new mdMoneda { idMoneda = Convert.ToInt32(dr[0]), nombre = dr[1].ToString() });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Passing true makes StackTrace read file and line information. The frame at
                // FrameCount - 1 is the outermost one captured, which is this method, so linea is
                // the line here that threw or made the failing call. Without debug symbols
                // GetFileLineNumber returns 0, and the message reads "Línea 0 | " followed by the
                // exception text.
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 0,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });

                logg._lg(bitacora, pathError, null);
            }
        }
        /// <summary>
        /// Selects the invoice rows that RevisionConfiguracion walks, one statement and send per
        /// row. INGRESO is joined to the customer, the stamped CFDI and the customer category. The
        /// date window comes from Configuraciones, read on conn, and the date literal format comes
        /// from getFormatoFechaSql on conEmpresa. A customer with several matching invoices or
        /// category rows appears on several rows, and RevisionConfiguracion reads the twelve output
        /// columns by position.
        /// </summary>
        public void ClientesEnvio(SqlConnection conEmpresa, SqlConnection conn, ref DataTable informacion, List<int> clasificaciones, int idEmpresa, int concepto)
        {
            List<mdQuerys> lstQuerys = new List<mdQuerys>();
            Dictionary<string, string> campos = new Dictionary<string, string>();
            List<string> condiciones = new List<string>();
            List<object> result = new List<object>();
            StringBuilder table = new StringBuilder();
            clsQuerys Querys = new clsQuerys();
            bool process = false;
            // Built only when concepto is positive. For example, concepto 12 gives "AND
            // Ing.IDCONCEPTO = 12"; zero or a negative value gives "", and no concept filter is
            // added.
            string strConcepto = concepto > 0 ? $"AND Ing.IDCONCEPTO = {concepto}" : "";
            bitacora.Clear();
            try
            {
                // Configuraciones appends in order: days (a double), template number, the monthly
                // flag and the range flag. The start and end dates follow only when the monthly
                // flag is false. If ConfigEnvio has no row for idEmpresa, result stays empty, and
                // result[2] below throws ArgumentOutOfRangeException, which is caught and leaves
                // informacion unfilled.
                Configuraciones(conn, ref result, idEmpresa);
                // The format is "" when CfdiConfig holds no recognized DATEFORMAT value.
                // DateTime.ToString("") then falls back to the culture's general "G" pattern.
                string formatFecha = getFormatoFechaSql(conEmpresa);
                // result[2] is the monthly flag. Worked case: result[0] = 2 in May makes the
                // condition MONTH(Ing.FECHA) <= 3 AND YEAR(Ing.FECHA) <= last year, so only
                // January to March of earlier years qualify.
                if (Convert.ToBoolean(result[2]))
                {
                    condiciones.Add($"MONTH(Ing.FECHA) <= MONTH(GETDATE()) - {result[0]} AND YEAR(Ing.FECHA) <= YEAR(GETDATE()) - 1");
                }
                else
                {
                    // result[4] and result[5] hold DateTime values. They are turned into text and
                    // parsed back with the current culture before being formatted with the
                    // server's pattern.
                    DateTime fechan = Convert.ToDateTime(result[4].ToString().Trim());
                    DateTime fecham = Convert.ToDateTime(result[5].ToString().Trim());
                    string d1c = fechan.ToString(formatFecha);
                    string d2c = fecham.ToString(formatFecha);
                    // BETWEEN includes both ends. The quoted literals rely on formatFecha matching
                    // how the server reads dates, as set up in getFormatoFechaSql.
                    condiciones.Add($"Ing.FECHA BETWEEN '{d1c}' AND '{d2c}'");
                }
                // Position order here is 0 IdCliente, 1 Razon, 2 TOTAL, 3 IDMONEDA, 4
                // IDMONEDABASE, 5 to 7 the three e-mail columns, 8 serie, 9 folio, 10 Cta and 11
                // ID. RevisionConfiguracion indexes dr by these positions.
                campos.Add("CLT.IdCliente", "");
                campos.Add("CLT.Razon", "");
                campos.Add("Ing.TOTAL", "");
                campos.Add("Ing.IDMONEDA", "");
                campos.Add("Ing.IDMONEDABASE", "");
                campos.Add("CLT.Email1", "");
                campos.Add("CLT.Email2", "");
                campos.Add("CLT.Email3", "");
                campos.Add("Ing.serie", "");
                campos.Add("Ing.folio", "");
                campos.Add("CLT.Cta", "");
                // The ID column converts IDINGRESO to text, taken as dr[11] for CreaExcel.
                campos.Add("CONVERT(VARCHAR(20), Ing.IDINGRESO) AS ID", "");
                table.AppendLine("INGRESO AS Ing");
                table.AppendLine("LEFT JOIN Cliente AS CLT on CLT.IdCliente = Ing.IdCliente");
                // Canceled CFDI rows are excluded in the ON clause, not in WHERE. An invoice whose
                // only CFDI is canceled still yields a row with NULL CFDI columns, and the
                // FechaTimbrado IS NOT NULL condition below removes it.
                table.AppendLine("LEFT JOIN CFDI on Ing.IDINGRESO = CFDI.IDINGRESO and CFDI.Estatus != 'CANCELADO'");
                table.AppendLine("LEFT JOIN CLIENTECATEGORIA as CLTC on CLT.IdCliente = CLTC.IdCliente");
                condiciones.Add($"Ing.cancelado != 'true'");
                if (strConcepto != ""){
                    condiciones.Add(strConcepto);
                }
                // At least one of the three e-mail columns must be non-empty. A NULL column
                // compares as unknown, so a customer with all three NULL is excluded, while one
                // with a single filled column is kept.
                condiciones.Add($"(CLT.Email1 != '' OR CLT.Email2 != '' OR CLT.Email3 != '')");
                condiciones.Add($"Ing.SALDO > 0");
                condiciones.Add($"CFDI.FechaTimbrado IS NOT NULL");
                // A customer whose CLIENTETIPO is NULL also fails these comparisons and is
                // excluded.
                condiciones.Add($"CLT.CLIENTETIPO != 'PROVE' AND CLT.CLIENTETIPO != 'PROYE' AND CLT.CLIENTETIPO != 'ALMA' AND CLT.CLIENTETIPO != 'GAS'");

                List<string> clasificacionesWhere = new List<string>();
                string whereClasificaciones = "";
                // The list index gives the column number, and a value of zero or less skips that
                // column but still advances pos. Worked case: [0, 7, 0, 3] produces
                // "((Clasificacion2 = 7) OR (Clasificacion4 = 3))". An all-zero list adds no
                // classification condition.
                if (clasificaciones.Count > 0)
                {
                    int pos = 1;
                    foreach (int item in clasificaciones)
                    {
                        if (item > 0) {
                            clasificacionesWhere.Add($"(Clasificacion{pos} = {item})");
                        }
                        pos += 1;
                    }
                    if (clasificacionesWhere.Count > 0)
                    {
                        whereClasificaciones = $"({string.Join(" OR ", clasificacionesWhere)})";
                        condiciones.Add(whereClasificaciones);
                    }
                }

                // The table text carries the joins, so the FROM part is the whole StringBuilder
                // content, newlines included.
                lstQuerys.Add(new mdQuerys { table = table.ToString(), campos = campos, condicion = condiciones });
                if (conEmpresa.State == ConnectionState.Closed)
                {
                    conEmpresa.Open();
                }
                // informacion is filled by reference. When an exception is thrown earlier, this
                // call never runs and the caller's table keeps whatever it held before.
                Querys.select(lstQuerys, ref informacion, ref process, conEmpresa);
            }
            catch (Exception ex)
            {
                // Same line-number extraction as in Monedas. The entry goes to the log only on
                // failure.
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });

                logg._lg(bitacora, pathError, null);
            }
        }
        /// <summary>
        /// Fetches the statement rows of one customer. Unlike ClientesEnvio, the date window comes
        /// from the first row of dtParametrosEnvio, not from Configuraciones, and the
        /// positive-balance filter applies only when chkMensualActual is "1". The process flag is
        /// written only by the select. If conEmpresa is null, or the code throws before the query,
        /// the flag keeps the caller's value.
        /// </summary>
        public void EstadosCuenta(SqlConnection conEmpresa, int cliente, ref DataTable informacion, ref bool process, int concepto, DataTable dtParametrosEnvio)
        {
            List<mdQuerys> lstQuerys = new List<mdQuerys>();
            // Clear drops the rows but keeps the columns of the table passed in.
            informacion.Clear();
            Dictionary<string, string> campos = new Dictionary<string, string>();
            List<string> condiciones = new List<string>();
            StringBuilder table = new StringBuilder();
            clsQuerys Querys = new clsQuerys();
            bitacora.Clear();
            string strConcepto = concepto > 0 ? $"AND Ing.IDCONCEPTO = {concepto}" : "";
            try
            {
                campos.Add("Ing.FECHA", "");
                campos.Add("Ing.IDINGRESO", "");
                // Saldo is the smaller of the invoice balance and the sum of its detail amounts
                // matched by INDICEIMPORTADOR. For example, SALDO 500 with details summing to 300
                // gives 300, and SALDO 200 gives 200. With no detail rows the sum is NULL, the
                // comparison is unknown, and IIF returns SALDO.
                campos.Add("IIF(Ing.SALDO > (select SUM(Det.IMPORTE) from INGRESODETALLE Det  WHERE Det.INDICEIMPORTADOR = Ing.INDICEIMPORTADOR), (select SUM(Det.IMPORTE) from INGRESODETALLE Det  WHERE Det.INDICEIMPORTADOR = Ing.INDICEIMPORTADOR) ,Ing.SALDO) AS Saldo", "");
                campos.Add("Ing.serie", "");
                campos.Add("Ing.folio", "");
                campos.Add("CLT.Razon", "");
                campos.Add("Ing.TOTAL", "");
                campos.Add("Ing.fechaVencimi", "");
                campos.Add("Ing.DIASPAGO", "");
                campos.Add("Ing.NumParcialidad", "");
                campos.Add("CFDI.METODOPAGO", "");
                campos.Add("CFDI.UUID", "");
                campos.Add("Ing.Usuario AS Vendedor", "");
                campos.Add("Ing.cancelado", "");
                campos.Add("Ing.IDMONEDA", "");
                campos.Add("Ing.IDMONEDABASE", "");
                // Text copy of IDINGRESO, the same expression ClientesEnvio uses for its ID
                // column.
                campos.Add("CONVERT(VARCHAR(20), Ing.IDINGRESO) AS ID", "");
                campos.Add("CLT.RazonFiscal AS Razon", "");
                table.AppendLine("INGRESO AS Ing");
                table.AppendLine("LEFT JOIN Cliente AS CLT on CLT.IdCliente = Ing.IdCliente");
                table.AppendLine("LEFT JOIN CFDI on Ing.IDINGRESO = CFDI.IDINGRESO and CFDI.Estatus != 'CANCELADO'");
                table.AppendLine("LEFT JOIN CLIENTECATEGORIA as CLTC on CLT.IdCliente = CLTC.IdCliente");

                // The customer id is written into the SQL text as an integer literal.
                condiciones.Add($"Ing.IdCliente = {cliente}");
                condiciones.Add("Ing.cancelado != 'true'");
                if (strConcepto != "")
                {
                    condiciones.Add(strConcepto);
                }
                condiciones.Add($"(CLT.Email1 != '' OR CLT.Email2 != '' OR CLT.Email3 != '')");
                condiciones.Add("CFDI.FechaTimbrado IS NOT NULL");
                condiciones.Add($"CLT.CLIENTETIPO != 'PROVE' AND CLT.CLIENTETIPO != 'PROYE' AND CLT.CLIENTETIPO != 'ALMA' AND CLT.CLIENTETIPO != 'GAS'");
                bool mesActual = false;
                int numMeses = 0;
                string d1c = "";
                string d2c = "";
                string chkMensualActual = string.Empty;
                // Only the first parameter row is read. With a null or empty table the defaults
                // stand: mesActual false, numMeses 0 and empty date strings.
                if (dtParametrosEnvio!=null && dtParametrosEnvio.Rows.Count > 0)
                {
                    // The flag is stored as a number. Convert.ToInt32 then ToBoolean makes 0 false
                    // and any other value true, and a DBNull value throws InvalidCastException
                    // into the catch.
                    mesActual = Convert.ToBoolean(Convert.ToInt32(dtParametrosEnvio.Rows[0]["chk_mes_actual"]));
                    numMeses = Convert.ToInt32(dtParametrosEnvio.Rows[0]["numero_de_meses"]);
                    d1c = dtParametrosEnvio.Rows[0]["fecha_i"].ToString().Trim();
                    d2c = dtParametrosEnvio.Rows[0]["fecha_f"].ToString().Trim();
                    chkMensualActual = dtParametrosEnvio.Rows[0]["chkMensualActual"].ToString();
                }
                // Only the exact text "1" adds the positive-balance condition; any other text
                // leaves statements with a zero balance included.
                if (chkMensualActual.Equals("1")) condiciones.Add("Ing.SALDO > 0");

                // Worked case: numMeses 1 in March gives MONTH(Ing.FECHA) <= 2 AND YEAR(Ing.FECHA)
                // <= last year.
                if (mesActual)
                {
                    condiciones.Add($"MONTH(Ing.FECHA) <= MONTH(GETDATE()) - {numMeses} AND YEAR(Ing.FECHA) <= YEAR(GETDATE()) - 1");
                }
                else
                {
                    // With the empty defaults, Convert.ToDateTime("") throws FormatException. The
                    // catch then leaves informacion empty for this customer.
                    string formatFecha = getFormatoFechaSql(conEmpresa);
                    d1c = Convert.ToDateTime(d1c).ToString(formatFecha);
                    d2c = Convert.ToDateTime(d2c).ToString(formatFecha);
                    condiciones.Add($"Ing.FECHA BETWEEN '{d1c}' AND '{d2c}'");
                }
                lstQuerys.Add(new mdQuerys { table = table.ToString(), campos = campos, condicion = condiciones });
                // A null connection skips the query without logging, and informacion stays
                // cleared.
                if (conEmpresa != null)
                {
                    if (conEmpresa.State==ConnectionState.Closed) {
                        conEmpresa.Open();
                    }
                    // The outcome entries below are added to bitacora only; logg._lg is called
                    // from the catch block.
                    Querys.select(lstQuerys, ref informacion, ref process, conEmpresa);
                    if (process)
                    {
                        if (informacion.Rows.Count > 0)
                        {
                            bitacora.Add(new _mdl()
                            {
                                _tl = "EnvioCorreo",
                                _sc = 2,
                                _te = 0,
                                _dt = DateTime.Now,
                                _ml = $"Consulta con rows"
                            });
                        }
                    }
                    else
                    {
                        bitacora.Add(new _mdl()
                        {
                            _tl = "EnvioCorreo",
                            _sc = 2,
                            _te = 1,
                            _dt = DateTime.Now,
                            _ml = "Consulta con fallo"
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Same outermost-frame line lookup as the other catch blocks, logged with its own
                // section values.
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 2,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });

                logg._lg(bitacora, pathError, null);
            }
        }
        /// <summary>
        /// Reads the ConfigEnvio row or rows for the company into informacion, with 26 columns in
        /// the order added. EstadosCuenta reads some of them by name. RevisionConfiguracion reads
        /// positions 14, 17 to 19 and 21 to 25 by index and two more by name, so inserting or
        /// reordering entries here shifts what those positions return.
        /// </summary>
        public void ParametrosDeEnvio(ref DataTable informacion, ref bool process, int idEmpresa, SqlConnection con)
        {
            Dictionary<string, string> campos = new Dictionary<string, string>();
            List<mdQuerys> lstQuerys = new List<mdQuerys>();
            List<string> condiciones = new List<string>();
            clsQuerys Querys = new clsQuerys();
            bitacora.Clear();
            try
            {
                campos.Add("fecha_i", "");
                campos.Add("fecha_f", "");
                campos.Add("chk_del_mes", "");
                campos.Add("dias", "");
                campos.Add("chk_factura_vigente", "");
                campos.Add("chk_factura_canceladas", "");
                campos.Add("chk_factura_pagadas", "");
                campos.Add("chk_nota_credito", "");
                campos.Add("chk_pago_adelantado", "");
                campos.Add("chk_config_numplantilla", "");
                campos.Add("chk_config_contrasena", "");
                campos.Add("chk_por_Factura", "");
                campos.Add("chkEdoCtaParcialidades", "");
                campos.Add("chkRegistrosHistorico", "");
                campos.Add("chkFacturasPendientes", "");
                campos.Add("chkPlantillasCorreo", "");
                campos.Add("chkBienvenidaClientes", "");
                campos.Add("chkEstadoCuentaBitacora", "");
                campos.Add("chkDetecciongastos", "");
                campos.Add("chk_mensual", "");
                campos.Add("chk_en_rango", "");
                campos.Add("mostrarUUIDPUE", "");
                campos.Add("FormatoEdoCta", "");
                campos.Add("chkMensualActual", "");
                campos.Add("numero_de_meses", "");
                campos.Add("chk_mes_actual", "");
                // The company id is written into the SQL text as an integer literal.
                condiciones.Add($"IdEmpresa = {idEmpresa}");
                lstQuerys.Add(new mdQuerys { table = "ConfigEnvio", campos = campos, condicion = condiciones });

                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }
                // process comes back from the select. RevisionConfiguracion later uses this flag
                // to decide whether to rebuild the spreadsheet sheet list for each customer.
                Querys.select(lstQuerys, ref informacion, ref process, con);
                if (process)
                {
                    if (informacion.Rows.Count > 0)
                    {
                        bitacora.Add(new _mdl()
                        {
                            _tl = "EnvioCorreo",
                            _sc = 3,
                            _te = 0,
                            _dt = DateTime.Now,
                            _ml = "Consulta con exitosa"
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other catch blocks, this message carries only ex.Message, with no
                // line number.
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 3,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = "Alguna falla en consulta con: " + ex.Message
                });

                logg._lg(bitacora, pathError, null);
            }
        }
        /// <summary>
        /// Appends one mdConfiguracion per CONFIGENVIO row with UTILIZACORREO = 1 to the caller's
        /// list, without clearing it first. Fields are copied by column position, so the campos
        /// order above fixes which index holds which value. A null connection leaves the list
        /// untouched.
        /// </summary>
        public void ObtenerConfiguracionEnvio(ref List<mdConfiguracion> configuracion, ref bool conf, SqlConnection con)
        {
            bitacora.Clear();
            clsQuerys Querys = new clsQuerys();
            try
            {
                List<mdQuerys> lstQuerys = new List<mdQuerys>();
                Dictionary<string, string> campos = new Dictionary<string, string>();
                List<string> condiciones = new List<string>();
                DataTable dtrService = new DataTable();
                bool process = false;
                campos.Add("IdConfig", "");
                campos.Add("Referencia", "");
                campos.Add("IDUsuario", "");
                campos.Add("IDPlantilla", "");
                campos.Add("Clasificacion1", "");
                campos.Add("Clasificacion2", "");
                campos.Add("Clasificacion3", "");
                campos.Add("Clasificacion4", "");
                campos.Add("Clasificacion5", "");
                campos.Add("Clasificacion6", "");
                campos.Add("UsarDia", "");
                campos.Add("Dia", "");
                campos.Add("Retraso", "");
                campos.Add("Unico", "");
                campos.Add("Finalizado", "");
                campos.Add("Proc", "");
                campos.Add("Empresa", "");
                campos.Add("IdEmpresa", "");
                campos.Add("IdConcepto", "");
                campos.Add("Fecha", "");
                campos.Add("Hora", "");
                campos.Add("UTILIZACORREO", "");
                // The flag must equal 1 exactly; rows with any other value, or NULL, are not
                // returned.
                condiciones.Add("UTILIZACORREO = 1");
                lstQuerys.Add(new mdQuerys { table = "CONFIGENVIO", campos = campos, condicion = condiciones });
                if (con!=null)
                {
                    if (con.State==ConnectionState.Closed) { con.Open(); }
                    Querys.select(lstQuerys, ref dtrService, ref process, con);
                    if (process)
                    {
                        if (dtrService.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtrService.Rows)
                            {
                                // The six Clasificacion columns are kept in order, so entry i here
                                // becomes Clasificacion(i + 1) in the filter that ClientesEnvio
                                // builds from this list.
                                List<int> clasificaciones = new List<int> { Convert.ToInt32(dr[4]),
                                Convert.ToInt32(dr[5]),
                                Convert.ToInt32(dr[6]),
                                Convert.ToInt32(dr[7]),
                                Convert.ToInt32(dr[8]),
                                Convert.ToInt32(dr[9]) };
                                // usarDia and unico are true only for the value 1, so 2 gives
                                // false. A DBNull in any converted integer column throws, and the
                                // catch keeps the configurations already appended.
                                configuracion.Add(new mdConfiguracion
                                {
                                    idConfiguracion = Convert.ToInt32(dr[0]),
                                    referencia = dr[1].ToString(),
                                    idUsuario = Convert.ToInt32(dr[2]),
                                    idPlantilla = Convert.ToInt32(dr[3]),
                                    clasificaciones = clasificaciones,
                                    usarDia = Convert.ToInt32(dr[10]) == 1 ? true : false,
                                    fecha = dr[19].ToString(),
                                    hora = dr[20].ToString(),
                                    dia = Convert.ToInt32(dr[11]),
                                    retraso = Convert.ToInt32(dr[12]),
                                    unico = (Convert.ToInt32(dr[13]) == 1) ? true : false,
                                    empresa = dr[16].ToString(),
                                    idEmpresa = Convert.ToInt32(dr[17]),
                                    idConcepto = Convert.ToInt32(dr[18])
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure on one row ends the loop, and the later rows are not read.
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 4,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });
                logg._lg(bitacora, pathError, null);
            }
        }
        /// <summary>
        /// Reads sender settings for one user and template pair into informacion.
        /// RevisionConfiguracion runs nothing else when this yields no rows. A null connection
        /// leaves informacion unchanged.
        /// </summary>
        public void CorreoEnvio(ref DataTable informacion, int idUsuario, int idPlantilla, SqlConnection con)
        {
            clsQuerys Querys = new clsQuerys();
            List<mdQuerys> lstQuerys = new List<mdQuerys>();
            Dictionary<string, string> campos = new Dictionary<string, string>();
            List<string> condiciones = new List<string>();
            bool process = false;
            bitacora.Clear();
            try
            {
                // Positions are 0 Email_Emisor, 1 Credenciales, 2 Contrapass, 3 Email_Emisor1, 4
                // Email_Copia, 5 Puerto, 6 SSL (from p1.Cifrado) and 7 Correo (from m1.Nombre).
                campos.Add("m1.Email_Emisor", "");
                campos.Add("p1.Credenciales", "");
                campos.Add("p1.Contrapass", "");
                campos.Add("p1.Email_Emisor1", "");
                campos.Add("p1.Email_Copia", "");
                campos.Add("p1.Puerto", "");
                campos.Add("p1.Cifrado AS SSL", "");
                campos.Add("m1.Nombre AS Correo", "");

                // Both ids are written into the SQL text as integer literals.
                condiciones.Add(String.Format("p2.IDPlantilla = {0}", idPlantilla));
                condiciones.Add(String.Format("p2.IdUsuario = {0}", idUsuario));
                // Rows join the user's template link to the template and its send method.
                // RevisionConfiguracion reads columns 0 to 2 and 4 to 7 by position.
                lstQuerys.Add(new mdQuerys { table = "PlantillaUsuario p2 INNER JOIN PlantillaCorreos p1 ON p1.IDPlantilla = p2.IDPlantilla INNER JOIN METODOENVIO AS m1 ON m1.IDMETODOENVIO = p1.IDMETODOENVIO", campos = campos, condicion = condiciones });

                // Results are noted in bitacora only; logg._lg runs from the catch block.
                if (con != null)
                {
                    if (con.State == ConnectionState.Closed)
                    {
                        con.Open();
                    }
                    Querys.select(lstQuerys, ref informacion, ref process, con);
                    if (process)
                    {
                        if (informacion.Rows.Count > 0)
                        {
                            bitacora.Add(new _mdl()
                            {
                                _tl = "EnvioCorreo",
                                _sc = 5,
                                _te = 0,
                                _dt = DateTime.Now,
                                _ml = String.Format("La consulta del idUsuario: {0} tiene rows", idUsuario)
                            });
                        }
                    }
                    else
                    {
                        bitacora.Add(new _mdl()
                        {
                            _tl = "EnvioCorreo",
                            _sc = 5,
                            _te = 1,
                            _dt = DateTime.Now,
                            _ml = String.Format("Fallo la consulta del idUsuario: {0}", idUsuario)
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // The message includes the line found through the outermost stack frame.
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 5,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });
                logg._lg(bitacora, pathError, null);
            }
        }
        /// <summary>
        /// Runs one full send cycle for a company, user and template, and stops early when
        /// CorreoEnvio returns no sender rows. tiempo is the pause in milliseconds after each
        /// successful send. One try covers the whole loop, so an exception for any customer, such
        /// as a non-numeric port, ends the run, and later customers receive nothing.
        /// </summary>
        public void RevisionConfiguracion(SqlConnection conEmpresa, SqlConnection con, int idEmpresa, int idUsuario, int idPlantilla, List<int> clasificaciones, int tiempo, int concepto)
        {
            string mail = "";
            string contra = "";
            string destino = "";
            string copia = "";
            string port = "";
            string ssl = "";
            bitacora.Clear();
            try
            {

                #region Apertura de Conexiones

                // Both connections are opened up front and stay open. The helper methods called
                // below reuse them.
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }
                if (conEmpresa.State == ConnectionState.Closed)
                {
                    conEmpresa.Open();
                }
                #endregion
                clsExcel excel = new clsExcel();
                List<mdConfiguracion> configuracion = new List<mdConfiguracion>();
                List<mdDataTable> lstTables = new List<mdDataTable>();
                DataTable dtParametrosEnvio = new DataTable();
                bool process = false;
                // process is set by this call and checked inside the customer loop. It gates
                // whether lstTables is rebuilt for each customer.
                ParametrosDeEnvio(ref dtParametrosEnvio, ref process, idEmpresa, con);
                DataTable datosCorreos = new DataTable();

                // datosCorreos holds the sender rows in CorreoEnvio's column order, read by index
                // further down.
                CorreoEnvio(ref datosCorreos, idUsuario, idPlantilla, con);
                if (datosCorreos.Rows.Count > 0)
                {
                    DataTable dtGBE = new DataTable();
                    List<mdMoneda> monedas = new List<mdMoneda>();
                    bool results = false;

                    // dtGBE can list a customer more than once, once per matching invoice or join
                    // row, and each row leads to its own statement and send.
                    ClientesEnvio(conEmpresa, con, ref dtGBE, clasificaciones, idEmpresa, concepto);
                    Monedas(conEmpresa, ref monedas);
                    // When no contacts exist or the query fails, the returned table has no
                    // columns, which the address loop below checks before calling Select.
                    DataTable lstEmails = ConsultaContactoCliente(conEmpresa);

                    foreach (DataRow dr in dtGBE.Rows)
                    {
                        string monedaalt = "";
                        string monedabase = "";

                        DataTable Table_CV = new DataTable();
                        // Table_CV is new for each customer; results is passed by reference and
                        // set by the select inside EstadosCuenta.
                        EstadosCuenta(conEmpresa, Convert.ToInt32(dr[0]), ref Table_CV, ref results, concepto, dtParametrosEnvio);
                        if (process)
                        {
                            // Two sheets are prepared: the parameter rows and this customer's
                            // statement rows. If the parameter query did not succeed, the list is
                            // not refilled.
                            lstTables.Clear();
                            lstTables.Add(new mdDataTable { nombre = "Parámetros de Envios", datos = dtParametrosEnvio });
                            lstTables.Add(new mdDataTable { nombre = "Estado de Cuenta", datos = Table_CV });
                        }
                        // Currency names are found by a linear scan. An id with no match leaves
                        // the name as "", and with duplicate ids the last match wins.
                        foreach (mdMoneda mon in monedas)
                        {
                            if (Convert.ToInt32(dr[3]) == mon.idMoneda)
                            {
                                monedaalt = mon.nombre;
                            }
                            if (Convert.ToInt32(dr[4]) == mon.idMoneda)
                            {
                                monedabase = mon.nombre;
                            }
                        }

                        // Without statement rows from EstadosCuenta, the customer is skipped with
                        // no spreadsheet, no e-mail and no InsertBit row.
                        if (results)
                        {
                            List<string> emails = new List<string>();
                            bool excelCreado = false;
                            // dr[11] is the ID column built with CONVERT in ClientesEnvio.
                            // mostrarUUIDPUE and FormatoEdoCta are read from the first parameter
                            // row, so this throws when ParametrosDeEnvio returned no rows.
                            excel.CreaExcel(lstTables, dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(),
                                monedaalt, monedabase, "Estado_Cuenta_", ref excelCreado, dr[11].ToString(), conEmpresa, Convert.ToBoolean(dtParametrosEnvio.Rows[0]["mostrarUUIDPUE"]), dtParametrosEnvio.Rows[0]["FormatoEdoCta"].ToString());
                            // excelCreado comes back from CreaExcel, and only a created file leads
                            // to address collection and sending.
                            if (excelCreado)
                            {
                                string subject = "";
                                string logAcceso = "";
                                int ssl2 = 0;
                                emails.Clear();
                                // Addresses are checked once per parameter row, so two rows with
                                // the same flags add each address twice. For mail, copia, port,
                                // ssl and contra, the values from the last row win.
                                foreach (DataRow dr2 in dtParametrosEnvio.Rows)
                                {
                                    // Positions 17, 18 and 19 of the parameter row each gate one
                                    // of the customer's e-mail columns 5, 6 and 7, and the value
                                    // must equal 1.
                                    if (Convert.ToInt32(dr2[17]) == 1)
                                    {
                                        if (envCorreo.ComprobarFormatoEmail(dr[5].ToString()))
                                        {
                                            emails.Add(dr[5].ToString());
                                        }
                                    }
                                    if (Convert.ToInt32(dr2[18]) == 1)
                                    {
                                        if (envCorreo.ComprobarFormatoEmail(dr[6].ToString()))
                                        {
                                            emails.Add(dr[6].ToString());
                                        }
                                    }
                                    if (Convert.ToInt32(dr2[19]) == 1)
                                    {
                                        if (envCorreo.ComprobarFormatoEmail(dr[7].ToString()))
                                        {
                                            emails.Add(dr[7].ToString());
                                        }
                                    }
                                    // Position 14 is converted to a boolean. When true, columns 8,
                                    // 9 and 10 of the customer row also go through the format
                                    // check.
                                    if (Convert.ToBoolean(dr2[14]))
                                    {
                                        if (envCorreo.ComprobarFormatoEmail(dr[8].ToString()))
                                        {
                                            emails.Add(dr[8].ToString());
                                        }
                                        if (envCorreo.ComprobarFormatoEmail(dr[9].ToString()))
                                        {
                                            emails.Add(dr[9].ToString());
                                        }
                                        if (envCorreo.ComprobarFormatoEmail(dr[10].ToString()))
                                        {
                                            emails.Add(dr[10].ToString());
                                        }
                                    }

                                    // Contact addresses come from ConsultaContactoCliente. Column
                                    // 4 there is the e-mail cast to VARCHAR(100). Only contacts of
                                    // the current customer whose address passes the format check
                                    // are added. With no contacts the table has no columns and
                                    // gives no rows.
                                    foreach (var dte in lstEmails.Columns.Count > 0 ? lstEmails.Select($"idcliente={dr[0]}") : new DataRow[0])
                                        if(envCorreo.ComprobarFormatoEmail(dte[4].ToString())) 
                                            emails.Add($"{dte[4]}");
                                    // Default sender values taken by position from the parameter
                                    // row. The datosCorreos loop below overwrites them for each
                                    // usable sender row.
                                    mail = dr2[21].ToString();
                                    copia = dr2[23].ToString();
                                    port = dr2[24].ToString();
                                    ssl = dr2[25].ToString();
                                    // An empty stored value skips Desencriptar, so contra keeps
                                    // its previous value, which starts as "".
                                    if (dr2[22].ToString() != "")
                                    {
                                        contra = readerIni.Desencriptar(dr2[22].ToString(), "Existe");
                                    }
                                    ssl2 = Convert.ToInt32(dr2[19]);
                                }
                                // With no valid address nothing is sent, no InsertBit row is
                                // written and no pause is taken.
                                if (emails.Count > 0)
                                {
                                    subject = String.Format("Importante: {0}", dr[2]);
                                    // Addresses are joined with semicolons, and duplicates are not
                                    // removed.
                                    string mails = string.Join(";", emails);
                                    // Each sender row overwrites the settings, so the last usable
                                    // row decides them. logAcceso is set from column 7 on every
                                    // row.
                                    foreach (DataRow dr3 in datosCorreos.Rows)
                                    {
                                        destino = dr3[2].ToString();
                                        // A row whose column 2 equals the text "Plantilla No
                                        // definida" keeps the earlier values, but it still sets
                                        // logAcceso below.
                                        if (!destino.Equals("Plantilla No definida"))
                                        {
                                            mail = dr3[0].ToString();
                                            ssl = dr3[6].ToString();
                                            port = dr3[5].ToString();
                                            copia = dr3[4].ToString();
                                            if (dr3[1].ToString() != "")
                                            {
                                                contra = readerIni.Desencriptar(dr3[1].ToString(), "Existe");
                                            }
                                        }
                                        logAcceso = dr3[7].ToString();
                                    }
                                    // Convert.ToInt32(port) throws on an empty or non-numeric
                                    // port, which ends the whole run in the catch below. The last
                                    // argument is true for every ssl value other than "1".
                                    clsCorreo.MandaCorreoSMTP(subject, mails, logAcceso, mail, contra, copia, Convert.ToInt32(port), (ssl != "1") ? true : false);
                                    string detalles = $@"Estado de cuenta {dr[2]} acreditado al correo {dr[1]}";
                                    // A history row with status 1 is written after MandaCorreoSMTP
                                    // returns. Its details text is built from customer row columns
                                    // 2 and 1.
                                    InsertBit(con, idEmpresa, Convert.ToInt32(dr[0]), dr[1].ToString(), dr[2].ToString(), 1, detalles, idUsuario);
                                    // Pauses the calling thread between sends. A tiempo of 0 gives
                                    // no delay.
                                    Thread.Sleep(tiempo);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Reaching this catch stops the customer loop, and a single entry with the line
                // number is logged.
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 6,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });
                logg._lg(bitacora, pathError, null);
            }
        }
        /// <summary>
        /// Updates the Hora and Proc columns of one CONFIGENVIO row chosen by IdConfig. It does not
        /// clear bitacora before running, and a null connection makes it do nothing.
        /// </summary>
        public void UpdateDate(SqlConnection con, int estatus, int idRegistro, string fecha)
        {
            clsQuerys Querys = new clsQuerys();
            try
            {
                List<mdQuerys> lstQuerys = new List<mdQuerys>();
                Dictionary<string, string> campos = new Dictionary<string, string>();
                List<string> condiciones = new List<string>();
                bool process = false;

                // The value is single-quoted with any apostrophe doubled. For example, 10:30
                // becomes '10:30', and a null fecha becomes ''.
                campos.Add("Hora", $"'{fecha?.Replace("'", "''")}'");
                // estatus goes into the SQL text unquoted, as a number.
                campos.Add("Proc", $"{estatus}");
                condiciones.Add($"IdConfig = {idRegistro}");
                lstQuerys.Add(new mdQuerys { table = "CONFIGENVIO", campos = campos, condicion = condiciones });

                if (con != null)
                {
                    if (con.State == ConnectionState.Closed)
                    {
                        con.Open();
                    }
                    // The update outcome is returned in process, and nothing here branches on it.
                    Querys.update(lstQuerys, ref process, con);
                    if (process)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with the same section values as InsertBit and getFormatoFechaSql.
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 7,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });
                logg._lg(bitacora, pathError, null);
            }
        }
        /// <summary>
        /// Inserts one history row into CFDI_G_C_EDO_CTA; RevisionConfiguracion calls it once after
        /// each send. Text values are quoted with apostrophes doubled, numbers are written bare,
        /// and there is no condition list. bitacora is not cleared before running, so a failure
        /// logs on top of any entries left by earlier calls.
        /// </summary>
        public void InsertBit(SqlConnection con, int idEmpresa, int idCliente, string codigoCliente, string nombreCliente, int estatus, string mensaje, int usuario)
        {
            try
            {
                #region Inserción
                clsQuerys Querys = new clsQuerys();
                List<mdQuerys> lstQuerys = new List<mdQuerys>();
                Dictionary<string, string> campos = new Dictionary<string, string>();
                List<string> condiciones = new List<string>();
                bool process = false;

                // The ids and the status become unquoted integer literals in the insert.
                campos.Add("IdEmpresa", $"{idEmpresa}");
                campos.Add("IdCliente", $"{idCliente}");
                // A value containing one apostrophe is written with two, and a null value becomes
                // ''.
                campos.Add("CodigoCliente", $"'{codigoCliente?.Replace("'", "''")}'");
                campos.Add("NombreCliente", $"'{nombreCliente?.Replace("'", "''")}'");
                campos.Add("Estatus", $"{estatus}");
                campos.Add("Mensaje", $"'{mensaje?.Replace("'", "''")}'");
                // Passed as a raw SQL expression, not a quoted literal, so the creation time is
                // the database server's clock.
                campos.Add("FechaCreacion", $"CURRENT_TIMESTAMP");
                campos.Add("IdUsuario", $"{usuario}");
                lstQuerys.Add(new mdQuerys { table = "CFDI_G_C_EDO_CTA", campos = campos });

                if (con != null)
                {
                    if (con.State == ConnectionState.Closed)
                    {
                        con.Open();
                    }
                    Querys.insert(lstQuerys, ref process, con);
                    if (process)
                    {
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 7,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });
                logg._lg(bitacora, pathError, null);
            }

        }
        /// <summary>
        /// Reads the DATEFORMAT entry from CfdiConfig and maps it to a .NET date pattern for
        /// building SQL date literals in ClientesEnvio and EstadosCuenta. It does not open con, and
        /// a null connection returns "". On failure the exception is logged and "" is returned.
        /// </summary>
        public string getFormatoFechaSql(SqlConnection con)
        {
            clsQuerys Querys = new clsQuerys();
            string formatoFecha = "";
            try
            {
                DataTable dtgfecha = new DataTable();
                List<mdQuerys> lstQuerys = new List<mdQuerys>();
                Dictionary<string, string> campos = new Dictionary<string, string>();
                List<string> condiciones = new List<string>();
                bool process = false;

                // LOWER lets stored values such as "MDY" or "Mdy" match the lower-case checks
                // below, and Trim there drops padding.
                campos.Add("LOWER(PARAMETRO)", "");
                condiciones.Add("PARAMETER = 'DATEFORMAT'");
                lstQuerys.Add(new mdQuerys { table = "CfdiConfig", campos = campos, condicion = condiciones });

                if (con!=null)
                {
                    Querys.select(lstQuerys, ref dtgfecha, ref process, con);
                    if (process)
                    {
                        if (dtgfecha.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtgfecha.Rows)
                            {
                                string val = dr[0].ToString().Trim();
                                // "mdy" renders year first with month before day. "ydm" and
                                // "dmy" put the day before the month, as the server reads a
                                // year-first literal under them. For example, March 5 renders as
                                // year-03-05 under mdy and as year-05-03 under ydm or dmy. Any
                                // other value leaves the result empty. With several rows, the last
                                // matching one wins.
                                if (val == "mdy") { formatoFecha = "yyyy-MM-dd"; }
                                if (val == "ydm") { formatoFecha = "yyyy-dd-MM"; }
                                if (val == "dmy") { formatoFecha = "yyyy-dd-MM"; }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 7,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });
                logg._lg(bitacora, pathError, null);
            }
            // Still "" when the query fails, returns no rows or holds no recognized value.
            return formatoFecha;
        }
        /// <summary>
        /// Appends the first ConfigEnvio row of the company to result, without clearing it first,
        /// in the order days, template number, monthly flag and range flag. The start and end dates
        /// follow only when the monthly flag is false. No row leaves result unchanged, and
        /// ClientesEnvio indexes this list by position.
        /// </summary>
        public void Configuraciones(SqlConnection conEmpresa, ref List<object> result, int iIdEmpresa)
        {
            clsQuerys Querys = new clsQuerys();
            List<mdQuerys> lstQuerys = new List<mdQuerys>();
            DataTable dtRes = new DataTable();
            Dictionary<string, string> campos = new Dictionary<string, string>();
            List<string> condiciones = new List<string>();
            StringBuilder table = new StringBuilder();
            DateTime d1;
            DateTime d2;
            double dias = 0;
            string numPlantilla = "";
            bool urgente = false;
            bool process = false;
            bool state = false;

            bitacora.Clear();
            try
            {
                campos.Add("ConfigEnvio.DIAS", "");
                campos.Add("ConfigEnvio.NumeroPlantilla", "");
                campos.Add("ConfigEnvio.chk_mensual", "");
                campos.Add("ConfigEnvio.chk_en_rango", "");
                campos.Add("fecha_i", "");
                campos.Add("fecha_f", "");
                table.AppendLine("ConfigEnvio");
                condiciones.Add($"IdEmpresa = {iIdEmpresa}");
                lstQuerys.Add(new mdQuerys { table = table.ToString(), campos = campos, condicion = condiciones });
                if (conEmpresa.State == ConnectionState.Closed)
                {
                    conEmpresa.Open();
                }
                // The select's flag goes into state, but the code below decides on the returned
                // row count, not on that flag.
                Querys.select(lstQuerys, ref dtRes, ref state, conEmpresa);
                if (dtRes != null && dtRes.Rows.Count > 0)
                {
                    if (dtRes != null && dtRes.Rows.Count > 0)
                    {
                        // Only the first row is read. A DBNull in any of these columns throws
                        // before anything is appended, which leaves result empty.
                        dias = Convert.ToDouble(dtRes.Rows[0][0]);
                        numPlantilla = dtRes.Rows[0][1].ToString();
                        urgente = Convert.ToBoolean(dtRes.Rows[0][2]);
                        process = Convert.ToBoolean(dtRes.Rows[0][3]);
                    }
                    result.Add(dias);
                    result.Add(numPlantilla);
                    result.Add(urgente);
                    result.Add(process);
                    // If the date columns fail to convert, the catch leaves result with only four
                    // entries, and ClientesEnvio then fails when it reads result[4].
                    if (!urgente)
                    {
                        d1 = Convert.ToDateTime(dtRes.Rows[0][4]);
                        d2 = Convert.ToDateTime(dtRes.Rows[0][5]);
                        result.Add(d1);
                        result.Add(d2);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with the same section values as ClientesEnvio, which calls this method.
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 1,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });
                logg._lg(bitacora, pathError, null);
            }
        }
        /// <summary>
        /// Turns a text file into a simple HTML page, one line per paragraph break. There is no try
        /// block, so a missing or unreadable file throws to the caller.
        /// </summary>
        public StringBuilder leerBit(string path)
        {
            string[] text = File.ReadAllLines(path);
            StringBuilder msg = new StringBuilder();
            msg.AppendLine(@"<!DOCTYPE html><html lang='es'><head><meta charset='UTF - 8'><meta http - equiv='X-UA-Compatible' content='IE=edge'><meta name='viewport' content='width=device-width, initial-scale=1.0'><title>Log</title></head><body><p id='msg'>");
            foreach (string err in text)
            {
                // Only the first 'X' on a line is located, and lines without one pass through
                // unchanged.
                int post = err.IndexOf('X');
                string error;
                if (post >= 0)
                {
                    // The strike and span markup is put at the start of the line. The closing span
                    // then goes at index post + 5 of the already prefixed string.
                    error = err.Insert(0, "<s> <span style='color:DARKRED; font-weight:600'>");
                    error = error.Insert(post + 5, "</span> ");
                }
                else
                {
                    error = err;
                }
                msg.AppendLine(error);
                msg.Append("<br>");
            }
            // Every line, including the last, is followed by "<br>" before the closing tags.
            msg.AppendLine(@"</p><body></html>");
            return msg;
        }
        /// <summary>
        /// Returns every row of RH_CONTACTOSCLIENTES with idcliente above zero.
        /// RevisionConfiguracion filters the result by idcliente for each customer and reads column
        /// 4 as an extra address. When the query fails or finds nothing, an empty DataTable with no
        /// columns is returned.
        /// </summary>
        public DataTable ConsultaContactoCliente(SqlConnection conEmpresa)
        {
            Dictionary<string, string> campos = new Dictionary<string, string>();
            List<mdQuerys> lstQuerys = new List<mdQuerys>();
            List<string> condiciones = new List<string>();
            DataTable dtRes = new DataTable();
            clsQuerys Querys = new clsQuerys();
            bool process = false;
            DataTable rows = new DataTable();
            bitacora.Clear();
            try
            {
                if (conEmpresa.State == ConnectionState.Closed)
                {
                    conEmpresa.Open();
                }
                // Registro numbers the rows from 1 in IDCONTACTO order and is cast to int.
                campos.Add("cast(ROW_NUMBER() Over(ORDER BY IDCONTACTO) as int) As Registro", "");
                campos.Add("RH_CONTACTOSCLIENTES.idcliente", "");
                campos.Add("CONTACTO", "");
                campos.Add("puesto", "");
                // The cast to VARCHAR(100) cuts longer values to 100 characters. It sits at
                // position 4, which RevisionConfiguracion reads.
                campos.Add("CAST(CORREOELECTRONICO AS VARCHAR(100))", "");
                campos.Add("TIPO", "");
                condiciones.Add("idcliente > 0");
                lstQuerys.Add(new mdQuerys { table = "RH_CONTACTOSCLIENTES", campos = campos, condicion = condiciones });
                Querys.select(lstQuerys, ref dtRes, ref process, conEmpresa);
                if (process)
                {
                    if (dtRes.Rows.Count > 0)
                    {
                        // The select's table is returned only when it succeeded with rows.
                        // Otherwise the empty table created above is returned.
                        rows = dtRes;
                    }
                }
            }
            catch (Exception ex)
            {
                // The line number and message are logged, and the caller still receives a table.
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 0,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });
                logg._lg(bitacora, pathError, null);
            }
            return rows;
        }
        /// <summary>
        /// Returns the serie and folio of each INGRESO row matching the caller's where text, which
        /// is used verbatim as the only condition. On failure, or when nothing matches, the result
        /// is an empty table with no columns.
        /// </summary>
        public DataTable ConsultaDocumentos(string where, SqlConnection conEmpresa)
        {
            Dictionary<string, string> campos = new Dictionary<string, string>();
            List<mdQuerys> lstQuerys = new List<mdQuerys>();
            List<string> condiciones = new List<string>();
            DataTable dtRes = new DataTable();
            clsQuerys Querys = new clsQuerys();
            bool process = false;
            DataTable rows = new DataTable();
            bitacora.Clear();
            try
            {
                if (conEmpresa.State == ConnectionState.Closed)
                {
                    conEmpresa.Open();
                }
                // CONCAT treats NULL as empty. For example, serie "A" and folio 15 give "A15", and
                // a NULL serie gives "15".
                campos.Add("concat(serie, folio) ID_FACTURA", "");
                condiciones.Add(where);
                lstQuerys.Add(new mdQuerys { table = "INGRESO", campos = campos, condicion = condiciones });
                Querys.select(lstQuerys, ref dtRes, ref process, conEmpresa);
                if (process)
                {
                    if (dtRes.Rows.Count > 0)
                    {
                        // The select's table is returned only when it succeeded with rows.
                        rows = dtRes;
                    }
                }
            }
            catch (Exception ex)
            {
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 0,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });
                logg._lg(bitacora, pathError, null);
            }
            return rows;
        }
        /// <summary>
        /// Returns IDMONEDA and ACRONIMOTC for every currency as a DataTable, unlike Monedas, which
        /// builds mdMoneda objects with the name column. The condition list stays empty, so no row
        /// is filtered out.
        /// </summary>
        public DataTable ConsultaMonedas(SqlConnection conEmpresa)
        {
            Dictionary<string, string> campos = new Dictionary<string, string>();
            List<mdQuerys> lstQuerys = new List<mdQuerys>();
            List<string> condiciones = new List<string>();
            DataTable dtRes = new DataTable();
            clsQuerys Querys = new clsQuerys();
            bool process = false;
            DataTable rows = new DataTable();
            bitacora.Clear();
            try
            {
                if (conEmpresa.State == ConnectionState.Closed)
                {
                    conEmpresa.Open();
                }
                campos.Add("IDMONEDA", "");
                campos.Add("ACRONIMOTC", "");
                // An empty condition list is passed in, not a missing one.
                lstQuerys.Add(new mdQuerys { table = "Moneda", campos = campos, condicion = condiciones });
                Querys.select(lstQuerys, ref dtRes, ref process, conEmpresa);
                if (process)
                {
                    if (dtRes.Rows.Count > 0)
                    {
                        // The select's table is returned only when it succeeded with rows.
                        rows = dtRes;
                    }
                }
            }
            catch (Exception ex)
            {
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 0,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });
                logg._lg(bitacora, pathError, null);
            }
            return rows;
        }
        /// <summary>
        /// Returns the FormatoEdoCta column of the company's ConfigEnvio row or rows. The id is
        /// accepted as text and appended directly, so "3" gives the condition "IdEmpresa = 3".
        /// </summary>
        public DataTable ConsultaConfigEnvioFormatoEdoCta(string IdEmpresa, SqlConnection conEmpresa)
        {
            Dictionary<string, string> campos = new Dictionary<string, string>();
            List<mdQuerys> lstQuerys = new List<mdQuerys>();
            List<string> condiciones = new List<string>();
            DataTable dtRes = new DataTable();
            clsQuerys Querys = new clsQuerys();
            bool process = false;
            DataTable rows = new DataTable();
            bitacora.Clear();
            try
            {
                if (conEmpresa.State == ConnectionState.Closed)
                {
                    conEmpresa.Open();
                }
                campos.Add("FormatoEdoCta", "");
                condiciones.Add("IdEmpresa = " + IdEmpresa);
                lstQuerys.Add(new mdQuerys { table = "ConfigEnvio", campos = campos, condicion = condiciones });
                Querys.select(lstQuerys, ref dtRes, ref process, conEmpresa);
                if (process)
                {
                    if (dtRes.Rows.Count > 0)
                    {
                        rows = dtRes;
                    }
                }
            }
            catch (Exception ex)
            {
                StackTrace stackTrace = new StackTrace(ex, true);
                StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
                int linea = stackFrame.GetFileLineNumber();
                bitacora.Add(new _mdl()
                {
                    _tl = "EnvioCorreo",
                    _sc = 0,
                    _te = 2,
                    _dt = DateTime.Now,
                    _ml = String.Format("Línea {0} | {1}", linea, ex.Message)
                });
                logg._lg(bitacora, pathError, null);
            }
            // An empty table with no columns when the query failed or matched nothing.
            return rows;
        }
    }
}
