/*
 * Data-access members of ClsDatos for email templates, client contact rows in CACORREOS, client
 * email settings and per-company send options, all built as SQL text and handed to the funciones,
 * ConSql and sku_6 helpers. Every string argument placed between quotes goes through EscaparSql,
 * and every string argument used as a number goes through NumeroSql, which turns anything
 * unparsable into the SQL word NULL. Template and ENVIOESTADOCUENTAEMPRESA queries use the
 * connection from ConSql.doConexionSQL, while contact and client-email methods get one from
 * ConSql.doConexionSQLBDComercial for the empresa passed in. Contact writes run a name-clash check
 * per client first and write only when none is found.
 */
using EnvioEstadoCuenta.Schema;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;


namespace EnvioEstadoCuenta.Clases
{
    #region ClsDatos

    partial class ClsDatos
    {
        /// <summary>
        /// Renders a string as a SQL numeric literal in invariant culture, or as the bare word NULL
        /// when it is null or does not parse. NumberStyles.Number accepts sign, surrounding spaces,
        /// a decimal point and thousands commas, so " -1,234.50 " becomes "-1234.50" and "12a"
        /// becomes "NULL". Callers compare the result with "NULL" to reject bad input before
        /// building a statement.
        /// </summary>
        private static string NumeroSql(string valor)
        {
            decimal numero;
            // Invariant culture keeps the dot as decimal separator both when parsing and when
            // printing, whatever the machine's regional settings are.
            if (valor != null && decimal.TryParse(valor, NumberStyles.Number, CultureInfo.InvariantCulture, out numero))
            {
                return numero.ToString(CultureInfo.InvariantCulture);
            }
            return "NULL";
        }

        /// <summary>
        /// Returns 0 when the template was inserted, 1 when a row with the same Codigo already
        /// exists, and 2 when either the lookup or the insert reports failure through _Bl_Dml.
        /// </summary>
        public int InsertarPlantilla(string codigo,string asunto,string contenido)
        {
            // The same request list, result list, field map and condition list serve both the
            // lookup and the insert, so they are cleared between the two steps.
            List<sku_6._mqry> _lcmp = new List<sku_6._mqry>();
            List<sku_6._mdtl> _ldlt = new List<sku_6._mdtl>();
            List<String> _lwh = new List<String>();

            SqlConnection cn = ConSql.doConexionSQL();

            sku_6._mn _mn = new sku_6._mn();
            Dictionary<String, String> d1 = new Dictionary<String, String>();

            StringBuilder _qry = new StringBuilder();

            Boolean _Bl_Dml = false;
            Int32 _int_intResp = 0;
            
            //Verifica si existe la plantilla
            d1.Add(TBL_ContenidoCorreos.cmptotal, "");
            _lwh.Add(TBL_ContenidoCorreos.Codigo + "='" + EscaparSql(codigo) + "'");
            _lcmp.Add(new sku_6._mqry { _fld = d1, _tbl = DB.DBNAME + ".dbo." + TBL_ContenidoCorreos.DBTABLE, _whr = _lwh });
            // Mode 1 is used for the existence lookup; success is read back from _Bl_Dml and the
            // rows from _ldlt.
            _mn.Sql_Transac(_lcmp, ref _ldlt, ref _Bl_Dml, cn, 1, "Busqueda de Plantilla");

            if (_Bl_Dml)
            {
                // Only the first result table is checked; any row with this Codigo means the
                // template exists and nothing is written.
                if (_ldlt[0].datos.Rows.Count == 0)
                {
                    //Incluye
                    d1.Clear();
                    // Clearing is required because d1 and _lwh are the same objects already
                    // attached to the lookup request; leaving them would carry the cmptotal field
                    // and the Codigo condition into the insert.
                    _lwh.Clear();
                    _lcmp.Clear();

                    // Values in the field map already carry their own quotes, so the map holds
                    // ready-to-use SQL literals keyed by column.
                    d1.Add(TBL_ContenidoCorreos.Codigo, "'" + EscaparSql(codigo) + "'");
                    d1.Add(TBL_ContenidoCorreos.Asunto, "'" + EscaparSql(asunto) + "'");
                    d1.Add(TBL_ContenidoCorreos.Contenido, "'" + EscaparSql(contenido) + "'");

                    _lcmp.Add(new sku_6._mqry { _fld = d1, _tbl = DB.DBNAME + ".dbo." + TBL_ContenidoCorreos.DBTABLE });
                    // Mode 3 is used for the insert; on success _int_intResp stays at its initial
                    // 0.
                    _mn.Sql_Transac(_lcmp, ref _ldlt, ref _Bl_Dml, cn, 3, "Inserta Plantilla");
                    if (!_Bl_Dml)
                    {
                        _int_intResp = 2;
                    }
                }
                else
                {
                    _int_intResp = 1;
                }
            }
            else
            {
                _int_intResp = 2;
            }
            return _int_intResp;
        }

