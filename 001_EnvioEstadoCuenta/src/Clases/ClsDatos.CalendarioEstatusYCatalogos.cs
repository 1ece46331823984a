/*
 * Builds and runs the queries behind a document calendar, a delivery listing, a status catalogue
 * and three lookup lists. Every method follows the same pattern: a column dictionary, a table or
 * join text and a list of filter strings are packed into one _mqry, which is handed to Sql_Transac
 * on a connection from ConSql.doConexionSQL. Readers return the List<_mdtl> filled through that
 * call. Writers return the inverse of the flag that call leaves. Text values are quoted with inner
 * single quotes doubled, while numbers are formatted straight into the filter text. Deleting a
 * status can also move the documents that used it to status -1, and the lookup readers put a
 * placeholder row at the top of each list.
 */
using sku_6;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace EnvioEstadoCuenta.Clases
{
    internal partial class ClsDatos
    {
        #region Funciones

        #region Funciones para Calendario
        /// <summary>
        /// Carga de documentos para calendario
        /// </summary>
        /// <param name="empresa">Base de datos</param>
        /// <param name="anio">Año</param>
        /// <param name="mes">Mes</param>
        /// <param name="diaFinal">Dia Final</param>
        /// <param name="idEstatus">id del Estatus Filtrado</param>
        /// <returns></returns>
        public List<_mdtl> Calendario(string empresa, int anio, int mes, int diaFinal, int idEstatus)
        {
            // Each call builds its own query list, result list and _mn instance, so these methods
            // share nothing but the connection source this.ConSql.
            List<_mqry> lqry = new List<_mqry>();
            List<_mdtl> ldtl = new List<_mdtl>();
            List<string> subqry = new List<string>();
            SqlConnection cnx = this.ConSql.doConexionSQL();
            _mn cMn = new _mn();
            Dictionary<string, string> fld = new Dictionary<string, string>();
            StringBuilder Tabla = new StringBuilder();
            bool retorno = false;
            #region Validaciones de Conexion
            // If no connection comes back, or it is not Open, nothing is queried and the empty
            // ldtl is returned, so the caller sees no rows rather than an error.
            if (cnx != null && cnx.State == ConnectionState.Open)
            {
                #region Insert de Parametros

                // For selects, the dictionary keys name the columns to read and every value is
                // left empty; the insert and update methods below put quoted values there instead.
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.ID, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.CLIE, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.CALT_VCTO, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.IMPT_ADEUD_ML, string.Empty);                
            
                #endregion

                #region Filtros
                // The first two filters overlap: the second bounds the days of the same year and
                // month by diaFinal, the month's last day.
                subqry.Add(string.Format(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.ANIO_VCTO + " = {0} AND " + EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.MES_VCTO + " = {1} ", anio, mes));                
                subqry.Add(string.Format(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.ANIO_VCTO + " = {0} AND " + EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.MES_VCTO + " = {1} AND " + EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.DIA_VCTO + " <= {2}", anio, mes, diaFinal));
                // Besides the date bounds, only rows with IS_DELETED 'F' and STAT 'P' are kept.
                subqry.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.IS_DELETED + " = 'F'");
                subqry.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.STAT + " = 'P'");
                // An idEstatus of zero or less adds no status filter, so every status is returned;
                // documents set to -1 by DeleteEstatus can therefore only show up in such
                // unfiltered results.
                if (idEstatus > 0)
                {
                    subqry.Add(string.Format(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.ID_ESTATUS + " = {0}", idEstatus));
                }
                // Only documents with a positive balance pass; a SALDO_ML of zero or less drops
                // the row.
                subqry.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.SALDO_ML + " > 0");
                #endregion

                #region Columnas de tabla
                // The documents table sits in a database named by empresa with "Comercial"
                // appended, e.g. empresa "ABC" gives ABCComercial.dbo.PRINODOR_TemporalDocumentos,
                // whereas the log table below is read from the empresa database itself.
                Tabla.AppendLine(empresa + "Comercial.dbo.PRINODOR_TemporalDocumentos");
                #endregion

                #region Registros importados

                // The derived table groups the mass-send log by ID_SEC, keeping only rows whose
                // PROC_ENVIO is 'F'; for each ID_SEC it counts those rows and takes the largest
                // USER_REG_FIN, and it is appended on its own line after the table name.
                Tabla.AppendLine("(SELECT [ID_SEC] ,COUNT([PROC_ENVIO]) AS PROC_ENVIO, MAX([USER_REG_FIN]) USER_REG_FIN FROM " + empresa + ".dbo." + EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_log_envio_masivo.DBTABLE + " where [PROC_ENVIO] like 'F' GROUP BY [ID_SEC]) as [alias]");

                #endregion

                // All parts of the query travel in one _mqry: _fld for the columns, the multi-line
                // Tabla text as _tbl and the filter strings as _whr.
                lqry.Add(new _mqry() { _fld = fld, _tbl = Tabla.ToString(), _whr = subqry });
                // Rows come back in ldtl under the alias "txtIncRows"; retorno is passed by
                // reference but not looked at afterwards in this method.
                cMn.Sql_Transac(lqry, ref ldtl, ref retorno, cnx, (int)_mn._enmSel.Select, "txtIncRows");
            }
            #endregion
            return ldtl;

        }

        #endregion

        #region Funciones para Estatus
        /// <summary>
        /// Consulta de documentos para entrega
        /// </summary>
        /// <param name="empresa">Base de datos</param>
        /// <param name="fecha">Fecha filtro</param>
        /// <param name="idEstatus">id del Estatus Filtrado</param>
        /// <returns></returns>
        public List<_mdtl> DocumentosEntrega(string empresa, string fecha, int idEstatus)
        {
            List<_mqry> lqry = new List<_mqry>();
            List<_mdtl> ldtl = new List<_mdtl>();
            List<string> subqry = new List<string>();
            SqlConnection cnx = this.ConSql.doConexionSQL();
            _mn cMn = new _mn();
            Dictionary<string, string> fld = new Dictionary<string, string>();
            StringBuilder Tabla = new StringBuilder();
            bool retorno = false;
            #region Validaciones de Conexion
            // Same guard as in Calendario: an unavailable or closed connection yields an empty
            // list.
            if (cnx != null && cnx.State == ConnectionState.Open)
            {
                #region Insert de Parametros

                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.ID, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.NOMBRE_CLIE, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.NOM, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.FECH_EMIS, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.STR_FECH_ENTREGA, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.DIREC, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.TEL, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.MAIL_1, string.Empty);
                // DESCR belongs to the status table brought in by the join below, so each document
                // row carries the text of its status.
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DESCR, string.Empty);
                #endregion

                #region Filtros
                // fecha is compared as a quoted string with single quotes doubled, so O'X becomes
                // 'O''X'; a null fecha turns into the empty literal '' because concatenating null
                // yields an empty string.
                subqry.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.FECH_ENTREGA + "  = '" + fecha?.Replace("'", "''") + "'");
                subqry.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.IS_DELETED + " = 'F'");
                subqry.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.STAT + " = 'P'");
                // As in Calendario, an idEstatus of zero or less leaves the status filter out.
                if (idEstatus > 0)
                {
                    subqry.Add(string.Format(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.ID_ESTATUS + " = {0}", idEstatus));
                }
                subqry.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.SALDO_ML + " > 0");
                #endregion

                #region Columnas de tabla
                Tabla.AppendLine(empresa + "Comercial.dbo.PRINODOR_TemporalDocumentos");
                #endregion

                #region Unión de Tablas
                // A LEFT JOIN keeps documents whose status id has no row in the status table, such
                // as the -1 written by DeleteEstatus; for those rows DESCR comes back NULL.
                Tabla.AppendLine("LEFT JOIN " + empresa + ".dbo." + EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DBTABLE);
                // The status side is table-qualified; the document side's column names do not
                // occur in the status table.
                Tabla.AppendLine("ON " + EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.ID_ESTATUS + " = " + EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.TableID);
                #endregion

                lqry.Add(new _mqry() { _fld = fld, _tbl = Tabla.ToString(), _whr = subqry });
                cMn.Sql_Transac(lqry, ref ldtl, ref retorno, cnx, (int)_mn._enmSel.Select, "txtIncRows");
            }
            #endregion
            return ldtl;

        }

        /// <summary>
        /// Consulta de Estatus para agregar
        /// </summary>
        /// <param name="empresa">Base de datos</param>
        /// <returns></returns>
        public List<_mdtl> DatosEstatus(string empresa)
        {
            // This method goes straight to Sql_Transac with no connection-state test and no _whr
            // list, so every row of the status table is read, IS_DELETED column included.
            List<_mqry> lqry = new List<_mqry>();
            List<_mdtl> ldtl = new List<_mdtl>();
            SqlConnection cnx = this.ConSql.doConexionSQL();
            _mn cMn = new _mn();
            Dictionary<string, string> fld = new Dictionary<string, string>();
            bool retorno = false;
            #region Insert de Parametros
            fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.ID_ESTATUS, string.Empty);
            fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.NOMBRE, string.Empty);
            fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DESCR, string.Empty);
            fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.COD_HEXADECIMAL, string.Empty);
            fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.IS_DELETED, string.Empty);
            #endregion
            // The status table is qualified as empresa.dbo.<table>, the same database that
            // Calendario reads the log table from.
            lqry.Add(new _mqry() { _fld = fld, _tbl = empresa + ".dbo." + EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DBTABLE });
            cMn.Sql_Transac(lqry, ref ldtl, ref retorno, cnx, (int)_mn._enmSel.Select, "txtIncRows");
            return ldtl;

        }

        /// <summary>
        /// Insert de Estatus
        /// </summary>
        /// <param name="empresa">Base de datos</param>
        /// <param name="nombre">Nombre Del Estatus</param>
        /// <param name="descripcion">Descripcion del Estatus</param>
        /// <param name="color">Código Hexadecimal del Estatus</param>
        /// <returns></returns>
        public bool InsertaEstatus(string empresa, string nombre, string descripcion, string color)
        {
            List<_mqry> lqry = new List<_mqry>();
            List<_mdtl> ldtl = new List<_mdtl>();
            SqlConnection cnx = this.ConSql.doConexionSQL();
            _mn cMn = new _mn();
            Dictionary<string, string> fld = new Dictionary<string, string>();
            bool retorno = false;
            #region Insert de Parametros
            // Each value is embedded as an SQL string literal: wrapped in single quotes with inner
            // quotes doubled, e.g. Don't becomes 'Don''t', and a null argument becomes ''. No
            // status id is supplied, only name, description and color.
            fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.NOMBRE, "'" + nombre?.Replace("'", "''") + "'");
            fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DESCR, "'" + descripcion?.Replace("'", "''") + "'");
            // color is stored as given, e.g. #FF0000 becomes '#FF0000'; its format is not checked
            // here.
            fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.COD_HEXADECIMAL, "'" + color?.Replace("'", "''") + "'");
            #endregion
            lqry.Add(new _mqry() { _fld = fld, _tbl = empresa + ".dbo." + EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DBTABLE });
            cMn.Sql_Transac(lqry, ref ldtl, ref retorno, cnx, (int)_mn._enmSel.Insert, "txtIncRows");
            // retorno starts false and the flag from Sql_Transac is inverted before returning, so
            // the method returns true exactly when retorno is false after the call.
            retorno = !retorno;
            return retorno;
        }

        /// <summary>
        /// Update de Registros
        /// </summary>
        /// <param name="empresa">Base de datos</param>
        /// <param name="idEstatus">id Estatus</param>
        /// <param name="nombre">Nombre Del Estatus</param>
        /// <param name="descripcion">Descripcion del Estatus</param>
        /// <param name="color">Código Hexadecimal del Estatus</param>
        /// <returns></returns>
        public bool UpdateEstatus(string empresa, int idEstatus, string nombre, string descripcion, string color)
        {
            List<_mqry> lqry = new List<_mqry>();
            List<_mdtl> ldtl = new List<_mdtl>();
            List<string> subqry = new List<string>();
            SqlConnection cnx = this.ConSql.doConexionSQL();
            _mn cMn = new _mn();
            Dictionary<string, string> fld = new Dictionary<string, string>();
            bool retorno = false;
            #region Insert de Parametros
            // The same three quoted values as InsertaEstatus, escaped the same way, become the new
            // column values.
            fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.NOMBRE, "'" + nombre?.Replace("'", "''") + "'");
            fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DESCR, "'" + descripcion?.Replace("'", "''") + "'");
            fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.COD_HEXADECIMAL, "'" + color?.Replace("'", "''") + "'");
            #endregion
            // idEstatus is formatted as a bare number, so it needs no quoting; e.g. 4 limits the
            // update to the status row whose id column, named by TableID, equals 4.
            subqry.Add(string.Format(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.TableID + " = {0}", idEstatus));
            lqry.Add(new _mqry() { _fld = fld, _tbl = empresa + ".dbo." + EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DBTABLE, _whr = subqry });
            cMn.Sql_Transac(lqry, ref ldtl, ref retorno, cnx, (int)_mn._enmSel.Update, "txtIncRows");
            // Inverted the same way as in InsertaEstatus.
            retorno = !retorno;
            return retorno;
        }

        /// <summary>
        /// Eliminar registro
        /// </summary>
        /// <param name="empresa">Base de datos</param>
        /// <param name="idEstatus">id Estatus</param>
        /// <returns></returns>
        public bool DeleteEstatus(string empresa, int idEstatus)
        {
            List<_mqry> lqry = new List<_mqry>();
            List<_mdtl> ldtl = new List<_mdtl>();
            List<string> subqry = new List<string>();
            SqlConnection cnx = this.ConSql.doConexionSQL();
            _mn cMn = new _mn();
            Dictionary<string, string> fld = new Dictionary<string, string>();
            // retorno starts true here, unlike in the insert and update methods, and the documents
            // step below runs only if it is still true after the delete call.
            bool retorno = true;
            #region Delete estatus
            // The filter list is built once and reused: the second step overwrites its only entry
            // rather than building a new list.
            subqry.Add(string.Format(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.TableID + " = {0}", idEstatus));
            // fld is passed empty for the delete; only the table and the filter are filled.
            lqry.Add(new _mqry() { _fld = fld, _tbl = empresa + ".dbo." + EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DBTABLE, _whr = subqry });
            cMn.Sql_Transac(lqry, ref ldtl, ref retorno, cnx, (int)_mn._enmSel.Delete, "txtIncRows");
            #endregion

            #region Update Estatus en Los Documentos
            if (retorno)
            {
                // Clearing lqry drops the delete query so that only the document update is sent;
                // fld, subqry and ldtl are the same objects used above.
                lqry.Clear();
                // -1 is given without quotes so it is written as a number, and it is never matched
                // by the idEstatus > 0 filters in Calendario and DocumentosEntrega.
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.ID_ESTATUS, "-1");
                // The filter is rewritten against the documents table's own status column.
                subqry[0] = string.Format(EnvioEstadoCuenta.Schema.Comercial.TBL_PRINODOR_registro_Documentos.ID_ESTATUS + " = {0}", idEstatus);
                // The update targets the same temporary documents table, in the empresa +
                // "Comercial" database, that the readers query.
                lqry.Add(new _mqry() { _fld = fld, _tbl = empresa + "Comercial.dbo.PRINODOR_TemporalDocumentos", _whr = subqry });
                cMn.Sql_Transac(lqry, ref ldtl, ref retorno, cnx, (int)_mn._enmSel.Update, "txtIncRows");
            }
            #endregion
            // The final value comes from the last Sql_Transac call that ran: the document update
            // when it ran, the delete otherwise. It is inverted as in the other writers.
            retorno = !retorno;
            return retorno;
        }
        #endregion   

        #region Funciones para Registrar Documentos
        /// <summary>
        /// Carga de clasificaciones de comercial
        /// </summary>
        /// <param name="empresa">base de datos</param>
        /// <returns></returns>
        public List<_mdtl> ClasificacionesComercial(string empresa)
        {
            List<_mqry> lqry = new List<_mqry>();
            List<_mdtl> ldtl = new List<_mdtl>();
            List<string> subqry = new List<string>();
            SqlConnection cnx = this.ConSql.doConexionSQL();
            _mn cMn = new _mn();
            Dictionary<string, string> fld = new Dictionary<string, string>();
            bool retorno = true;
            #region Validaciones de Conexion
            // An unavailable or closed connection skips all six passes and returns the empty list.
            if (cnx != null && cnx.State == System.Data.ConnectionState.Open)
            {
                #region Carga de Parametros Completados
                // Six passes, i = 7 through 12; each selects the CFCOMD005 rows whose CLSF3 equals
                // i.
                for (int i = 7; i<13; i++)
                {
                    // fld, lqry and subqry are cleared on each pass so every query carries only
                    // its own columns and its one CLSF3 filter; ldtl is never cleared and is
                    // shared across all passes.
                    fld.Clear();
                    lqry.Clear();
                    subqry.Clear();

                    fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD005.CLSF_0, string.Empty);
                    fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD005.DESCR, string.Empty);

                    subqry.Add(string.Format(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD005.CLSF3 + " = {0}", i));
                    // The table name is appended to empresa directly, with no ".dbo." between
                    // them, unlike the status and log tables above.
                    lqry.Add(new _mqry() { _fld = fld, _tbl = empresa + EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD005.DBTABLE, _whr = subqry });

                    // The alias is "clas" + (i - 6), for example i = 9 gives "clas3", the name
                    // FrmAgendar looks for, so each pass's result can be picked out of the shared ldtl.
                    cMn.Sql_Transac(lqry, ref ldtl, ref retorno, cnx, (int)_mn._enmSel.Select, "clas" + (i - 6));
                    // When ldtl has no entries, nothing is added, so a pass that produced no entry
                    // gets no placeholder table.
                    if (ldtl.Count > 0)
                    {
                        foreach (_mdtl lst in ldtl)
                        {
                            if (lst.alias == "clas" + (i - 6))
                            {
                                // A placeholder row with an empty code and the text "<n>_BAJO
                                // UMBRAL" goes in at position 0, e.g. i = 7 gives "1_BAJO UMBRAL".
                                // Cells are set by position, code first and description second,
                                // the order in which the two fields were added.
                                if (lst.datos != null)
                                {
                                    DataRow last = lst.datos.NewRow();
                                    last[0] = "";
                                    last[1] = string.Format("{0}_BAJO UMBRAL", i - 6);
                                    lst.datos.Rows.InsertAt(last, 0);
                                }
                                else
                                {
                                    // If the entry has no table, a two-column table with the same
                                    // column names is built, so the caller still receives the
                                    // placeholder as its only row.
                                    lst.datos = new DataTable();
                                    lst.datos.Columns.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD005.CLSF_0);
                                    lst.datos.Columns.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD005.DESCR);
                                    lst.datos.Rows.Add("", string.Format("{0}_BAJO UMBRAL", i - 6));
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion

            return ldtl;

        }
        /// <summary>
        /// Cargar de agentes de comercial
        /// </summary>
        /// <param name="empresa">base de datos</param>
        /// <returns></returns>
        public List<_mdtl> AgentesComercial(string empresa)
        {
            List<_mqry> lqry = new List<_mqry>();
            List<_mdtl> ldtl = new List<_mdtl>();
            List<string> subqry = new List<string>();
            SqlConnection cnx = this.ConSql.doConexionSQL();
            _mn cMn = new _mn();
            Dictionary<string, string> fld = new Dictionary<string, string>();
            bool retorno = true;
            #region Validaciones de Conexion
            // Same connection guard; on failure the empty list is returned.
            if (cnx != null && cnx.State == ConnectionState.Open)
            {
                #region Carga de Parametros Completados
            
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD004.AGENT, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD004.DESCR, string.Empty);

                lqry.Add(new _mqry() { _fld = fld, _tbl = empresa + EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD004.DBTABLE });

                // The alias is "txt" followed by the agents table name, and the same string is
                // rebuilt below to find the entry in ldtl.
                cMn.Sql_Transac(lqry, ref ldtl, ref retorno, cnx, (int)_mn._enmSel.Select, "txt" + (EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD004.DBTABLE));
                if (ldtl.Count > 0)
                {
                    foreach (_mdtl lst in ldtl)
                    {
                        if (lst.alias == "txt" + (EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD004.DBTABLE))
                        {
                            // The placeholder here has an empty agent code and the text "BAJO
                            // UMBRAL" with no number prefix, inserted ahead of the real agents.
                            if (lst.datos != null)
                            {
                                DataRow last = lst.datos.NewRow();
                                last[0] = "";
                                last[1] = "BAJO UMBRAL";
                                lst.datos.Rows.InsertAt(last, 0);
                            }
                            else
                            {
                                // With no table on the entry, one is built from the AGENT and
                                // DESCR column names holding only the placeholder row.
                                lst.datos = new DataTable();
                                lst.datos.Columns.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD004.AGENT);
                                lst.datos.Columns.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD004.DESCR);
                                lst.datos.Rows.Add("", "BAJO UMBRAL");
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion

            return ldtl;

        }

        /// <summary>
        /// Cargar tipo de monedas
        /// </summary>
        /// <param name="empresa">base de datos</param>
        /// <returns></returns>
        public List<_mdtl> MonedasComercial(string empresa)
        {
            List<_mqry> lqry = new List<_mqry>();
            List<_mdtl> ldtl = new List<_mdtl>();
            List<string> subqry = new List<string>();
            SqlConnection cnx = this.ConSql.doConexionSQL();
            _mn cMn = new _mn();
            Dictionary<string, string> fld = new Dictionary<string, string>();
            bool retorno = true;
            #region Validaciones de Conexion
            // Same connection guard as the other readers.
            if (cnx != null && cnx.State == ConnectionState.Open)
            {
                #region Carga de Parametros Completados
                
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD002.MON, string.Empty);
                fld.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD002.NOM, string.Empty);

                lqry.Add(new _mqry() { _fld = fld, _tbl = empresa + EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD002.DBTABLE });

                // The alias is "txt" plus the currency table name, and the loop below matches on
                // exactly that string.
                cMn.Sql_Transac(lqry, ref ldtl, ref retorno, cnx, (int)_mn._enmSel.Select, "txt" + (EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD002.DBTABLE));
                if (ldtl.Count > 0)
                {
                    foreach (_mdtl lst in ldtl)
                    {
                        if (lst.alias == "txt" + (EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD002.DBTABLE))
                        {
                            // "(Desconocido)" with an empty currency code is put at position 0, so
                            // it lists first ahead of the real currencies.
                            if (lst.datos != null)
                            {
                                DataRow last = lst.datos.NewRow();
                                last[0] = "";
                                last[1] = "(Desconocido)";
                                lst.datos.Rows.InsertAt(last, 0);
                            }
                            else
                            {
                                // With no table on the entry, a MON/NOM table holding only the
                                // "(Desconocido)" row is created.
                                lst.datos = new DataTable();
                                lst.datos.Columns.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD002.MON);
                                lst.datos.Columns.Add(EnvioEstadoCuenta.Schema.Comercial.TBL_CFCOMD002.NOM);
                                lst.datos.Rows.Add("", "(Desconocido)");
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion
            // The list is returned either way; if the connection guard failed, it is empty.
            return ldtl;
        }

        #endregion
        #endregion
    }
}
