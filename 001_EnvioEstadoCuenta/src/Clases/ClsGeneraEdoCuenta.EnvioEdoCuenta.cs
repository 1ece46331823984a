using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using Cuenta;
using System.Reflection;
using System.Drawing;
using EnvioEstadoCuenta.Modelos;
using System.Data.OleDb;

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsGeneraEdoCuenta
    {
        #region Exportar a excel
        /// <summary>
        /// Builds the account statement for the given clients, writes it to an Excel workbook and,
        /// in send mode, mails it. Returns true only when the workbook step runs. It returns false
        /// when the connection does not open, when no documents are found, or when a result set is
        /// null. The empresa value is stored in BDempresa and also names the company database
        /// opened for the document query.
        /// </summary>
        public bool EnvioEdoCuenta(string empresa, List<MClientes> cliente, string reporte, int iIdEmpresa, bool envio, bool unicoReporte, bool cabecera, ref List<string> pathsExcel, string Concep = "",string DocNoTim="")
        {
            List<string> Ids = new List<string>();            
            int idPlantilla = -1;            
            int idUsuario = -1;            
            string newCorreo = "";            
            string rete = "";
            string html = "";
            string razSoc = "";            
            string rfc = "";            
            string bloqueo = "";
            string servidor = "";
            string puerto = "";
            string usuario = "";            
            string passw = "";            
            string nomCli = "";
            int ssl = 0;
            bool files = false;
            string cReporte = Concep;
            Boolean exito = false;
            BDempresa = empresa;
            bool valMonedas = false;
            // "- Verdes" marks the Original report. When it is set, the TIMBRESDP exclusion is
            // appended to the document query.
            string verdes = reporte == "Original"?"- Verdes":string.Empty;
            string tim = DocNoTim.Equals("- Timbrada") ?"- Timbrada"  :string.Empty;
            // The template, company name, user and RFC are overwritten on each pass, so the last
            // client in the list determines them. The concept falls back to the first client with
            // a concepto greater than 0.
            foreach (var item in cliente)
            {
                Ids.Add(item.CIDCLIENTEPROVEEDOR.ToString());
                idPlantilla = item.idPlantilla;
                razSoc = item.CRAZONSOCIAL;
                idUsuario = item.idUsuario;
                rfc = item.CRFC;
                if (String.IsNullOrEmpty(cReporte))
                    cReporte = item.concepto > 0 ? string.Format("Folio {0}", item.concepto) : "";
            }
            // cIds is spliced straight into IN(...), so it must hold only numeric ids. An empty
            // client list yields "IN()", which is invalid SQL.
            string cIds = String.Join(",", Ids);
            List<sku_6._mdtl> dataResults = new List<sku_6._mdtl>();
            SqlConnection con = ConSql.doConexionSQL();
            StringBuilder str = new StringBuilder();
            StringBuilder str2 = new StringBuilder();
            StringBuilder str3 = new StringBuilder();          
            List<string> correos = new List<string>();
            // When the connection did not open, dataResults stays empty. The Excel step is then
            // skipped and the method returns false.
            if (con != null && con.State == System.Data.ConnectionState.Open)
            {
                str.AppendLine("SELECT CONCEPTODOCUMENTO.CNOMBRECONCEPTO AS [Concepto],CALIAS AS [Abreviatura], ");
                str.AppendLine("CFECHA AS [Fecha],MDOCUMENTO.CIDDOCUMENTO AS [Folio], MOVIMIENTOS.CREFERENCIA AS [Referencia],");
                str.AppendLine("MOVIMIENTOS.CANTORIGINAL AS [Importe], ");
                str.AppendLine("MOVIMIENTOS.COBSERVACIONES AS [Observaciones],MOVIMIENTOS.CCANTAMORTIZADA as[Cargo],");
                str.AppendLine("MOVIMIENTOS.SUMAABONOS as[Abono],");
                str.AppendLine("MOVIMIENTOS.CANTORIGINAL - MOVIMIENTOS.SUMAAMORTIZCION as[Saldo],");
                str.AppendLine("CASE MDOCUMENTO.CIDMONEDA WHEN 1 THEN 'MX'WHEN 2 THEN 'USD'END AS[Divisa],");
                str.AppendLine("CANTIDAD AS [TC] ");
                str.AppendLine("FROM MDOCUMENTO ");
                str.AppendLine("LEFT JOIN CONCEPTODOCUMENTO ON CONCEPTODOCUMENTO.CIDCONCEPTODOCUMENTO = MDOCUMENTO.CIDCONCEPTODOCUMENTO");
                // Each amount is rounded with ROUND(x, 2, 0), which rounds to two decimals rather
                // than truncating. Documents with CINDICADORTIPODOCUMENTO = 4 keep their amount as
                // it is (divided by 1). All others are divided by their exchange rate. For
                // example, CIMPORTE 1000 with CTIPOCAMBIO 20 gives 50.00.
                str.AppendLine("LEFT JOIN( SELECT DOCTOS.CIDCLIENTEPROVEEDOR, DOCTOS.CIDDOCUMENTO, DOCTOS.CINDICADORTIPODOCUMENTO, DOCTOS.CFOLIO, sum(case when DOCTOS.CINDICADORTIPODOCUMENTO = 4 THEN ROUND(((AMORT.CIMPORTE) / 1), 2, 0)ELSE ROUND(((AMORT.CIMPORTE) /DOCTOS.CTIPOCAMBIO), 2, 0) END)CCANTAMORTIZADA ,case when DOCTOS.CINDICADORTIPODOCUMENTO = 4 THEN DOCTOS.CIMPORTE ELSE(ROUND(((DOCTOS.CIMPORTE / DOCTOS.CTIPOCAMBIO)), 2, 0))END [CANTORIGINAL],");
                str.AppendLine("PARTERELACIONDOCUMENTOS.CFOLIOREF AS[CREFERENCIA], ");
                str.AppendLine("PARTEDOCTOS.COBSERVAGENERALES AS [COBSERVACIONES], ");
                str.AppendLine("sum(case when DOCTOS.CINDICADORTIPODOCUMENTO= 4 THEN ROUND(((PARTERELACIONDOCUMENTOS.CIMPORTE) /1), 2, 0) ELSE ROUND(((PARTERELACIONDOCUMENTOS.CIMPORTE) / PARTEDOCTOS.CTIPOCAMBIO), 2, 0) END)CHISTCANTAMORTIZADA ,");
                // ISNULL turns a document with no related rows into 0 instead of NULL, so the
                // historic amortized total always has a value.
                str.AppendLine("ROUND(ISNULL((CASE WHEN DOCTOS.CINDICADORTIPODOCUMENTO= 4 THEN(SELECT SUM(case when sax.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((sax.CIMPORTE/ 1), 2, 0) ELSE ROUND(sax.CIMPORTE / sax.CTIPOCAMBIO, 2, 0) end) FROM PARTERELACIONDOCUMENTOS AS sax WHERE sax.CIDREFERENCIADOCTO = DOCTOS.CIDDOCUMENTO AND sax.CIDREFERENCIASALDO = DOCTOS.CIDDOCUMENTO)ELSE(SELECT SUM(case when sa.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((sa.CIMPORTE/ 1), 2, 0) ELSE ROUND(sa.CIMPORTE / sa.CTIPOCAMBIO, 2, 0) end)  FROM PARTERELACIONDOCUMENTOS AS sa INNER JOIN PARTEDOCTOS AS spart ON spart.CIDDOCTOPARTIDA = sa.CIDDOCTOPARTIDAFUENTE WHERE sa.CIDREFERENCIADOCTO = DOCTOS.CIDDOCUMENTO AND sa.CIDREFERENCIASALDO = DOCTOS.CIDDOCUMENTO)END), 0), 2, 0), 0)[HISTCCANTAMORTIZADA] ");
                // CANTIDAD is the original amount minus what has been applied to it. For example,
                // an original of 50.00 with 30.00 applied gives 20.00. With no related rows the
                // ISNULL makes the applied part 0, so CANTIDAD equals the original 50.00.
                str.AppendLine(",case when DOCTOS.CINDICADORTIPODOCUMENTO = 4 THEN((case when DOCTOS.CINDICADORTIPODOCUMENTO = 4 THEN DOCTOS.CIMPORTE ELSE(ROUND(((DOCTOS.CIMPORTE / DOCTOS.CTIPOCAMBIO)), 2, 0))END) - ISNULL((CASE WHEN DOCTOS.CINDICADORTIPODOCUMENTO = 4 THEN(SELECT SUM(case when sax.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((sax.CIMPORTE/ 1), 2, 0) ELSE ROUND(sax.CIMPORTE / sax.CTIPOCAMBIO, 2, 0) END) FROM PARTERELACIONDOCUMENTOS AS sax WHERE sax.CIDREFERENCIADOCTO = DOCTOS.CIDDOCUMENTO AND sax.CIDREFERENCIASALDO = DOCTOS.CIDDOCUMENTO)ELSE(SELECT SUM(case when sa.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((sa.CIMPORTE/ 1), 2, 0) ELSE ROUND(sa.CIMPORTE / sa.CTIPOCAMBIO, 2, 0) end)  FROM PARTERELACIONDOCUMENTOS AS sa INNER JOIN PARTEDOCTOS AS spart ON spart.CIDDOCTOPARTIDA = sa.CIDDOCTOPARTIDAFUENTE WHERE sa.CIDREFERENCIADOCTO = DOCTOS.CIDDOCUMENTO AND sa.CIDREFERENCIASALDO = DOCTOS.CIDDOCUMENTO)END), 0))ELSE((ROUND(((DOCTOS.CIMPORTE / DOCTOS.CTIPOCAMBIO)), 2, 0)) - ISNULL((CASE WHEN DOCTOS.CINDICADORTIPODOCUMENTO = 4 THEN(SELECT SUM(case when sax.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((sax.CIMPORTE/ 1), 2, 0) ELSE ROUND(sax.CIMPORTE / sax.CTIPOCAMBIO, 2, 0) END) FROM PARTERELACIONDOCUMENTOS AS sax WHERE sax.CIDREFERENCIADOCTO = DOCTOS.CIDDOCUMENTO AND sax.CIDREFERENCIASALDO = DOCTOS.CIDDOCUMENTO)ELSE(SELECT SUM(case when sa.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((sa.CIMPORTE/ 1), 2, 0) ELSE ROUND(sa.CIMPORTE / sa.CTIPOCAMBIO, 2, 0) END) FROM PARTERELACIONDOCUMENTOS AS sa INNER JOIN PARTEDOCTOS AS spart ON spart.CIDDOCTOPARTIDA = sa.CIDDOCTOPARTIDAFUENTE WHERE sa.CIDREFERENCIADOCTO = DOCTOS.CIDDOCUMENTO AND sa.CIDREFERENCIASALDO = DOCTOS.CIDDOCUMENTO)END), 0))END [CANTIDAD] ");
                str.AppendLine(",C1.CSENDEMAILS,C1.CIDCLIENTEPROVEEDOR, C1.CALIAS,C1.CSOBRENOMBRECLIENTEPROVEEDOR, ");
                str.AppendLine("C1.CRFC");
                str.AppendLine(",(SELECT sum(case when sax.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((sax.CIMPORTE/ 1), 2, 0) ELSE ROUND(sax.CIMPORTE / sax.CTIPOCAMBIO, 2, 0) END) FROM PARTERELACIONDOCUMENTOS AS sax WHERE sax.CIDREFERENCIADOCTO = DOCTOS.CIDDOCUMENTO AND sax.CIDREFERENCIASALDO = DOCTOS.CIDDOCUMENTO)SUMAAMORTIZCION");
                // Rows with no CIDSYNCRODOCUMENTO and CTIPOMOVTO = 1 count as 0.0 in the credits
                // sum. For example, related rows of 10.00 (type 1, no sync) and 15.00 give
                // SUMAABONOS 15.00.
                str.AppendLine(",(SELECT sum(case when SABONOS.CINDICADORTIPODOCUMENTO = 4 THEN CASE WHEN (CIDSYNCRODOCUMENTO IS NULL AND CTIPOMOVTO = 1)THEN 0.0 ELSE ROUND((SABONOS.CIMPORTE/1),2,0)END ELSE CASE WHEN (CIDSYNCRODOCUMENTO IS NULL AND CTIPOMOVTO = 1)THEN 0.0 ELSE ROUND((SABONOS.CIMPORTE/SABONOS.CTIPOCAMBIO),2,0)END END)FROM PARTERELACIONDOCUMENTOS AS SABONOS WHERE SABONOS.CIDREFERENCIADOCTO = DOCTOS.CIDDOCUMENTO AND SABONOS.CIDREFERENCIASALDO = DOCTOS.CIDDOCUMENTO)SUMAABONOS");
                str.AppendLine("FROM PARTERELACIONDOCUMENTOS WHERE CIDREFERENCIASALDO = DOCTOS.CIDDOCUMENTO AND CIDREFERENCIADOCTO = DOCTOS.CIDDOCUMENTO GROUP BY CTIPOMOVTO ,PARTERELACIONDOCUMENTOS.CIDREFERENCIASALDO,PARTERELACIONDOCUMENTOS.CIDREFERENCIADOCTO)AMORT ON AMORT.CIDREFERENCIADOCTO = DOCTOS.CIDDOCUMENTO AND AMORT.CIDREFERENCIASALDO = DOCTOS.CIDDOCUMENTO ");
                str.AppendLine("LEFT JOIN(select * from(");
                // ROW_NUMBER keeps only the first relation per referenced document, ordered by
                // CIDPARTERELACIONDOCUMENTOS. Each document therefore joins at most one reference
                // row, and its lines are not repeated.
                str.AppendLine("SELECT pad.CIDREFERENCIADOCTO, pad.CIDREFERENCIASALDO, pad.CIDDOCTOPARTIDAFUENTE,pad.CFOLIOREF,ROW_NUMBER() OVER(PARTITION by pad.CIDREFERENCIADOCTO ORDER BY pad.CIDPARTERELACIONDOCUMENTOS) AS row_number FROM PARTERELACIONDOCUMENTOS pad where pad.CIDREFERENCIADOCTO = pad.CIDREFERENCIASALDO)PARTERELACIONDOCUMENTOS where row_number = 1)PARTERELACIONDOCUMENTOS ON PARTERELACIONDOCUMENTOS.CIDREFERENCIADOCTO = DOCTOS.CIDDOCUMENTO  AND PARTERELACIONDOCUMENTOS.CIDREFERENCIASALDO = DOCTOS.CIDDOCUMENTO ");
                str.AppendLine("LEFT JOIN PARTEDOCTOS ON PARTEDOCTOS.CIDDOCTOPARTIDA = PARTERELACIONDOCUMENTOS.CIDDOCTOPARTIDAFUENTE");
                str.AppendLine("LEFT JOIN PARTEDOCTOS AS PARTEDOCTOS2 ON PARTEDOCTOS2.CIDDOCTOPARTIDA = PARTERELACIONDOCUMENTOS.CIDDOCTOPARTIDAFUENTE");
                str.AppendLine("INNER JOIN MDOCUMENTO AS DOCTOS ON (DOCTOS.CIDDOCUMENTO = PARTEDOCTOS2.CIDDOCUMENTO) ");
                str.AppendLine("INNER JOIN CCLIENTEPROVEEDOR AS C1 ON C1.CIDCLIENTEPROVEEDOR=DOCTOS.CIDCLIENTEPROVEEDOR ");
                str.AppendLine("WHERE C1.CIDCLIENTEPROVEEDOR in(" + cIds + ") AND DOCTOS.CCANCELADO = 0 AND DOCTOS.COBSERVACIONES <> 'Docto. creado por saldos iniciales' ");
                str.AppendLine("AND DOCTOS.CSISTORIGEN != 'TIMBRESDP' ");
                str.AppendLine("ORDER BY C1.CRAZONSOCIAL,C1.CIDCLIENTEPROVEEDOR,DOCTOS.CIDDOCUMENTO DESC");
                str2.AppendLine("select * from EDOCUENTA");
                str3.AppendLine(string.Format("where CIDEMPRESA={0}", iIdEmpresa));
                DataTable data = funciones.getSelectQueryBusquedaGrid(str2.ToString(), str.ToString(), str3.ToString(), con,"");
                dataResults.Add(new sku_6._mdtl() { alias = "Properties", datos = data });
                if (envio)
                {
                    correos.Clear();
                    // SMTP settings come from whichever EDOCUENTA row is read last. The flags in
                    // columns 17, 18, 19 and 14 choose which of the client's stored addresses are
                    // used.
                    foreach (DataRow item in data.Rows)
                    {                        
                        // EDOCUENTA columns are read by position. Inserting or reordering columns
                        // in that table shifts every value read here.
                        servidor = item[24].ToString();
                        passw = item[25].ToString();
                        usuario = item[26].ToString();
                        puerto = item[27].ToString();
                        html = item[28].ToString();
                        // A NULL in column 15 or 16 makes Convert throw, because DBNull cannot be
                        // converted to int or bool.
                        ssl = Convert.ToInt32(item[15]);
                        files = Convert.ToBoolean(item[16]);
                        // A template id supplied by the client takes precedence. Column 29 is used
                        // only when no client provided a positive id.
                        if (idPlantilla <= 0)
                        {
                            idPlantilla = Convert.ToInt32(item[29]);
                        }
                        // Every client is scanned again for each configuration row, so addresses
                        // can be added more than once.
                        foreach (MClientes CurrentCliente in cliente)
                        {
                            if (Convert.ToBoolean(item[17]))
                            {
                                // Each client is expected to carry at least six entries in
                                // correos. A shorter list throws an index exception.
                                if (ValidaCorreo.ComprobarFormatoEmail(CurrentCliente.correos[0]) && !String.IsNullOrEmpty(CurrentCliente.correos[0]))
                                {
                                    correos.Add(CurrentCliente.correos[0]);
                                }
                            }
                            if (Convert.ToBoolean(item[18]))
                            {
                                if (ValidaCorreo.ComprobarFormatoEmail(CurrentCliente.correos[1]) && !String.IsNullOrEmpty(CurrentCliente.correos[1]))
                                {
                                    correos.Add(CurrentCliente.correos[1]);
                                }
                            }
                            if (Convert.ToBoolean(item[19]))
                            {
                                if (ValidaCorreo.ComprobarFormatoEmail(CurrentCliente.correos[2]) && !String.IsNullOrEmpty(CurrentCliente.correos[2]))
                                {
                                    correos.Add(CurrentCliente.correos[2]);
                                }
                            }
                            // The one flag in column 14 turns on addresses 3, 4 and 5 together.
                            if (Convert.ToBoolean(item[14]))
                            {
                                if (ValidaCorreo.ComprobarFormatoEmail(CurrentCliente.correos[3]) && !String.IsNullOrEmpty(CurrentCliente.correos[3]))
                                {
                                    correos.Add(CurrentCliente.correos[3]);
                                }
                                if (ValidaCorreo.ComprobarFormatoEmail(CurrentCliente.correos[4]) && !String.IsNullOrEmpty(CurrentCliente.correos[4]))
                                {
                                    correos.Add(CurrentCliente.correos[4]);
                                }
                                if (ValidaCorreo.ComprobarFormatoEmail(CurrentCliente.correos[5]) && !String.IsNullOrEmpty(CurrentCliente.correos[5]))
                                {
                                    correos.Add(CurrentCliente.correos[5]);
                                }
                            } 
                            // The contact lookup runs once for every client within every
                            // configuration row, so with several EDOCUENTA rows the same contacts
                            // are queried again.
                            DataTable contactos = datos.ConsultaContactoCliente(empresa, "WHERE CCONTACTOCLIENTEPROVEEDOR.CIDCLIENTEPROVEEDOR = " + CurrentCliente.CIDCLIENTEPROVEEDOR + "");                            
                            if (contactos != null && contactos.Rows.Count>0)
                            {
                                // Contacts are added only when column 9 equals 1 and column 7
                                // holds a well-formed address.
                                foreach (DataRow cnt in contactos.Rows)
                                    if (Convert.ToInt32(cnt[9])==1)
                                        if (ValidaCorreo.ComprobarFormatoEmail(cnt[7].ToString()) && !String.IsNullOrEmpty(cnt[7].ToString()))
                                            correos.Add($@"{cnt[7]}");
                            }
                        }
                    }
                    // The sender and second template value are read from the first row of the
                    // template query. Both stay empty when nothing is found.
                    if (idPlantilla > 0)
                    {
                        // The builders are shared between queries. They are cleared before each
                        // query is built, otherwise the new text would follow the previous
                        // statement.
                        str.Clear();
                        str2.Clear();
                        str3.Clear();
                        str.AppendLine("select * from CPLANTILLACORREOLINEA inner Join CCUENTA on CCUENTA.CIDCUENTA=CPLANTILLACORREOLINEA.CIDCUENTA");
                        str.AppendLine("where CIDCUENTATIPOCORREO=18");
                        str2.AppendLine("SELECT * FROM CCUENTA");
                        str3.AppendLine("WHERE CCUENTA.CIDCUENTA = " + idPlantilla + "");
                        data = funciones.getSelectQueryBusquedaGrid(str2.ToString(), str.ToString(),str3.ToString(), con,"");
                        if (data != null && data.Rows.Count > 0)
                        {
                            if (files)
                            {
                                newCorreo = string.Format("{0}", data.Rows[0][0], razSoc);                                
                            }
                            else
                            {
                                newCorreo = string.Format("{0}", data.Rows[0][0]);
                            }
                            rete = string.Format("{0}", data.Rows[0][1]);                            
                        }
                    }
                    str.Clear();
                    str2.Clear();
                    str3.Clear();
                    str.AppendLine("SELECT CPARAMETROSDOCUMENTOS.CBLOQUEAR FROM CPARAMETROSDOCUMENTOS");
                    str.AppendLine("inner join CTIPODOCUMENTO on CTIPODOCUMENTO.CIDTIPODOCUMENTO=CPARAMETROSDOCUMENTOS.CIDTIPODOCUMENTO");
                    str.AppendLine("grouP by CPARAMETROSDOCUMENTOS.CBLOQUEAR");
                    str2.AppendLine("SELECT CPARAMETROSDOCUMENTOS.CBLOQUEAR FROM CPARAMETROSDOCUMENTOS");
                    // The document parameters are scoped to the company through iIdEmpresa. Only
                    // the first returned row is read.
                    str3.AppendLine("WHERE CPARAMETROSDOCUMENTOS.CIDEMPRESA = " + iIdEmpresa + "");
                    data = funciones.getSelectQueryBusquedaGrid(str2.ToString(), str.ToString(), str3.ToString(), con,"");
                    if (data != null && data.Rows.Count > 0)
                    {
                        bloqueo = data.Rows[0][0].ToString();
                        // The values in this row replace the SMTP settings taken from EDOCUENTA
                        // only when bloqueo is "1". Any other value keeps the EDOCUENTA settings.
                        if (bloqueo == "1")
                        {
                            servidor = data.Rows[0][1].ToString();
                            passw = data.Rows[0][2].ToString();
                            usuario = data.Rows[0][3].ToString();
                            puerto = data.Rows[0][4].ToString();
                            html = data.Rows[0][5].ToString();
                        }
                    }
                }

                // The first connection is closed before switching to the company's commercial
                // database for the document and currency queries.
                con.Close();

                // From here on, the document and currency queries run against the company database
                // named by empresa.
                con = ConSql.doConexionSQLBDComercial(empresa);
                List<object> dataConf = datos.Configuraciones(iIdEmpresa);
                string SQLStatementDataFormat = datos.getFormatoFechaSql(con, "");
                double tC = 0.0;
                double toleranceL = 0.0;
                // dataConf is used by position: 0 is the balance threshold, 2 is the filter mode,
                // 4 is TC, 5 is the tolerance, 6 controls the observations/currency flag passed
                // on, and 7 and 8 are the date range.
                tC = Convert.ToDouble(dataConf[4]);
                toleranceL = Convert.ToDouble(dataConf[5]);
                valMonedas = Convert.ToBoolean(dataConf[6]);
                string where = "";
                // When dataConf[2] is true, documents are filtered by balance above dataConf[0].
                // Otherwise they are filtered by the inclusive date range in dataConf[7] and
                // dataConf[8].
                if (Convert.ToBoolean(dataConf[2]))
                {
                    where = string.Format("WHERE MDOCUMENTO.CSALDO > {0}", dataConf[0]);
                }
                else
                {
                    // The stored text is parsed with the current culture. A value that culture
                    // cannot parse throws FormatException before any query runs.
                    DateTime FIni = Convert.ToDateTime(dataConf[7].ToString().Trim());
                    DateTime FFin = Convert.ToDateTime(dataConf[8].ToString().Trim());
                    // Dates are formatted with the pattern the server reports, so the literal
                    // compares correctly whatever the regional settings are.
                    string SQLStatementDataFormat1 = FIni.ToString(SQLStatementDataFormat);
                    string SQLStatementDataFormat2 = FFin.ToString(SQLStatementDataFormat);
                    where = "WHERE MOVIMIENTOS.CFECHA >='" + SQLStatementDataFormat1 + "' AND MOVIMIENTOS.CFECHA <='" + SQLStatementDataFormat2 + "'";                    
                }
                str.Clear();
                str2.Clear();
                str3.Clear();
                str.AppendLine("SELECT CONCEPTODOCUMENTO.CNOMBRECONCEPTO AS [Concepto],CALIAS AS [Abreviatura], ");
                str.AppendLine("CFECHAVENCIMIENTO AS [Vencimiento], ");
                str.AppendLine("MOVIMIENTOS.CANTORIGINAL AS [Original], ");
                str.AppendLine("MOVIMIENTOS.CANTMONDOCTO AS [Importe],CMONEDA AS [Divisa], ");
                str.AppendLine("MOVIMIENTOS.CCANTAMORTIZADA as [Pagos/Cobros],");
                str.AppendLine("MOVIMIENTOS.CCANTSALDO AS [Saldo], ");
                str.AppendLine("MOVIMIENTOS.CLINEA AS [Linea], ");
                str.AppendLine("MOVIMIENTOS.CANTIDAD AS [TC], ");
                str.AppendLine("MOVIMIENTOS.CREFERENCIA AS [Referencia], ");
                str.AppendLine("MDOCUMENTO.CIDDOCUMENTO AS [Folio], ");
                str.AppendLine("MOVIMIENTOS.CSYNCROCOBRO AS [SyncroCobro], ");
                str.AppendLine("MOVIMIENTOS.DIAS AS [Dias], ");
                str.AppendLine("MOVIMIENTOS.CIDDOCUMENTO AS [Documento], ");
                str.AppendLine("MDOCUMENTO.CIDMONEDA AS [COD_Divisa]");
                str.AppendLine(",TDOCUMENTO.CRFC");
                str.AppendLine(",MOVIMIENTOS.COBSERVACIONES AS [Observaciones] ");
                // Naci is '1' for documents whose country is 'NA', 'MEX' or NULL, and '0' for any
                // other country. CreaExcel splits the rows into sheets by this value.
                str.AppendLine(",CASE WHEN (TDOCUMENTO.CIDPAIS = 'NA' OR TDOCUMENTO.CIDPAIS= 'MEX' OR TDOCUMENTO.CIDPAIS IS NULL ) THEN '1' ELSE '0' END [Naci] ");
                str.AppendLine("FROM MDOCUMENTO ");
                str.AppendLine("INNER JOIN CONCEPTODOCUMENTO ON CONCEPTODOCUMENTO.CIDCONCEPTODOCUMENTO = MDOCUMENTO.CIDCONCEPTODOCUMENTO ");
                str.AppendLine("LEFT JOIN ( ");
                str.AppendLine("SELECT CPARTIDASPENDIENTES.CIDDOCUMENTO, CPARTIDASPENDIENTES.CIDMONEDAORIG, CPARTIDASPENDIENTES.CORIGINALCOMPONENTE, CPARTIDASPENDIENTES.CNETO, sum(case when MDOCUMENTO.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((CPARTIDASPENDIENTES.CANTIDADPAGOS/1), 2, 0) ELSE ROUND(CPARTIDASPENDIENTES.CANTIDADPAGOS/CPARTIDASPENDIENTES.CTIPOCAMBIOREFERENCIA, 2, 0) END)CANTIDADPAGOS,CPARTIDASPENDIENTES.CCOSTOFIJO, CPARTIDASPENDIENTES.CCOSTOCOMP,CPARTIDASPENDIENTES.CTIPOCAMBIOCOMPONENTE, case when MDOCUMENTO.CINDICADORTIPODOCUMENTO = 4 THEN CPARTIDASPENDIENTES.CSALDO ELSE(ROUND(((CPARTIDASPENDIENTES.CSALDO / CPARTIDASPENDIENTES.CTIPOCAMBIOCOMPONENTE)), 2, 0))END[CSALDO]  ");
		      str.AppendLine("FROM ( ");
		      str.AppendLine(" 	SELECT MDOCUMENTO.CIDDOCUMENTO [CIDDOCUMENTO],MDOCUMENTO.CIDMONEDA [CIDMONEDAORIG],(round(((CASE WHEN MDOCUMENTO.CINDICADORTIPODOCUMENTO = 4 THEN MDOCUMENTO.CIMPORTE ELSE(ROUND(((MDOCUMENTO.CIMPORTE / MDOCUMENTO.CTIPOCAMBIO)), 2, 0))END) -(CASE WHEN MDOCUMENTO.CINDICADORTIPODOCUMENTO = 4 THEN(SELECT sum(case when sax.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((sax.CIMPORTE/ 1), 2, 0) ELSE ROUND(sax.CIMPORTE / sax.CTIPOCAMBIO, 2, 0)END)FROM PARTERELACIONDOCUMENTOS AS sax WHERE sax.CIDREFERENCIADOCTO = MDOCUMENTO.CIDDOCUMENTO AND sax.CIDREFERENCIASALDO = MDOCUMENTO.CIDDOCUMENTO)ELSE(SELECT sum(case when sa.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((sa.CIMPORTE/ 1), 2, 0) ELSE ROUND(sa.CIMPORTE / sa.CTIPOCAMBIO, 2, 0) end) FROM PARTERELACIONDOCUMENTOS AS sa INNER JOIN PARTEDOCTOS AS spart ON spart.CIDDOCTOPARTIDA = sa.CIDDOCTOPARTIDAFUENTE WHERE sa.CIDREFERENCIADOCTO = MDOCUMENTO.CIDDOCUMENTO AND sa.CIDREFERENCIASALDO = MDOCUMENTO.CIDDOCUMENTO)END)),0),2,0))AS[CORIGINALCOMPONENTE],MDOCUMENTO.CNETO AS [CNETO], ");
			  str.AppendLine("        round(((SELECT sum(case when PARTERELACIONDOCUMENTOS.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((PARTERELACIONDOCUMENTOS.CIMPORTE/1), 2, 0) ELSE ROUND(PARTERELACIONDOCUMENTOS.CIMPORTE/PARTERELACIONDOCUMENTOS.CTIPOCAMBIO,2,0) END)FROM PARTERELACIONDOCUMENTOS WHERE PARTERELACIONDOCUMENTOS.CIDREFERENCIASALDO = MDOCUMENTO.CIDDOCUMENTO AND PARTERELACIONDOCUMENTOS.CIDREFERENCIADOCTO = MDOCUMENTO.CIDDOCUMENTO)),2,0) AS [CANTIDADPAGOS],MDOCUMENTO.CCOSTOFIJO AS [CCOSTOFIJO],MDOCUMENTO.CCOSTOCOMP AS [CCOSTOCOMP], ");
			  str.AppendLine("        round(MDOCUMENTO.CTIPOCAMBIO,6) AS  [CTIPOCAMBIOCOMPONENTE],MDOCUMENTO.CIDMONEDA AS [CMONEDA],MDOCUMENTO.CSALDO AS [CSALDO] ");		     
			  str.AppendLine("        FROM MDOCUMENTO ");
			  str.AppendLine("        INNER JOIN CCLIENTEPROVEEDOR ON CCLIENTEPROVEEDOR.CIDCLIENTEPROVEEDOR = MDOCUMENTO.CIDCLIENTEPROVEEDOR ");
			  str.AppendLine("        INNER JOIN CTIPOCLIENTEPROVEEDOR ON CTIPOCLIENTEPROVEEDOR.CIDTIPOCLIENTEPROVEEDOR = CCLIENTEPROVEEDOR.CIDTIPOCLIENTEPROVEEDOR ");
			  str.AppendLine("        INNER JOIN MONEDAS ON MONEDAS.CIDMONEDA = MDOCUMENTO.CIDMONEDA ");
			  str.AppendLine("        LEFT JOIN VENDEDORES ON VENDEDORES.CIDVENDEDOR = MDOCUMENTO.CIDAGENTE ");
			  str.AppendLine("        LEFT JOIN CFORMASENVIO ON CFORMASENVIO.CIDFORMAENVIO = MDOCUMENTO.CIDFORMAENVIO ");
			  // A document is left out when its CREFERENCIA matches any reference used by a
			  // concept 1 document. Because ISNULL maps NULL to '', documents without a reference
			  // are also left out whenever some concept 1 document has an empty or null reference.
			  str.AppendLine("        WHERE MDOCUMENTO.CIDDOCUMENTO NOT IN(SELECT MDOCUMENTO.CIDDOCUMENTO FROM MDOCUMENTO WHERE ISNULL(CREFERENCIA, '') IN(SELECT ISNULL(CREFERENCIA, '') FROM MDOCUMENTO WHERE CIDCONCEPTODOCUMENTO = 1)) ");
			  // Only open documents reach the statement. They must be uncanceled and not returns,
			  // have a nonzero balance and a positive net amount, have factor 1, and come from
			  // neither of the two excluded origins.
			  str.AppendLine("        AND MDOCUMENTO.CIDCLIENTEPROVEEDOR IN(" + cIds + ") AND MDOCUMENTO.CIDPRECIODOCUMENTO = 1 AND MDOCUMENTO.CNETO > 0 AND MDOCUMENTO.CTIPOCLIENTE = 1 AND MDOCUMENTO.CSISTORIGEN <> 'ventasti' AND MDOCUMENTO.CSISTORIGEN <> 'ventacxc' AND MDOCUMENTO.CDEVOLUCION = 0 AND MDOCUMENTO.CCANCELADO = 0 AND MDOCUMENTO.CSALDO <> 0 AND MDOCUMENTO.CCONTABILIZADO = 0 AND MDOCUMENTO.CFACTORMONEDA = 1 AND MDOCUMENTO.COBSERVACIONES <> 'Docto. creado por saldos iniciales'");
			  str.AppendLine("        GROUP BY CPARTIDASPENDIENTES.CIDDOCUMENTO,CPARTIDASPENDIENTES.CIDMONEDAORIG, CPARTIDASPENDIENTES.CORIGINALCOMPONENTE, CPARTIDASPENDIENTES.CNETO,CPARTIDASPENDIENTES.CANTIDADPAGOS,CPARTIDASPENDIENTES.CCOSTOFIJO,CPARTIDASPENDIENTES.CCOSTOCOMP,CPARTIDASPENDIENTES.CTIPOCAMBIOCOMPONENTE,CPARTIDASPENDIENTES.CSALDO");
			  str.AppendLine("        ) AS CPARTIDASPENDIENTES ");
              str.AppendLine("INNER JOIN MDOCUMENTO ON MDOCUMENTO.CIDDOCUMENTO = CPARTIDASPENDIENTES.CIDDOCUMENTO ");
              str.AppendLine("GROUP BY CPARTIDASPENDIENTES.CIDDOCUMENTO, CPARTIDASPENDIENTES.CIDMONEDAORIG, CPARTIDASPENDIENTES.CORIGINALCOMPONENTE, CPARTIDASPENDIENTES.CNETO ");
              str.AppendLine(",CPARTIDASPENDIENTES.CCOSTOFIJO, CPARTIDASPENDIENTES.CCOSTOCOMP,CPARTIDASPENDIENTES.CTIPOCAMBIOCOMPONENTE, CPARTIDASPENDIENTES.CTIPOCAMBIOCOMPONENTE ");
              str.AppendLine(",CPARTIDASPENDIENTES.CANTIDADPAGOS	");              
              str.AppendLine(",MDOCUMENTO.CNETO,"); 
	          str.AppendLine("MONEDAS.[SIMBOLO]");
	          str.AppendLine(",MDOCUMENTO.CCOSTOFIJO ");
	          str.AppendLine(",MDOCUMENTO.CCOSTOCOMP ");
	          str.AppendLine(",MDOCUMENTO.CTIPOCAMBIO ");
	          str.AppendLine(", sum(case when MDOCUMENTO.CINDICADORTIPODOCUMENTO = 4 THEN ROUND((MDOCUMENTO.CSALDO/1), 2, 0) ELSE ROUND(MDOCUMENTO.CSALDO/MDOCUMENTO.CTIPOCAMBIO, 2, 0) END) ");
              // COBROSO applies the same exclusion as SUMAABONOS to unsynchronized type 1 rows. It
              // then divides the sum by the document's exchange rate, which was rounded to six
              // decimals above.
              str.AppendLine(",((SELECT sum(case when sax.CINDICADORTIPODOCUMENTO = 4 THEN CASE WHEN (sax.CIDSYNCRODOCUMENTO IS NULL AND sax.CTIPOMOVTO = 1)THEN(0.0)ELSE ROUND((sax.CIMPORTE / 1), 2, 0)END ELSE CASE WHEN(sax.CIDSYNCRODOCUMENTO IS NULL AND sax.CTIPOMOVTO = 1)THEN(0.0)ELSE ROUND((sax.CIMPORTE / sax.CTIPOCAMBIO), 2, 0)END END)from PARTERELACIONDOCUMENTOS as sax WHERE sax.CIDREFERENCIADOCTO IN(CPARTIDASPENDIENTES.CIDDOCUMENTO)AND sax.CIDREFERENCIASALDO IN(CPARTIDASPENDIENTES.CIDDOCUMENTO)) / CPARTIDASPENDIENTES.CTIPOCAMBIOCOMPONENTE)COBROSO ");
              str.AppendLine(",LTRIM(STR(((((SUM(CPARTIDASPENDIENTES.CSALDO) / CPARTIDASPENDIENTES.CTIPOCAMBIOCOMPONENTE) / (CPARTIDASPENDIENTES.CORIGINALCOMPONENTE)) * 100)), 1, 1))AS[STRPORC], ");
              str.AppendLine("ltrim(str(CPARTIDASPENDIENTES.CORIGINALCOMPONENTE, 1)) AS [STRCOR], ");
              str.AppendLine("CCLIENTEPROVEEDOR.CIDCLIENTEPROVEEDOR, ");
              str.AppendLine("CCLIENTEPROVEEDOR.CSENDEMAILS, ");
              str.AppendLine("CCLIENTEPROVEEDOR.CRAZONSOCIAL,CCLIENTEPROVEEDOR.CALIAS, CCLIENTEPROVEEDOR.CSOBRENOMBRECLIENTEPROVEEDOR ");
              str.AppendLine("FROM (SELECT MDOCUMENTO.CIDDOCUMENTO");
	          // Only concept 4 documents take their reference from the nested lookup. Every other
	          // concept keeps its own CREFERENCIA.
	          str.AppendLine("		  ,CASE MDOCUMENTO.CIDCONCEPTODOCUMENTO WHEN 4 THEN (SELECT CREFERENCIA FROM MDOCUMENTO MD INNER JOIN (SELECT DATEDIFF(DAY,(SELECT [CFECHAVENCIMIENTO] FROM MDOCUMENTO WHERE CIDDOCUMENTO = MAX(E.CIDDOCUMENTO)),MAX(E.CFECHA)) AS [CDAYSDIFFERENCE],L.CFECHA AS [CFECHAINICIAL],MAX(E.CIDDOCUMENTO)CIDDOCUMENTO from MDOCUMENTO( nolock) as E LEFT JOIN (SELECT MDOCUMENTO.CFECHA FROM MDOCUMENTO WHERE MDOCUMENTO.CIDCONCEPTODOCUMENTO IN (1, 2, 3) and MDOCUMENTO.CIDCLIENTEPROVEEDOR IN (SELECT CIDCLIENTEPROVEEDOR FROM CCLIENTEPROVEEDOR)) AS L ON L.CFECHA < E.CFECHA WHERE (E.CIDCONCEPTODOCUMENTO IN(2) ) and E.CIDCLIENTEPROVEEDOR IN(SELECT CIDCLIENTEPROVEEDOR FROM CCLIENTEPROVEEDOR) GROUP BY E.CIDDOCUMENTO,L.CFECHA HAVING DATEDIFF(DAY, L.CFECHA, (select CFECHAVENCIMIENTO from MDOCUMENTO where CIDDOCUMENTO = MAX(E.CIDDOCUMENTO)))>30)AS L ON L.CIDDOCUMENTO = MD.CIDDOCUMENTO where MD.CIDDOCUMENTO = MDOCUMENTO.CIDDOCUMENTO) ELSE MDOCUMENTO.CREFERENCIA END AS [CREFERENCIA]");              
              str.AppendLine("      	  ,MDOCUMENTO.CFOLIO");              
              str.AppendLine("       	  ,MDOCUMENTO.CIDMONEDA ");
              str.AppendLine("        	  ,MDOCUMENTO.CTIPOCAMBIO ");              
              str.AppendLine("        	  ,MDOCUMENTO.CTIPOCLIENTE ");              
              str.AppendLine("        	  ,MDOCUMENTO.CFECHA");
              str.AppendLine("        	  ,MDOCUMENTO.CFECHAVENCIMIENTO");
              str.AppendLine("        	  ,MDOCUMENTO.COBSERVACIONES");
              str.AppendLine("        	  ,MDOCUMENTO.CSYNCROCOBRO");              
              str.AppendLine("        	  ,MDOCUMENTO.CIDAGENTE ");              
              str.AppendLine("        	  ,MDOCUMENTO.CIDCONCEPTODOCUMENTO");
              str.AppendLine("        	  ,MDOCUMENTO.CIDCLIENTEPROVEEDOR");
              // Days of grace are computed by the nested lookup only for concept 4. Other concepts
              // use the stored CDIASDEGRACIA.
              str.AppendLine("              ,CASE MDOCUMENTO.CIDCONCEPTODOCUMENTO WHEN 4 THEN(SELECT DATEDIFF(DAY, (SELECT[CFECHAVENCIMIENTO] FROM MDOCUMENTO WHERE CIDDOCUMENTO = MAX(E.CIDDOCUMENTO)), MAX(E.CFECHA))AS[CDAYSDIFFERENCE]FROM MDOCUMENTO(nolock) as E LEFT JOIN(SELECT MDOCUMENTO.CFECHA FROM MDOCUMENTO WHERE MDOCUMENTO.CIDCONCEPTODOCUMENTO IN(1, 2, 3) and MDOCUMENTO.CIDCLIENTEPROVEEDOR IN(SELECT CIDCLIENTEPROVEEDOR FROM CCLIENTEPROVEEDOR))AS L ON L.CFECHA < E.CFECHA WHERE(E.CIDCONCEPTODOCUMENTO IN(2)) and E.CIDCLIENTEPROVEEDOR IN(SELECT CIDCLIENTEPROVEEDOR FROM CCLIENTEPROVEEDOR) GROUP BY E.CIDDOCUMENTO, L.CFECHA HAVING DATEDIFF(DAY, L.CFECHA, (select CFECHAVENCIMIENTO from MDOCUMENTO where CIDDOCUMENTO = MDOCUMENTO.CIDDOCUMENTO))>30)ELSE MDOCUMENTO.CDIASDEGRACIA END AS[CDIASDEGRACIA]");
              str.AppendLine("FROM MDOCUMENTO) AS MDOCUMENTO ");
              str.AppendLine("INNER JOIN MONEDAS ON MONEDAS.CIDMONEDA = MDOCUMENTO.CIDMONEDA ");
              str.AppendLine("LEFT  JOIN VENDEDORES ON VENDEDORES.CIDVENDEDOR = MDOCUMENTO.CIDAGENTE ");
              str.AppendLine("LEFT JOIN CCLIENTEPROVEEDOR ON CCLIENTEPROVEEDOR.CIDCLIENTEPROVEEDOR = MDOCUMENTO.CIDCLIENTEPROVEEDOR ");
              str.AppendLine("INNER JOIN MOVIMIENTOS ON MOVIMIENTOS.CIDDOCUMENTO = MDOCUMENTO.CIDDOCUMENTO ");
              str.AppendLine("INNER JOIN CONCEPTODOCUMENTO ON CONCEPTODOCUMENTO.CIDCONCEPTODOCUMENTO=MDOCUMENTO.CIDCONCEPTODOCUMENTO ");
              str.AppendLine("INNER JOIN TDOCUMENTO ON TDOCUMENTO.CIDDOCUMENTO = MDOCUMENTO.CIDDOCUMENTO ");
              str.AppendLine("INNER JOIN CTIPOTASA ON CTIPOTASA.CIDTIPOTASA = CCLIENTEPROVEEDOR.CIDTIPOTASANETA ");
              str.AppendLine("LEFT JOIN CALIASCLIENTEPROVEEDOR ON CALIASCLIENTEPROVEEDOR.CIDCLIENTEPROVEEDOR = CCLIENTEPROVEEDOR.CIDCLIENTEPROVEEDOR ");
              str.AppendLine("AND CALIASCLIENTEPROVEEDOR.CIDDIRECCION = " + iIdEmpresa + " AND MDOCUMENTO.CIDCLIENTEPROVEEDOR IN(" + cIds + ") ");
	          str.AppendLine("GROUP BY MDOCUMENTO.CIDDOCUMENTO, CPARTIDASPENDIENTES.CIDDOCUMENTO,MDOCUMENTO.CIDDOCUMENTO");
	          str.AppendLine(",CPARTIDASPENDIENTES.CIDMONEDAORIG, CPARTIDASPENDIENTES.CORIGINALCOMPONENTE, CPARTIDASPENDIENTES.CNETO ");
              str.AppendLine(",CPARTIDASPENDIENTES.CANTIDADPAGOS "); 
              str.AppendLine(",CPARTIDASPENDIENTES.CCOSTOFIJO,CPARTIDASPENDIENTES.CCOSTOCOMP,CPARTIDASPENDIENTES.CTIPOCAMBIOCOMPONENTE,CPARTIDASPENDIENTES.CSALDO");
              str.AppendLine(",MDOCUMENTO.CNETO "); 
	          str.AppendLine(",MONEDAS.[SIMBOLO] ");
	          str.AppendLine(",MDOCUMENTO.CCOSTOFIJO ");
	          str.AppendLine(",MDOCUMENTO.CCOSTOCOMP ");
	          str.AppendLine(",MDOCUMENTO.CTIPOCAMBIO ");                          
              str.AppendLine(",CPARTIDASPENDIENTES.CORIGINALCOMPONENTE  ");
              str.AppendLine(",MDOCUMENTO.CSALDO,CCLIENTEPROVEEDOR.CIDCLIENTEPROVEEDOR,MDOCUMENTO.CIDADDENDA");              
              str.AppendLine(",CPARTIDASPENDIENTES.CIDMONEDAORIG ");              
              str.AppendLine(",CCLIENTEPROVEEDOR.CIDTIPOSENDEMAIL "); 
              str.AppendLine(",CCLIENTEPROVEEDOR.CSENDEMAILS "); 
              str.AppendLine(",CCLIENTEPROVEEDOR.CMETODOPAGO ");
              str.AppendLine(",CCLIENTEPROVEEDOR.CLIMITECREDITOMONEDALOCAL ");
              str.AppendLine(",CCLIENTEPROVEEDOR.CRAZONSOCIAL,CCLIENTEPROVEEDOR.CALIAS, CCLIENTEPROVEEDOR.CSOBRENOMBRECLIENTEPROVEEDOR");
              str.AppendLine(",CONCEPTODOCUMENTO.CIDCONCEPTODOCUMENTO ");
              str.AppendLine(",TDOCUMENTO.CRFC");
              str.AppendLine(",TDOCUMENTO.CIDPAIS");
              str.AppendLine("ORDER BY CCLIENTEPROVEEDOR.CIDCLIENTEPROVEEDOR DESC");
                str3.AppendLine("/* Reporte " + verdes + " ");
                str3.AppendLine(TextoComentarioSql(cReporte));
                str3.AppendLine("Estado de cuenta");
                str3.AppendLine("Documentos " + tim + " ");
                str3.AppendLine("Clientes " + cIds + " ");
                // tC and toleranceL appear only inside the comment text here. They do not take
                // part in any condition of this query.
                str3.AppendLine(string.Format("TC {0} Tolerancia {1} */", tC, toleranceL));
                // Here where is either the saldo filter or the date range. Any condition appended
                // after it must start with AND.
                str3.AppendLine(where);
                if (!String.IsNullOrEmpty(verdes))
                    str3.AppendLine("AND DOCTOS.CSISTORIGEN != 'TIMBRESDP' ");

                data = funciones.getSelectQueryBusquedaGrid(str2.ToString(), str.ToString(), str3.ToString(), con,"");
                // An empty document set stops the process before any workbook or email is
                // produced, so the method returns false.
                if (data == null || data.Rows.Count < 1)
                {
                    MessageBox.Show("No se han encontrado documentos.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return exito;
                }
                // The document set goes to index 1. CreaExcel reads dataResults[1] for every sheet
                // it writes.
                dataResults.Add(new sku_6._mdtl() { alias = "dataSet", datos = data });                
                str.Clear();
                str2.Clear();
                str3.Clear();
                // The currency query has no filter, so every row of MONEDAS becomes a dictionary
                // entry.
                str.AppendLine("MONEDAS.CIDMONEDA, MONEDAS.CSIMBOLO");
                str2.AppendLine("MONEDAS");                
                data = funciones.getSelectQueryBusquedaGrid(str2.ToString(), str.ToString(), "", con,"");
                dataResults.Add(new sku_6._mdtl() { alias = "Monedas", datos = data });
                con.Close();
            }
            // When the connection never opened, there is no Monedas entry and the dictionary stays
            // empty.
            Dictionary<string, string> monedas = new Dictionary<string, string>();
            foreach (var item in dataResults)
            {
                if (item.alias == "Monedas")
                {
                    foreach (DataRow mnds in item.datos.Rows)
                    {
                        // Currency ids are used as keys. A duplicate id in MONEDAS would make Add
                        // throw.
                        monedas.Add(mnds[0].ToString(), mnds[1].ToString());
                    }
                }
            }
            // The workbook is built only when all three result sets exist, in this order:
            // Properties at 0, dataSet at 1 and Monedas at 2. CreaExcel indexes dataResults[1]
            // directly.
            if (dataResults.Count > 2 && dataResults[0].datos != null && dataResults[1].datos != null && dataResults[2].datos!=null)
            {
                // rfc arrives in CreaExcel as its nomCli parameter and becomes the file name
                // prefix when unicoReporte is false. valMonedas arrives as observaciones.
                CreaExcel(dataResults, monedas, reporte,cliente, envio, unicoReporte,rfc,cabecera, ref pathsExcel, valMonedas, iIdEmpresa);
                // This repeats the prefix rule from CreaExcel, so the name sent with the mail
                // matches the saved file. For example, send mode gives "EdoCta - MasivoCorreo- ".
                if (!envio)
                {
                    if (unicoReporte)
                    {
                        nomCli = "Documentos - ";
                    }
                    else
                    {
                        nomCli = rfc + " ";
                    }
                }
                else
                {
                    nomCli = "EdoCta - MasivoCorreo- ";
                }

                // Mail is attempted only in send mode and only when at least one address passed
                // validation.
                if (correos.Count >0 && envio)
                {
                    // An empty or "0" bloqueo value sends through Outlook. Any other value sends
                    // through SMTP with the server data read from EDOCUENTA, or from the
                    // parameters query when bloqueo is "1".
                    if (bloqueo.Equals("0")||bloqueo.Equals(""))
                    {
                        // The id of the last client is passed, matching the RFC and company name
                        // taken from that client.
                        EnviarCorreo.MandaCorreoOutlook(newCorreo, String.Join(",",correos), rete, ssl, iIdEmpresa,Convert.ToInt32(Ids[Ids.Count - 1]), rfc, razSoc, idUsuario, nomCli);
                    }
                    else
                    {
                        // The stored password is decrypted only when one is present, so an empty
                        // value is passed through unchanged.
                        if (passw != "")
                        {
                            passw = iniReader.Desencriptar(passw, Cuenta.clsAccesoINI.Llave);
                        }
                        EnviarCorreo.MandaCorreoSMTP(newCorreo, String.Join(",", correos), rete, ssl,servidor,passw, iIdEmpresa, idUsuario, Convert.ToInt32(Ids[Ids.Count - 1]), rfc, razSoc, nomCli);
                    }
                }
                // exito becomes true once the workbook has been created. It does not depend on
                // whether any mail was sent.
                exito = true;
            }
            return exito;
        }

        private static string TextoComentarioSql(string texto)
        {
            return texto?.Replace("*/", "* /").Replace("/*", "/ *");
        }
        #endregion
        #region Crear EXCEL
       /// <summary>
       /// Writes dataResults[1] into a new workbook: a NACIONAL sheet when any row has Naci = 1,
       /// and an extra Original sheet for the rows with Naci = 0 when reporte is "Original". The
       /// path is recorded in pathsExcel, and then the Excel process is terminated.
       /// </summary>
       public void CreaExcel(List<sku_6._mdtl> dataResults, Dictionary<string, string> monedas, string reporte, List<MClientes> cliente, bool envio, bool unicoReporte, string nomCli, bool cabecera, ref List<string> pathsExcel, bool observaciones, int IdEmpresa)
        {
            int rc = 0;
            int rx = 0;
            DataTable Tabla1 = new DataTable();
            DataTable TablaHorizontal = new DataTable();
            DataTable dtExcel = new DataTable();
            DataTable Encabezado = new DataTable();
            string newReporte = "";
            // Excel runs hidden with alerts off, so no dialog can wait for input while the
            // workbook is built.
            Excel.Application xlApp = null;
            xlApp = new Excel.Application();
            xlApp.Visible = false;
            xlApp.DisplayAlerts = false;            
            Excel.Workbook xlWorkbook = xlApp.Workbooks.Add(System.Reflection.Missing.Value);

            Excel.Worksheet xlHoja1 = xlWorkbook.ActiveSheet;
            // The first sheet takes the name NACIONAL when national rows exist. Otherwise it is
            // named Original and receives the foreign rows.
            if (dataResults[1].datos.Select("Naci = 1").Length>0)
            {
                xlHoja1.Name = "NACIONAL";
            }
            else
            {
                xlHoja1.Name = "Original";
            }
            xlHoja1.Cells.Font.Size = 12;
            xlHoja1.Cells.Font.Color = Color.Black;

            rx =0;            
            // rx receives the process id of this Excel instance. It is needed to kill exactly that
            // process after Quit, because COM references can keep Excel alive.
            rc = KillProcess.GetWindowThreadProcessId(xlApp.Hwnd, ref rx);

            // primeraHoja is shared by reference across newSheet calls, so only the first sheet
            // written is treated as the first.
            bool primeraHoja = true;
            // fullPath is not a local variable. The StartupPath assigned in send mode stays set
            // after this call returns.
            if (!envio)
            {
                if (!System.IO.Directory.Exists(fullPath))
                {
                    System.IO.Directory.CreateDirectory(fullPath);
                }
                if (unicoReporte)
                {
                    nomCli = "Documentos - ";
                }
                else
                {
                    nomCli = nomCli + " ";
                }
            }
            else
            {
                // In send mode the file goes to the application folder, because it is only an
                // attachment. Otherwise fullPath is created if it does not exist.
                fullPath = System.Windows.Forms.Application.StartupPath;
                nomCli = "EdoCta - MasivoCorreo- ";
            }
            // National rows are always written when they exist. Foreign rows (Naci = 0) are
            // written only when reporte is "Original", and they are left out of the workbook
            // otherwise.
            if (dataResults[1].datos.Select("Naci = 1").Length > 0)
            {               
                // The name argument is "Original" in both calls. The sheet itself was already
                // named above.
                newSheet(dataResults, ref xlHoja1, monedas, "Original", cliente, envio, ref primeraHoja, unicoReporte, cabecera, observaciones, IdEmpresa);
            }
            if (dataResults[1].datos.Select("Naci = 0").Length > 0)
            {
                if (reporte == "Original")
                {
                    // A second sheet is added only when the first one is already holding the
                    // national rows. Otherwise the existing sheet is reused.
                    if (dataResults[1].datos.Select("Naci = 1").Length > 0)
                    {
                        // With every argument Missing, Worksheets.Add inserts the new sheet before
                        // the active sheet.
                        xlHoja1 = xlApp.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        xlHoja1.Name = "Original";
                        xlHoja1.Cells.Font.Size = 12;
                        xlHoja1.Cells.Font.Color = Color.Black;
                    }                     
                    newSheet(dataResults, ref xlHoja1, monedas, "Original", cliente, envio, ref primeraHoja, unicoReporte, cabecera, observaciones, IdEmpresa);                   
                }
            }
            // The name is only the directory plus a prefix, for example "C:\out\Documentos - ".
            // Every run with the same mode targets the same file, so the existing file is deleted
            // first.
            string newNomCli = fullPath + @"\" + nomCli;
            if (System.IO.File.Exists(newNomCli))
            {
                System.IO.File.Delete(newNomCli);
            }
            // The path is recorded before SaveAs, so it is already in pathsExcel if saving throws.
            pathsExcel.Add(newNomCli);

            // DisplayAlerts is off, so SaveAs does not stop on overwrite or format prompts.
            xlWorkbook.SaveAs(newNomCli, 
                              System.Reflection.Missing.Value, 
                              System.Reflection.Missing.Value, 
                              System.Reflection.Missing.Value,
                              System.Reflection.Missing.Value, 
                              System.Reflection.Missing.Value, 
                              Excel.XlSaveAsAccessMode.xlNoChange,
                              System.Reflection.Missing.Value, 
                              System.Reflection.Missing.Value, 
                              System.Reflection.Missing.Value,
                              System.Reflection.Missing.Value,
                              System.Reflection.Missing.Value);
            xlWorkbook.Close(System.Reflection.Missing.Value, 
                             System.Reflection.Missing.Value, 
                             System.Reflection.Missing.Value);
            xlApp.Quit();
            // The process is killed only after Close and Quit, so the saved file is already
            // complete when Excel stops.
            System.Diagnostics.Process psExcel = System.Diagnostics.Process.GetProcessById(rx);
            // Process.Kill only requests termination, so the process may still be ending when the
            // method returns.
            psExcel.Kill();
        }
        #endregion
    }
}