        /// <summary>
        /// Returns null when any exception is thrown while connecting or querying, and otherwise
        /// the table produced by getSelectQueryBusquedaGrid, so callers must treat null as failure
        /// rather than as an empty result.
        /// </summary>
        public DataTable GetDataTable(string tabla, string campos, string where, string empresa)
        {
            DataTable dtExecuteQueryUser = new DataTable();
            try
            {
                SqlConnection conexionBDComercial = ConSql.doConexionSQLBDComercial(empresa);
                dtExecuteQueryUser = funciones.getSelectQueryBusquedaGrid(tabla, campos, where, conexionBDComercial, "");
                ConSql.doCerrarConexionSQL(conexionBDComercial);
            }
            catch (Exception ex)
            {
                return null;
            }
            return dtExecuteQueryUser;
        }

        /// <summary>
        /// Overwrites the three client emails in TBL_ContenidoCorreos.TABLE for one client.
        /// </summary>
        public bool ActualizaCorreosCliente(string empresa, string C1, string C2, string C3, string IDCliente)
        {
            SqlConnection conexionBDComercial = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder stbCampos = new StringBuilder();
            String strTabla = TBL_ContenidoCorreos.TABLE;
            stbCampos.AppendLine(" CA_Correo1='" + EscaparSql(C1) + "', ");
            stbCampos.AppendLine(" CA_Correo2='" + EscaparSql(C2) + "', ");
            stbCampos.AppendLine(" CA_Correo3='" + EscaparSql(C3) + "' ");
            // A non-numeric IDCliente yields "CA_IDCliente=NULL", which under standard SQL NULL
            // comparison matches no row, so nothing is updated.
            String strCondicion = "WHERE CA_IDCliente=" + NumeroSql(IDCliente);
            Boolean ACTUALIZA = funciones.setUpdateQuery(strTabla, stbCampos.ToString(), strCondicion, conexionBDComercial);
            return ACTUALIZA;
        }

