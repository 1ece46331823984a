/*
 * Three methods load report data over one SQL connection. Each opens the connection and reads
 * per-company settings from Configuraciones. It then describes each query as a _mqry made of a
 * field dictionary, table text and a WHERE list, and passes it to _mn.Sql_Transac, which adds
 * results to a shared list of _mdtl items tagged by alias. ReporteGeneral runs a movement query
 * unless parametrosEnvio is set, then a note lookup, six pattern lookups and a mail-content read,
 * and ends with a fixed document-type table; ReporteGeneral3 does the same without the movement
 * query, and ReporteGeneral2 runs only the movement query. The same builder objects are cleared
 * and refilled between queries, and a finally block closes any connection that was obtained.
 */
namespace EnvioEstadoCuenta.Clases
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using sku_6;

    #endregion

    partial class ClsDatos
    {
        /// <summary>
        /// If the connection is null or not open, no query runs and an empty list is returned. The
        /// configuration items at indexes 4 and 5 are always read, and items 7 and 8 are read when
        /// item 2 is false, so the list from Configuraciones(iEmpresa) must be long enough for
        /// those indexes or an ArgumentOutOfRangeException is thrown.
        /// </summary>
        public List<_mdtl> ReporteGeneral(string empresa, int iEmpresa, string formatoFecha, bool parametrosEnvio = false)
        {
            List<_mqry> lmqry = new List<_mqry>();

            List<_mdtl> lmdtl = new List<_mdtl>();

            List<string> _mwhr = new List<string>();

            // Every query in this call shares this one connection, and the finally block closes
            // it, so the caller never receives an open connection.
            SqlConnection conexion = ConSql.doConexionSQL();

            _mn _mn = new _mn();

            // Dictionary.Add throws on a repeated key, so the field names added for one query,
            // including the CTRAB3 entries and the computed cost expression, must all differ.
            Dictionary<string, string> _mfld = new Dictionary<string, string>();

            StringBuilder _mtbl = new StringBuilder();

            bool _error = false;

            try
            {
            if (conexion != null && conexion.State == ConnectionState.Open)
            {
                List<object> Configuracion = Configuraciones(iEmpresa);

                double factorXci = Convert.ToDouble(Configuracion[4]);
                double factorYci = Convert.ToDouble(Configuracion[5]);

                // When parametrosEnvio is true, no movement query is built and execution moves
                // straight to the Clear calls and the lookup tables.
                if (!parametrosEnvio)
                {
                    // Configuration item 2 chooses the first condition: true gives a single
                    // condition formatted with item 0, and false gives a range between the dates
                    // stored in items 7 and 8.
                    if (Convert.ToBoolean(Configuracion[2]))
                    {
                        _mwhr.Add(string.Format(CTRAB3[0004], Configuracion[0]));
                    }
                    else
                    {
                        // Both stored values are trimmed, parsed with Convert.ToDateTime and
                        // rewritten with formatoFecha. An unparseable value throws, and the method
                        // exits through the finally block without returning anything.
                        string fecinicio = Convert.ToDateTime(Configuracion[7].ToString().Trim()).ToString(formatoFecha);
                        string fecFin = Convert.ToDateTime(Configuracion[8].ToString().Trim()).ToString(formatoFecha);

                        // The range is built by joining the two formatted dates between CTRAB3
                        // fragments, so formatoFecha decides the exact date text that appears in
                        // the condition.
                        _mwhr.Add(CTRAB3[0001] + fecinicio + CTRAB3[0002] + fecFin + CTRAB3[0005]);
                    }

                    ///Arma el kardex
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.CODIGO.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO1, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO2, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.FECHA.DBFIELD, string.Empty);
                    _mfld.Add(CTRAB3[0022], string.Empty);
                    _mfld.Add(CTRAB3[0023], string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.UNIDADES.DBFIELD, string.Empty);
                    // The cost column is an expression returned by _sq2._sku_K04CD._sql_M00CD for
                    // SKU_k.EmpresaActual and the cost field name, not the bare field name.
                    _mfld.Add(_sq2._sku_K04CD._sql_M00CD(SKU_k.EmpresaActual, EnvioEstadoCuenta.Schema.KRD.COSTO.DBFIELD), string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.FACTOR.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.TIPOCOSTO.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.PRECIO.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.CORELATIVO.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.TIPO_DOCTO.DBFIELD, string.Empty);
                    _mfld.Add(CTRAB3[0024], string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.IVA.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.DOCIN.SERIE.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.REFERENCIA.DBFIELD, string.Empty);
                    _mfld.Add(CTRAB3[0025], string.Empty);
                    _mfld.Add(CTRAB3[0026], string.Empty);

                    // Three of these five lines put the empresa argument directly into the table
                    // text, so its value goes into the query text as given.
                    _mtbl.AppendLine(empresa + CTRAB3[0027]);
                    _mtbl.AppendLine(CTRAB3[0003] + empresa + CTRAB3[0006]);
                    _mtbl.AppendLine(CTRAB3[0028]);
                    _mtbl.AppendLine(CTRAB3[0003] + empresa + CTRAB3[0029]);
                    _mtbl.AppendLine(CTRAB3[0030]);

                    // Four more conditions follow the date condition, giving five in all. The last
                    // is formatted with factorXci and factorYci.
                    _mwhr.Add(CTRAB3[0031]);
                    _mwhr.Add(CTRAB3[0032]);
                    _mwhr.Add(CTRAB3[0018]);
                    _mwhr.Add(string.Format(CTRAB3[0019], factorXci, factorYci));

                    // _fld and _whr point to the same dictionary and list that are cleared and
                    // reused below, so those Clear calls must come after Sql_Transac. _tbl is a
                    // separate string copy.
                    lmqry.Add(new _mqry { _fld = _mfld, _tbl = _mtbl.ToString(), _whr = _mwhr });
                    // lmdtl is passed by reference and is never emptied in this method, so it
                    // collects the output of every query. The last argument is the alias that
                    // later code matches to find a given result.
                    _mn.Sql_Transac(lmqry, ref lmdtl, ref _error, conexion, 1, CTRAB3[0012]);
                }
                // These Clear calls run on both branches, so the note query always starts from
                // empty builders.
                lmqry.Clear();
                _mfld.Clear();
                _mtbl.Clear();
                _mwhr.Clear();

                ///Arma la tabla de Notas sensibles
                _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO1, string.Empty);
                _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO2, string.Empty);

                // The note query reads two columns from a table named from empresa and has a
                // single condition.
                _mtbl.AppendLine(empresa + CTRAB3[0021]);
                _mwhr.Add(CTRAB3[0017]);

                lmqry.Add(new _mqry { _fld = _mfld, _tbl = _mtbl.ToString(), _whr = _mwhr });
                _mn.Sql_Transac(lmqry, ref lmdtl, ref _error, conexion, 1, CTRAB3[0008]);

                // The loop scans every collected result, including the movement query's, but
                // changes only the item tagged CTRAB3[0008].
                if (lmdtl.Count > 0)
                {
                    foreach (_mdtl item in lmdtl)
                    {
                        if (item.alias == CTRAB3[0008])
                        {
                            if (item.datos != null)
                            {
                                // A fixed first row built from CTRAB3[0010] and CTRAB3[0009] is
                                // inserted at index 0, above the queried rows. It writes by column
                                // position, so the table needs at least two columns.
                                DataRow dr = item.datos.NewRow();
                                dr[0] = CTRAB3[0010];
                                dr[1] = CTRAB3[0009];
                                item.datos.Rows.InsertAt(dr, 0);
                            }
                            else
                            {
                                // When the tagged item has no table, a two-column table holding
                                // only the fixed row is created. If Sql_Transac added no item with
                                // this alias, nothing is created.
                                item.datos = new DataTable();
                                item.datos.Columns.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO1);
                                item.datos.Columns.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO2);
                                item.datos.Rows.Add(new object[] { CTRAB3[0010], CTRAB3[0009] });
                            }
                        }
                    }
                }

                ///Arma la tabla de patrones
                for (int I = 7; I < 13; I++)
                {
                    lmqry.Clear();
                    _mfld.Clear();
                    _mtbl.Clear();
                    _mwhr.Clear();

                    _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Patron.DBFIELD_CODIGO1, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Patron.DBFIELD_CODIGO2, string.Empty);

                    _mtbl.AppendLine(empresa + CTRAB3[0020]);
                    _mwhr.Add(string.Format(CTRAB3[0034], I));

                    lmqry.Add(new _mqry { _fld = _mfld, _tbl = _mtbl.ToString(), _whr = _mwhr });
                    _mn.Sql_Transac(lmqry, ref lmdtl, ref _error, conexion, 1, string.Format(CTRAB3[0033], I));

                    if (lmdtl.Count > 0)
                    {
                        foreach (_mdtl item in lmdtl)
                        {
                            // lmdtl keeps the results of earlier passes, so this check matters. On
                            // the pass with I = 9, the items tagged for 7 and 8 are skipped, so
                            // each pattern table gets its fixed first row exactly once.
                            if (item.alias == string.Format(CTRAB3[0033], I))
                            {
                                if (item.datos != null)
                                {
                                    // This is the same leading row that the note table receives.
                                    DataRow dr = item.datos.NewRow();
                                    dr[0] = CTRAB3[0010];
                                    dr[1] = CTRAB3[0009];
                                    item.datos.Rows.InsertAt(dr, 0);
                                }
                                else
                                {
                                    item.datos = new DataTable();
                                    item.datos.Columns.Add(EnvioEstadoCuenta.Schema.TBL_Patron.DBFIELD_CODIGO1);
                                    item.datos.Columns.Add(EnvioEstadoCuenta.Schema.TBL_Patron.DBFIELD_CODIGO2);
                                    item.datos.Rows.Add(new object[] { CTRAB3[0010], CTRAB3[0009] });
                                }
                            }
                        }
                    }
                }
                ///Verifica si ya se ha enviado el correo
                lmqry.Clear();
                // Because _mwhr was just cleared, the mail-content query is sent with an empty
                // condition list. Its table name is qualified with the database name and the dbo
                // schema.
                _mfld.Clear();
                _mtbl.Clear();
                _mwhr.Clear();

                _mfld.Add(EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos.DBFIELD_ID_AGENTE, string.Empty);
                _mfld.Add(EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos.DBFIELD_CORREO_ENVIADO, string.Empty);

                _mtbl.AppendLine(EnvioEstadoCuenta.Schema.DB.DBNAME + ".dbo." + EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos.DBTABLE);

                lmqry.Add(new _mqry { _fld = _mfld, _tbl = _mtbl.ToString(), _whr = _mwhr });
                // The alias here is the table name itself, not a CTRAB3 entry.
                _mn.Sql_Transac(lmqry, ref lmdtl, ref _error, conexion, 1, EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos.DBTABLE);

                // This local table, not a query result, is appended only when parametrosEnvio is
                // false.
                if (!parametrosEnvio)
                {
                    lmqry.Clear();
                    _mfld.Clear();
                    _mtbl.Clear();
                    _mwhr.Clear();

                    DataTable TiposDocumentos = new DataTable();
                    TiposDocumentos.Columns.Add(EnvioEstadoCuenta.Schema.DOCIN.CODIGO.DBFIELD);
                    // Two fixed rows, in this order, sit under the document-code column name.
                    TiposDocumentos.Rows.Add(new object[] { "FACTURA A CREDITO" });
                    TiposDocumentos.Rows.Add(new object[] { "*NOTA DE CREDITO" });

                    lmdtl.Add(new _mdtl
                    {
                        alias = EnvioEstadoCuenta.Schema.DOCIN.CODIGO.DBFIELD,
                        datos = TiposDocumentos
                    });

                    // The connection is closed here and again in finally. A second Close on a
                    // SqlConnection does nothing.
                    conexion.Close();
                }
            }

            }
            finally
            {
                // This runs on normal return and on exceptions from parsing or from the queries,
                // so the connection is not left open.
                if (conexion != null)
                    conexion.Close();
            }

            return lmdtl;
        }

        /// <summary>
        /// Builds only the movement query, with the same fields and tables as ReporteGeneral but a
        /// different set of trailing conditions. When parametrosEnvio is true or the connection is
        /// not open, it returns an empty list.
        /// </summary>
        public List<_mdtl> ReporteGeneral2(string empresa, int iEmpresa, string formatoFecha, bool parametrosEnvio = false, bool tipoDocto = false, string DocNoTim = "")
        {
            List<_mqry> lmqry = new List<_mqry>();

            List<_mdtl> lmdtl = new List<_mdtl>();

            List<string> _mwhr = new List<string>();

            SqlConnection conexion = ConSql.doConexionSQL();

            _mn _mn = new _mn();

            Dictionary<string, string> _mfld = new Dictionary<string, string>();

            StringBuilder _mtbl = new StringBuilder();

            bool _error = false;

            try
            {
            if (conexion != null && conexion.State == ConnectionState.Open)
            {
                List<object> Configuracion = Configuraciones(iEmpresa);

                double factorXci = Convert.ToDouble(Configuracion[4]);
                double factorYci = Convert.ToDouble(Configuracion[5]);

                if (!parametrosEnvio)
                {
                    if (Convert.ToBoolean(Configuracion[2]))
                    {
                        _mwhr.Add(string.Format(CTRAB3[0004], Configuracion[0]));
                    }
                    else
                    {
                        string fecinicio = Convert.ToDateTime(Configuracion[7].ToString().Trim()).ToString(formatoFecha);
                        string fecFin = Convert.ToDateTime(Configuracion[8].ToString().Trim()).ToString(formatoFecha);

                        _mwhr.Add(CTRAB3[0001] + fecinicio + CTRAB3[0002] + fecFin + CTRAB3[0005]);
                    }

                    ///Arma el kardex
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.CODIGO.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO1, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO2, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.FECHA.DBFIELD, string.Empty);
                    _mfld.Add(CTRAB3[0022], string.Empty);
                    _mfld.Add(CTRAB3[0023], string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.UNIDADES.DBFIELD, string.Empty);
                    _mfld.Add(_sq2._sku_K04CD._sql_M00CD(SKU_k.EmpresaActual, EnvioEstadoCuenta.Schema.KRD.COSTO.DBFIELD), string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.FACTOR.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.TIPOCOSTO.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.PRECIO.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.CORELATIVO.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.TIPO_DOCTO.DBFIELD, string.Empty);
                    _mfld.Add(CTRAB3[0024], string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.IVA.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.DOCIN.SERIE.DBFIELD, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.KRD.REFERENCIA.DBFIELD, string.Empty);
                    _mfld.Add(CTRAB3[0025], string.Empty);
                    _mfld.Add(CTRAB3[0026], string.Empty);

                    _mtbl.AppendLine(empresa + CTRAB3[0027]);
                    _mtbl.AppendLine(CTRAB3[0003] + empresa + CTRAB3[0006]);
                    _mtbl.AppendLine(CTRAB3[0028]);
                    _mtbl.AppendLine(CTRAB3[0003] + empresa + CTRAB3[0029]);
                    _mtbl.AppendLine(CTRAB3[0030]);

                    // tipoDocto picks one of two conditions, which is placed right after the date
                    // condition.
                    if (tipoDocto)
                    {
                        _mwhr.Add(CTRAB3[0035]);
                    }
                    else
                    {
                        _mwhr.Add(CTRAB3[0036]);
                    }

                    // Four more conditions follow, so the list holds six. The one formatted with
                    // factorXci and factorYci uses CTRAB3[0011], not the entry used in
                    // ReporteGeneral.
                    _mwhr.Add(CTRAB3[0015]);
                    _mwhr.Add(CTRAB3[0016]);
                    _mwhr.Add(string.Format(CTRAB3[0011], factorXci, factorYci));
                    _mwhr.Add(CTRAB3[0013]);

                    lmqry.Add(new _mqry { _fld = _mfld, _tbl = _mtbl.ToString(), _whr = _mwhr });
                    // Only what this query produces is returned. No note, pattern, mail-content or
                    // document-type data is added.
                    _mn.Sql_Transac(lmqry, ref lmdtl, ref _error, conexion, 1, CTRAB3[0012]);
                }
            }
            }
            finally
            {
                // Closing happens here only, whether the method returns normally or throws.
                if (conexion != null)
                    conexion.Close();
            }

            return lmdtl;
        }

        /// <summary>
        /// Loads the note table, the six pattern tables and the mail-content table, and adds the
        /// fixed document-type table when parametrosEnvio is false. It never builds the movement
        /// query. Configuraciones is still called and items 4 and 5 are still converted, so the
        /// configuration must reach index 5.
        /// </summary>
        public List<_mdtl> ReporteGeneral3(string empresa, int iEmpresa, string formatoFecha, bool parametrosEnvio = false)
        {
            List<_mqry> lmqry = new List<_mqry>();

            List<_mdtl> lmdtl = new List<_mdtl>();

            List<string> _mwhr = new List<string>();

            SqlConnection conexion = ConSql.doConexionSQL();

            _mn _mn = new _mn();

            Dictionary<string, string> _mfld = new Dictionary<string, string>();

            StringBuilder _mtbl = new StringBuilder();

            bool _error = false;

            try
            {
            if (conexion != null && conexion.State == ConnectionState.Open)
            {
                List<object> Configuracion = Configuraciones(iEmpresa);

                double factorXci = Convert.ToDouble(Configuracion[4]);
                double factorYci = Convert.ToDouble(Configuracion[5]);

                // The builders are new and empty at this point, so these Clear calls change
                // nothing.
                lmqry.Clear();
                _mfld.Clear();
                _mtbl.Clear();
                _mwhr.Clear();

                ///Arma la tabla de Notas sensibles
                _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO1, string.Empty);
                _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO2, string.Empty);

                _mtbl.AppendLine(empresa + CTRAB3[0021]);
                _mwhr.Add(CTRAB3[0017]);

                lmqry.Add(new _mqry { _fld = _mfld, _tbl = _mtbl.ToString(), _whr = _mwhr });
                // The alias CTRAB3[0008] is what the loop below matches when it inserts the fixed
                // first row.
                _mn.Sql_Transac(lmqry, ref lmdtl, ref _error, conexion, 1, CTRAB3[0008]);

                if (lmdtl.Count > 0)
                {
                    foreach (_mdtl item in lmdtl)
                    {
                        if (item.alias == CTRAB3[0008])
                        {
                            if (item.datos != null)
                            {
                                DataRow dr = item.datos.NewRow();
                                dr[0] = CTRAB3[0010];
                                dr[1] = CTRAB3[0009];
                                item.datos.Rows.InsertAt(dr, 0);
                            }
                            else
                            {
                                item.datos = new DataTable();
                                item.datos.Columns.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO1);
                                item.datos.Columns.Add(EnvioEstadoCuenta.Schema.TBL_Note.DBFIELD_CODIGO2);
                                item.datos.Rows.Add(new object[] { CTRAB3[0010], CTRAB3[0009] });
                            }
                        }
                    }
                }

                ///Arma la tabla de patrones
                for (int I = 7; I < 13; I++)
                {
                    lmqry.Clear();
                    _mfld.Clear();
                    _mtbl.Clear();
                    _mwhr.Clear();

                    _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Patron.DBFIELD_CODIGO1, string.Empty);
                    _mfld.Add(EnvioEstadoCuenta.Schema.TBL_Patron.DBFIELD_CODIGO2, string.Empty);

                    _mtbl.AppendLine(empresa + CTRAB3[0020]);
                    _mwhr.Add(string.Format(CTRAB3[0034], I));

                    lmqry.Add(new _mqry { _fld = _mfld, _tbl = _mtbl.ToString(), _whr = _mwhr });
                    _mn.Sql_Transac(lmqry, ref lmdtl, ref _error, conexion, 1, string.Format(CTRAB3[0033], I));

                    if (lmdtl.Count > 0)
                    {
                        foreach (_mdtl item in lmdtl)
                        {
                            if (item.alias == string.Format(CTRAB3[0033], I))
                            {
                                if (item.datos != null)
                                {
                                    DataRow dr = item.datos.NewRow();
                                    dr[0] = CTRAB3[0010];
                                    dr[1] = CTRAB3[0009];
                                    item.datos.Rows.InsertAt(dr, 0);
                                }
                                else
                                {
                                    item.datos = new DataTable();
                                    item.datos.Columns.Add(EnvioEstadoCuenta.Schema.TBL_Patron.DBFIELD_CODIGO1);
                                    item.datos.Columns.Add(EnvioEstadoCuenta.Schema.TBL_Patron.DBFIELD_CODIGO2);
                                    item.datos.Rows.Add(new object[] { CTRAB3[0010], CTRAB3[0009] });
                                }
                            }
                        }
                    }
                }
                ///Verifica si ya se ha enviado el correo
                lmqry.Clear();
                _mfld.Clear();
                _mtbl.Clear();
                _mwhr.Clear();

                _mfld.Add(EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos.DBFIELD_ID_AGENTE, string.Empty);
                _mfld.Add(EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos.DBFIELD_CORREO_ENVIADO, string.Empty);

                _mtbl.AppendLine(EnvioEstadoCuenta.Schema.DB.DBNAME + ".dbo." + EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos.DBTABLE);

                lmqry.Add(new _mqry { _fld = _mfld, _tbl = _mtbl.ToString(), _whr = _mwhr });
                // The condition list is empty here too, so the mail-content table is read with no
                // condition.
                _mn.Sql_Transac(lmqry, ref lmdtl, ref _error, conexion, 1, EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos.DBTABLE);

                // parametrosEnvio affects only this appended table in this method.
                if (!parametrosEnvio)
                {
                    lmqry.Clear();
                    _mfld.Clear();
                    _mtbl.Clear();
                    _mwhr.Clear();

                    DataTable TiposDocumentos = new DataTable();
                    TiposDocumentos.Columns.Add(EnvioEstadoCuenta.Schema.DOCIN.CODIGO.DBFIELD);
                    TiposDocumentos.Rows.Add(new object[] { "FACTURA A CREDITO" });
                    TiposDocumentos.Rows.Add(new object[] { "*NOTA DE CREDITO" });

                    lmdtl.Add(new _mdtl
                    {
                        alias = EnvioEstadoCuenta.Schema.DOCIN.CODIGO.DBFIELD,
                        datos = TiposDocumentos
                    });

                    // The close here is repeated in finally, where the second call has no effect.
                    conexion.Close();
                }
            }

            }
            finally
            {
                if (conexion != null)
                    conexion.Close();
            }

            // The list holds the query results plus, when parametrosEnvio is false, the
            // document-type item added last.
            return lmdtl;
        }
    }
}
