/*
 * Reads concept catalogs and area settings from SQL Server for sending account statements, and
 * returns them as _mdtl entries holding DataTables, as a comma-joined string or as a positional
 * object list. Each catalog method builds a field dictionary, a table name and a list of WHERE
 * fragments, and passes them as one _mqry to Mnmtds.Sql_Transac under an alias. It then reads the
 * result back from the pError list by that alias. ConceptoFiltro calls Configuraciones and relies
 * on its list positions to choose its first filter, so the two must agree on index layout.
 * getFormatoFechaSql stands apart and maps a stored code to a .NET date format string.
 */
using sku_6;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EnvioEstadoCuenta.Clases
{
    internal partial class ClsDatos
    {

        /// <summary>
        /// Returns the first column of every row in the first pError entry joined by commas: rows
        /// "A" and "B" give "A,B". clientes is pasted inside IN ( ) as it is, and concepto must
        /// already carry its own parentheses because it follows NOT IN directly. Returns an empty
        /// string when no entry comes back, or when that entry's table is null or has no rows.
        /// </summary>
        public string ConceptoFiltro(string empresa, string clientes, string concepto, int iIdEmpresa)
        {


            SqlConnection conexion = ConSql.doConexionSQL();
            _mn Mnmtds = new _mn();
            bool lErr = false;
            List<string> sConceptos = new List<string>();
            
            List<sku_6._mqry> pQry = new List<sku_6._mqry>();
            List<_mdtl> pError = new List<_mdtl>();

            var sQry = new StringBuilder();
            var fld = new Dictionary<string, string>();
            List<string> whr = new List<string>();
            // The first WHERE fragment depends on the configuration. If position 2 is true, it
            // filters by the configuration id at position 0. If it is false, it uses the dates at
            // positions 7 and 8, which Configuraciones appends only in that case.
            var configuracion = Configuraciones(iIdEmpresa);
            if (Convert.ToBoolean(configuracion[2]))
            {
                whr.Add(string.Format("id_empresa = {0}", configuracion[0]));
            }
            else
            {
                // ToShortDateString formats with the current culture of the process, so the text
                // of these dates follows that culture.
                whr.Add("id_empresa = " + Convert.ToDateTime(configuracion[7].ToString().Trim()).ToShortDateString() + " AND id_empresa = " + Convert.ToDateTime(configuracion[8].ToString().Trim()).ToShortDateString() + "");
            }
            

            fld.Add(" AS concepto", "");

            sQry.AppendLine(empresa + ".dbo.reportekit_queries" + empresa + "");
            sQry.AppendLine("");
            // The fragments are kept in order, and the IN list for query opens in one entry and
            // closes in the next, so those two entries must stay adjacent and in this order.
            whr.Add("AND id_module = 2");
            whr.Add("AND keycode IN (" + clientes + ")");
            whr.Add("AND TRIM(keycode) NOT IN " + concepto);
            whr.Add("AND query IN ('estado_cuenta_fac', ");
            whr.Add("'estado_cuenta_v', 'estado_cuenta_ng') ");
            whr.Add("AND enable  = 1");

            pQry.Add(new _mqry { _fld = fld, _tbl = sQry.ToString(), _whr = whr });
            // The result is tagged "catalogos", but only pError[0] is read below and its alias is
            // not checked.
            Mnmtds.Sql_Transac(pQry, ref pError, ref lErr, conexion, 1, "catalogos");
            if (pError.Count > 0)
            {
                if (pError[0].datos != null && pError[0].datos.Rows.Count > 0)
                {
                    foreach (DataRow row in pError[0].datos.Rows)
                    {
                        sConceptos.Add(row[0].ToString());
                    }
                    return String.Join(",", sConceptos);
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Loads three result sets over one connection. Module 15 concepts go under alias "all",
        /// email images under "images", and enabled module 16 subject concepts under "all_asunto".
        /// Nothing is queried when the connection is null or not open, and the empty pError list is
        /// then returned. The same pError list is passed to every call and is what the caller
        /// receives.
        /// </summary>
        public List<_mdtl> ConceptosPlantilla(string empresa, int iEmpresa, string formatoFecha,
            bool parametrosEnvio = false)
        {
            List<_mqry> pQry = new List<_mqry>();
            List<_mdtl> pError = new List<_mdtl>();
            List<string> whr = new List<string>();
            SqlConnection conexion = ConSql.doConexionSQL();
            _mn Mnmtds = new _mn();
            var fld = new Dictionary<string, string>();
            var sQry = new StringBuilder();
            bool lErr = false;
            
            if (conexion != null && conexion.State == ConnectionState.Open)
            {
                fld.Add("concepto", "");
                fld.Add("descripcion", "");

                sQry.AppendLine(empresa + ".dbo.reportekit_queries");

                whr.Add("id_module = 15");

                pQry.Add(new _mqry { _fld = fld, _tbl = sQry.ToString(), _whr = whr });
                Mnmtds.Sql_Transac(pQry, ref pError, ref lErr, conexion, 1, "all");

                // A row with an empty concepto and "Seleccione" as description is inserted at
                // index 0, so the empty choice comes first. If the "all" entry has no table, a
                // two-column table holding only that row is created in its place.
                if (pError.Count > 0)
                {
                    foreach (_mdtl y in pError)
                    {
                        if (y.alias == "all")
                        {
                            if (y.datos != null)
                            {
                                DataRow fila = y.datos.NewRow();
                                fila[0] = "";
                                fila[1] = "Seleccione";
                                y.datos.Rows.InsertAt(fila, 0);
                            }
                            else
                            {
                                y.datos = new DataTable();
                                y.datos.Columns.Add("concepto");
                                y.datos.Columns.Add("descripcion");
                                y.datos.Rows.Add("", "Seleccione");
                            }
                        }
                    }
                }

                // The same builder objects are reused for the next query, so they are emptied
                // first. Without this, the module 15 fields and filter would carry over into the
                // images query.
                pQry.Clear();
                fld.Clear();
                sQry.Clear();
                whr.Clear();

                fld.Add(" AS img", "");
                fld.Add(" AS imgName", "");

                // The images query adds no WHERE fragments, so whr stays empty after the clear.
                // Its table comes from the schema constants rather than from the empresa database.
                sQry.AppendLine(EnvioEstadoCuenta.Schema.DB.DBNAME + ".dbo." + EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos.DBTABLE);
                pQry.Add(new _mqry { _fld = fld, _tbl = sQry.ToString(), _whr = whr });

                Mnmtds.Sql_Transac(pQry, ref pError, ref lErr, conexion, 1, "images");

                pQry.Clear();
                fld.Clear();
                sQry.Clear();
                whr.Clear();

                fld.Add("concepto", "");
                fld.Add("descripcion", "");

                sQry.AppendLine(empresa + ".dbo.reportekit_queries");
                whr.Add("id_module = 16 AND enable = 1 ");

                pQry.Add(new _mqry { _fld = fld, _tbl = sQry.ToString(), _whr = whr });
                Mnmtds.Sql_Transac(pQry, ref pError, ref lErr, conexion, 1, "all_asunto");

                // This repeats the placeholder handling used for "all", applied only to the
                // "all_asunto" entry; the "images" entry is not touched.
                if (pError.Count > 0)
                {
                    foreach (_mdtl y in pError)
                    {
                        if (y.alias == "all_asunto")
                        {
                            if (y.datos != null)
                            {
                                DataRow fila = y.datos.NewRow();
                                fila[0] = "";
                                fila[1] = "Seleccione";
                                y.datos.Rows.InsertAt(fila, 0);
                            }
                            else
                            {
                                y.datos = new DataTable();
                                y.datos.Columns.Add("concepto");
                                y.datos.Columns.Add("descripcion");
                                y.datos.Rows.Add("", "Seleccione");
                            }
                        }
                    }
                }
            }

            return pError;
        }

        /// <summary>
        /// Loads concept and description pairs for one report option under alias "conceptos1", with
        /// a leading "Seleccione" row. opcion picks the module: "estado_cuenta_fac" adds "id_module
        /// = 15", "sp_ventas_generales" adds "AND id_module = 3", and "sp_estado_cuenta_ventas"
        /// adds "AND id_module = 4". Any other value leaves whr empty, so no module filter is
        /// added.
        /// </summary>
        public List<_mdtl> Conceptos(string empresa, string opcion)
        {
            List<_mqry> pQry = new List<_mqry>();
            List<_mdtl> pError = new List<_mdtl>();
            List<string> whr = new List<string>();
            SqlConnection conexion = ConSql.doConexionSQL();
            _mn Mnmtds = new _mn();
            var fld = new Dictionary<string, string>();
            var sQry = new StringBuilder();
            bool lErr = false;

            if (conexion != null && conexion.State == ConnectionState.Open)
            {
                pQry.Clear();
                fld.Clear();
                sQry.Clear();
                whr.Clear();

                fld.Add("concepto", "");
                fld.Add("descripcion", "");

                sQry.AppendLine(empresa + ".dbo.reportekit_queries");

                if (opcion.Equals("estado_cuenta_fac"))
                {
                    whr.Add("id_module = 15");
                }

                if (opcion.Equals("sp_ventas_generales"))
                {
                    whr.Add("AND id_module = 3");
                }

                if (opcion.Equals("sp_estado_cuenta_ventas"))
                {
                    whr.Add("AND id_module = 4");
                }


                pQry.Add(new _mqry { _fld = fld, _tbl = sQry.ToString(), _whr = whr });
                Mnmtds.Sql_Transac(pQry, ref pError, ref lErr, conexion, 1, "conceptos1");

                if (pError.Count > 0)
                {
                    foreach (_mdtl y in pError)
                    {
                        if (y.alias == "conceptos1")
                        {
                            if (y.datos != null)
                            {
                                DataRow fila = y.datos.NewRow();
                                fila[0] = "";
                                fila[1] = "Seleccione";
                                y.datos.Rows.InsertAt(fila, 0);
                            }
                            else
                            {
                                y.datos = new DataTable();
                                y.datos.Columns.Add("concepto");
                                y.datos.Columns.Add("descripcion");
                                y.datos.Rows.Add("", "Seleccione");
                            }
                        }
                    }
                }
            }

            return pError;
        }

        /// <summary>
        /// Returns the settings as a positional list. Position 0 is the configuration id, 1 the
        /// propiedad_desc text, 2 propiedad_opcion as bool and 3 propiedad_opcion_fechas as bool.
        /// Positions 4 and 5 hold the two message values and 6 holds mail_output as bool. Only when
        /// position 2 is false do positions 7 fecha_inicio and 8 fecha_fin follow. Callers index
        /// into this list, so adding or reordering an item shifts every later position.
        /// </summary>
        public List<object> Configuraciones(int iIdEmpresa)
        {
            SqlConnection conexion = ConSql.doConexionSQL();

            DateTime fechaInicial = new DateTime();
            DateTime fechaFinal = new DateTime();
            DataTable ConsultaID = new DataTable();
            // The subquery picks the highest id_configuracion in the whole table, not per company.
            // A row comes back only when that newest configuration belongs to iIdEmpresa and has
            // enable = 1.
            ConsultaID = funciones.getSelectQueryBusquedaGrid("[Contabilidad].[dbo].catalogos_configuracion_del_area", "id_configuracion, propiedad_desc, propiedad_opcion, propiedad_opcion_fechas, fecha_inicio, fecha_fin, mensaje_envio_correctos, mensaje_envio_defectuosos, mail_output", string.Format("WHERE enable = 1 AND id_empresa = {0} AND id_configuracion = (SELECT TOP 1 id_configuracion FROM [Contabilidad].[dbo].catalogos_configuracion_del_area WHERE id_configuracion = (SELECT MAX(id_configuracion) FROM [Contabilidad].[dbo].catalogos_configuracion_del_area) ORDER BY id_configuracion DESC)", iIdEmpresa), conexion, "");
            double iIdConfiguracion = 0;
            double iMensajeCorrectos = 0;
            double iMensajeDefectuosos = 0;
            string sMail = "";
            bool lPropiedadDesc = false;
            bool lPropiedadFechas = false;
            bool lMailOutput = false;
            // When no row matches, the defaults above stay in place: zeros, an empty string and
            // false.
            if (ConsultaID != null && ConsultaID.Rows.Count > 0)
            {
                // Columns are read by their position in the select list; fecha_inicio and
                // fecha_fin, at positions 4 and 5, are read further down.
                iIdConfiguracion = Convert.ToDouble(ConsultaID.Rows[0][0]);
                sMail = ConsultaID.Rows[0][1].ToString();
                lPropiedadDesc = Convert.ToBoolean(ConsultaID.Rows[0][2]);
                lPropiedadFechas = Convert.ToBoolean(ConsultaID.Rows[0][3]);
                iMensajeCorrectos = Convert.ToDouble(ConsultaID.Rows[0][6]);
                iMensajeDefectuosos = Convert.ToDouble(ConsultaID.Rows[0][7]);
                lMailOutput = Convert.ToBoolean(ConsultaID.Rows[0][8]);
            }
            List<object> lista = new List<object>();
            lista.Add(iIdConfiguracion);
            lista.Add(sMail);
            lista.Add(lPropiedadDesc);
            lista.Add(lPropiedadFechas);
            lista.Add(iMensajeCorrectos);
            lista.Add(iMensajeDefectuosos);
            lista.Add(lMailOutput);
            // The dates are appended only when position 2 is false, so the list then holds nine
            // items; otherwise it holds seven.
            if (!(lPropiedadDesc))
            {

                fechaInicial = Convert.ToDateTime(ConsultaID.Rows[0][4]);
                fechaFinal = Convert.ToDateTime(ConsultaID.Rows[0][5]);
                lista.Add(fechaInicial);
                lista.Add(fechaFinal);
            }
            // The connection opened at the start of this method is closed before returning.
            conexion.Close();
            return lista;
        }

        /// <summary>
        /// Returns a .NET date format for the stored code: "9" gives dd/MM/yyyy, "8" gives
        /// MM/dd/yyyy and "11" gives yyyy/dd/MM. Any other value, or having no connection, gives an
        /// empty string. When no connection is passed and empresa is not empty, a connection to
        /// that company's database is opened through ConSql.
        /// </summary>
        public string getFormatoFechaSql(SqlConnection conexion = null, string empresa = "")
        {
            string formato = "";
            if (conexion == null && empresa != "")
            {
                conexion = ConSql.doConexionSQLBDComercial(empresa);
            }
            if (conexion != null)
            {
                var consulta = new System.Text.StringBuilder();
                var condicion = new System.Text.StringBuilder();
                var campoFecha = new StringBuilder();
                consulta.AppendLine(" [Diccionario].[dbo].[tbl_cat_idiomas] ");
                // The condition compares language_id with forma_valor from the same table, and
                // formato_fecha is the single value read back as a string.
                condicion.AppendLine(" WHERE [language_id] = [Diccionario].[dbo].[tbl_cat_idiomas].forma_valor");
                campoFecha.AppendLine(" [formato_fecha] ");
                string query = this.funciones.getSelectQueryString(consulta.ToString(), campoFecha.ToString(), condicion.ToString(), conexion);
                if (query == "9")
                {
                    formato = "dd/MM/yyyy";
                }
                if (query == "8")
                {
                    formato = "MM/dd/yyyy";
                }
                if (query == "11")
                {
                    formato = "yyyy/dd/MM";
                }
            }
            return formato;
        }
    }
}