        /// <summary>
        /// Returns true only when the client ID is numeric, no contact with the same name exists
        /// for that client and the insert helper reports success; a duplicate name and a failed
        /// insert both give false.
        /// </summary>
        public bool InsertaContactosCliente(string empresa, string IdCliente, string Nombre, string Tel1, string Tel2, string Tel3, string Tel4, string Correo, string TextoExtra, string MarcaEC, string MarcaDocs)
        {
            Boolean INSERTA = false;
            string idClienteNumero = NumeroSql(IdCliente);
            // The ID is written unquoted into CACLIE_O, so a non-numeric value is rejected before
            // any connection is requested.
            if (idClienteNumero == "NULL")
            {
                return INSERTA;
            }
            SqlConnection conexionBDComercial = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder stbCampos = new StringBuilder();
            StringBuilder stbValores = new StringBuilder();
            String strTabla = "CACORREOS";

            // The 20 column names here must stay in the same order as the 20 values built below;
            // adding or moving one requires the matching change in stbValores.
            stbCampos.AppendLine(" CAPOTA, ");
            stbCampos.AppendLine(" CACLIE_O, ");
            stbCampos.AppendLine(" CACODIGO, ");
            stbCampos.AppendLine(" CANOMBRE, ");
            stbCampos.AppendLine(" CATELEF1, ");
            stbCampos.AppendLine(" CATELEF2, ");
            stbCampos.AppendLine(" CATELEF3, ");
            stbCampos.AppendLine(" CATELEF4, ");
            stbCampos.AppendLine(" CACORREOE, ");
            stbCampos.AppendLine(" CATEXTOEXT, ");
            stbCampos.AppendLine(" CAGENERAL, ");
            stbCampos.AppendLine(" CADEFECTO, ");
            stbCampos.AppendLine(" CARECEEC, ");
            stbCampos.AppendLine(" CARECEDOC, ");
            stbCampos.AppendLine(" CAVISUALFAC, ");
            stbCampos.AppendLine(" CAVISUALRC, ");
            stbCampos.AppendLine(" CAVISUALFM, ");
            stbCampos.AppendLine(" CAVISUALSL, ");
            stbCampos.AppendLine(" CAVISUALPP, ");
            stbCampos.AppendLine(" CATIPOREL ");
            /* INSERT VALORES */
            stbValores.AppendLine(" ((SELECT TOP 1 CAPOTA FROM CACORREOS ORDER BY CAPOTA DESC)+1), ");
            stbValores.AppendLine(" " + idClienteNumero + "");
            // The same client ID is stored twice: as a number in CACLIE_O and as quoted text in
            // CACODIGO; the leading comma here closes the previous value.
            stbValores.AppendLine(" ,'" + EscaparSql(IdCliente) + "',");
            stbValores.AppendLine(" '" + EscaparSql(Nombre) + "',");
            stbValores.AppendLine(" '" + EscaparSql(Tel1) + "',");
            stbValores.AppendLine(" '" + EscaparSql(Tel2) + "',");
            stbValores.AppendLine(" '" + EscaparSql(Tel3) + "',");
            stbValores.AppendLine(" '" + EscaparSql(Tel4) + "',");
            stbValores.AppendLine(" '" + EscaparSql(Correo) + "',");
            stbValores.AppendLine(" '" + EscaparSql(TextoExtra) + "',");
            // CAGENERAL and CADEFECTO are written as 0 and CATIPOREL as 1, which is the
            // combination that ConsultaContactoCliente and QueryTextoExtra4 filter on.
            stbValores.AppendLine(" 0,");
            stbValores.AppendLine(" 0,");
            stbValores.AppendLine(" '" + EscaparSql(MarcaEC) + "',");
            stbValores.AppendLine(" '" + EscaparSql(MarcaDocs) + "',");
            stbValores.AppendLine(" 0,");
            stbValores.AppendLine(" 0,");
            stbValores.AppendLine(" 0,");
            stbValores.AppendLine(" 0,");
            stbValores.AppendLine(" 0,");
            stbValores.AppendLine(" 1");
            // The duplicate check compares CACLIE_O as quoted text while the insert stores it as a
            // number; a match on name and client skips the insert entirely.
            Boolean ExisteContacto = funciones.getSelectQueryBoolean(strTabla, "CANOMBRE", "WHERE CANOMBRE = '" + EscaparSql(Nombre) + "' AND CACLIE_O='" + EscaparSql(IdCliente) + "'", conexionBDComercial);
            if (!ExisteContacto)
            {
                INSERTA = funciones.setInsertQuery(strTabla, stbCampos.ToString(), stbValores.ToString(), conexionBDComercial);
            }
            return INSERTA;
        }

        /// <summary>
        /// Lists the non-general contacts of type 1 for one client, with CAPOTA as the key later
        /// passed to ActualizaContactosCliente and EliminaContactosCliente.
        /// </summary>
        public DataTable ConsultaContactoCliente(string empresa, string IdCliente)
        {
            DataTable dtExecuteQueryUser = new DataTable();
            SqlConnection conexionBDComercial = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder stbCampos = new StringBuilder();
            StringBuilder stbCondicion = new StringBuilder();
            String strTabla = "CACORREOS";
            stbCampos.AppendLine(" CAPOTA, ");
            stbCampos.AppendLine(" CANOMBRE, ");
            stbCampos.AppendLine(" CATELEF1, ");
            stbCampos.AppendLine(" CATELEF2, ");
            stbCampos.AppendLine(" CATELEF3, ");
            stbCampos.AppendLine(" CATELEF4, ");
            stbCampos.AppendLine(" CACORREOE, ");
            stbCampos.AppendLine(" CATEXTOEXT, ");
            stbCampos.AppendLine(" CARECEEC, ");
            stbCampos.AppendLine(" CARECEDOC, ");
            stbCampos.AppendLine(" CATIPOREL ");
            /* Condiciones */
            stbCondicion.AppendLine(" WHERE CAGENERAL = 0 ");
            stbCondicion.AppendLine(" AND CATIPOREL = 1 ");
            stbCondicion.AppendLine(" AND CACLIE_O = " + NumeroSql(IdCliente));
            dtExecuteQueryUser = funciones.getSelectQueryBusquedaGrid(strTabla, stbCampos.ToString(), stbCondicion.ToString(), conexionBDComercial, "");
            // A null result or a table with no rows is replaced by a fresh empty DataTable, so
            // callers get a table with no columns rather than null when nothing is found.
            if (dtExecuteQueryUser == null || !(dtExecuteQueryUser.Rows.Count > 0))
            {
                dtExecuteQueryUser = new DataTable();
            }
            return dtExecuteQueryUser;
        }

        /// <summary>
        /// Returns false when either mark is non-numeric, when another contact of the same client
        /// already has this name, or when the update fails.
        /// </summary>
        public bool ActualizaContactosCliente(string empresa, string IdCliente, string Nombre, string Tel1, string Tel2, string Tel3, string Tel4, string Correo, string TextoExtra, string MarcaEC, string MarcaDocs, string IdContacto)
        {
            Boolean ACTUALIZA = false;
            // The marks are written unquoted here as numbers, unlike InsertaContactosCliente,
            // which writes them as quoted text; anything unparsable stops the method before any
            // SQL is built.
            string marcaECNumero = NumeroSql(MarcaEC);
            string marcaDocsNumero = NumeroSql(MarcaDocs);
            string idContactoNumero = NumeroSql(IdContacto);
            if (marcaECNumero == "NULL" || marcaDocsNumero == "NULL")
            {
                return ACTUALIZA;
            }
            SqlConnection conexionBDComercial = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder stbCampos = new StringBuilder();
            StringBuilder stbCondicion = new StringBuilder();
            String strTabla = "CACORREOS";

            stbCampos.AppendLine(" CANOMBRE='" + EscaparSql(Nombre) + "', ");
            stbCampos.AppendLine(" CATELEF1='" + EscaparSql(Tel1) + "', ");
            stbCampos.AppendLine(" CATELEF2='" + EscaparSql(Tel2) + "', ");
            stbCampos.AppendLine(" CATELEF3='" + EscaparSql(Tel3) + "', ");
            stbCampos.AppendLine(" CATELEF4='" + EscaparSql(Tel4) + "', ");
            stbCampos.AppendLine(" CACORREOE='" + EscaparSql(Correo) + "', ");
            stbCampos.AppendLine(" CATEXTOEXT='" + EscaparSql(TextoExtra) + "', ");
            // The update also resets CAGENERAL to 0, though the WHERE clause already limits it to
            // rows where it is 0.
            stbCampos.AppendLine(" CAGENERAL = 0, ");
            stbCampos.AppendLine(" CARECEEC=" + marcaECNumero + ", ");
            stbCampos.AppendLine(" CARECEDOC=" + marcaDocsNumero);

            /* Condiciones */
            stbCondicion.AppendLine(" WHERE CAGENERAL = 0 ");
            // Only a row that is both non-general and has this CAPOTA is updated, so general
            // entries are never touched by this method.
            stbCondicion.AppendLine(" AND CAPOTA=" + idContactoNumero);
            // The CAPOTA<> term excludes the contact being edited, so saving a contact under its
            // own unchanged name does not count as a clash.
            Boolean ExisteContacto = funciones.getSelectQueryBoolean(strTabla, "CANOMBRE", "WHERE CANOMBRE = '" + EscaparSql(Nombre) + "' AND CACLIE_O='" + EscaparSql(IdCliente) + "' AND CAPOTA<>" + idContactoNumero, conexionBDComercial);
            if (!ExisteContacto)
            {
                ACTUALIZA = funciones.setUpdateQuery(strTabla, stbCampos.ToString(), stbCondicion.ToString(), conexionBDComercial);
            }
            return ACTUALIZA;

        }

        /// <summary>
        /// Deletes one non-general contact by CAPOTA; a non-numeric ID yields "CAPOTA=NULL", which
        /// matches no row.
        /// </summary>
        public bool EliminaContactosCliente(string empresa, string IdContacto)
        {
            SqlConnection conexionBDComercial = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder stbCondicion = new StringBuilder();
            String strTabla = "CACORREOS";
            /* Condiciones */
            stbCondicion.AppendLine(" WHERE CAGENERAL = 0 ");
            stbCondicion.AppendLine(" AND CAPOTA=" + NumeroSql(IdContacto));

            Boolean ELIMINA = funciones.setDeleteQuery(strTabla, stbCondicion.ToString(), conexionBDComercial);
            return ELIMINA;

        }
        /* Query para consultar si se usa la Fecha Entrega en Comercial */
        public int QueryUsarFecEntCom(int IdEmpresa)
        {
            // Uses the connection from doConexionSQL rather than a per-company one, since
            // ENVIOESTADOCUENTAEMPRESA is read by numeric company ID instead of by empresa.
            SqlConnection conexionBDComercial = ConSql.doConexionSQL();
            string strCampo = "*";
            string strNomTabla = "ENVIOESTADOCUENTAEMPRESA";
            // The integer is formatted inside quotes, so for IdEmpresa 5 the condition reads WHERE
            // CA_IdEmpresa = '5'.
            string strCondicion = String.Format("WHERE CA_IdEmpresa = '{0}'", IdEmpresa);
            // The value returned is whatever integer getSelectQueryId yields for this table, all
            // columns and condition.
            int strQuery = funciones.getSelectQueryId(strNomTabla, strCampo, strCondicion, conexionBDComercial);
            return strQuery;
        }

        /* Query para consultar si es un documento Vencido */
        public Boolean QuerydocVenc(int IdEmpresa)
        {
            SqlConnection conexionBDComercial = ConSql.doConexionSQL();
            string strCampo = "*";
            string strNomTabla = "ENVIOESTADOCUENTAEMPRESA";
            string strCondicion = String.Format("WHERE CA_IdEmpresa = '{0}'", IdEmpresa);
            // Runs the same query as QueryUsarFecEntCom and converts the integer with
            // Convert.ToBoolean, so 0 gives false and any other value, such as 1 or -1, gives
            // true.
            bool strQuery =System.Convert.ToBoolean( funciones.getSelectQueryId(strNomTabla, strCampo, strCondicion, conexionBDComercial));
            return strQuery;
        }

        /// <summary>
        /// Releases nothing; it only tells the garbage collector not to run a finalizer for this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Reads the extra text with the same filter as ConsultaContactoCliente, so it targets the
        /// rows that method lists; which value comes back when there are several is up to
        /// getSelectQueryString.
        /// </summary>
        public String QueryTextoExtra4(string IdCliente, string empresa)
        {
            SqlConnection conexionBDComercial = ConSql.doConexionSQLBDComercial(empresa);
            string strCampo = "CATEXTOEXT";
            string strNomTabla = "CACORREOS";
            string strCondicion = "WHERE CAGENERAL = 0 AND CATIPOREL = 1 AND CACLIE_O = " + NumeroSql(IdCliente);
            string strQuery = funciones.getSelectQueryString(strNomTabla, strCampo, strCondicion, conexionBDComercial);
            return strQuery;
        }

        /// <summary>
        /// Companion to ActualizaCorreosCliente for the extra email columns and extra text of the
        /// same client row, using the same numeric WHERE rule.
        /// </summary>
        public Boolean ActualizaCorreosExtras(string empresa, string CA1, string CA2, string CA3, string TE4, string IDCliente)
        {
            SqlConnection conexionBDComercial = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder stbCampos = new StringBuilder();
            String strTabla = TBL_ContenidoCorreos.TABLE;
            stbCampos.AppendLine(" CA_Correo1Extra='" + EscaparSql(CA1) + "', ");
            stbCampos.AppendLine(" CA_Correo2Extra='" + EscaparSql(CA2) + "', ");
            stbCampos.AppendLine(" CA_Correo3Extra='" + EscaparSql(CA3) + "', ");
            stbCampos.AppendLine(" CA_TextoExtra='" + EscaparSql(TE4) + "' ");
            String strCondicion = "WHERE CA_IDCliente=" + NumeroSql(IDCliente);
            Boolean ACTUALIZA = funciones.setUpdateQuery(strTabla, stbCampos.ToString(), strCondicion, conexionBDComercial);
            return ACTUALIZA;
        }

        /// <summary>
        /// The three arguments to getSelectQueryBusquedaGrid carry whole query fragments rather
        /// than a table name, a column list and a condition, so the final statement depends on how
        /// that helper joins them.
        /// </summary>
        public DataTable ConsultaDACliente(string empresa, string IdCliente)
        {
            SqlConnection conexionBDComercial = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder stbCampos = new StringBuilder();
            StringBuilder stbCamposSUB = new StringBuilder();
            StringBuilder stbCondicion = new StringBuilder();
            stbCampos.AppendLine(" CAC_O,");
            // The literal Tipo column labels where each row comes from: 'ClienteSucursales' for
            // delivery addresses in CADIRENTR and 'Cliente' for the main record in CLIE.
            stbCampos.AppendLine(" 'ClienteSucursales' as Tipo");
            stbCampos.AppendLine(" FROM CADIRENTR");
            stbCampos.AppendLine(" WHERE CACLIE_O = " + NumeroSql(IdCliente));

            stbCamposSUB.AppendLine(" CAC_O,");
            stbCamposSUB.AppendLine(" CADETALL,");
            stbCamposSUB.AppendLine(" CACVEUB,");
            stbCamposSUB.AppendLine(" CALADA1,");
            stbCamposSUB.AppendLine(" CALADA2,");
            stbCamposSUB.AppendLine(" CALADA3,");
            stbCamposSUB.AppendLine(" CALADA4,");
            stbCamposSUB.AppendLine(" CALADA5,");
            stbCamposSUB.AppendLine(" CALADB1,");
            stbCamposSUB.AppendLine(" CALADB2,");
            stbCamposSUB.AppendLine(" CALADB3,");
            stbCamposSUB.AppendLine(" CALADB4,");
            stbCamposSUB.AppendLine(" CALADB5,");
            stbCamposSUB.AppendLine(" CACIUDAD,");
            stbCamposSUB.AppendLine(" CAESTADO,");
            stbCamposSUB.AppendLine(" CAZONA1,");
            stbCamposSUB.AppendLine(" CAZONA2,");
            stbCamposSUB.AppendLine(" CAZONA3,");
            stbCamposSUB.AppendLine(" CANUEXTI	,");
            stbCamposSUB.AppendLine(" CANUINTE	,");
            stbCamposSUB.AppendLine(" CAENTRECAL	,");
            stbCamposSUB.AppendLine(" CAORIGENALTERNO,");
            stbCamposSUB.AppendLine(" 'Cliente' as Tipo");
            stbCamposSUB.AppendLine(" FROM CLIE");
            stbCamposSUB.AppendLine(" WHERE CLIE_O = " + NumeroSql(IdCliente) + "");

            // The result is sorted by CALADA1, which is selected only in the CLIE fragment.
            stbCondicion.AppendLine(" ORDER BY CALADA1");
            DataTable dtExecuteQueryUser = funciones.getSelectQueryBusquedaGrid(stbCampos.ToString(), stbCamposSUB.ToString(), stbCondicion.ToString(), conexionBDComercial, "");

            return dtExecuteQueryUser;
        }
    }
    #endregion ClsDatos

}
