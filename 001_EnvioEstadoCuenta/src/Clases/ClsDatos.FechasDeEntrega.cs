/*
 * Reads and updates delivery-tracking data for account statements, with the empresa prefix
 * concatenated into every database name. Each method gets a connection from ConSql.doConexionSQL
 * and describes its work as _mqry objects: a field dictionary, a table or join text and a list of
 * where conditions. It passes these to _mn.Sql_Transac together with a mode number, a results list
 * passed by ref, an error flag and, for reads, an alias. Read methods return the _mdtl results,
 * each tagged with its alias. Write methods return the inverted error flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using sku_6;

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsDatos
    {
        /// <summary>
        /// Runs six lookup queries one after another on a single connection and collects them all
        /// in lstDatos. Most of the result sets get a default row with id "0" at position 0. The
        /// formato block gets "N/D", the two status sets get "No_Entregado" and the responsible and
        /// label sets get "Sin Asignar". The iEmpresa argument is not read in the shown code.
        /// </summary>
        public List<_mdtl> InformacionFechaEntrega(string empresa, int iEmpresa)
        {
            List<_mqry> lstQrys = new List<_mqry>();
            List<_mdtl> lstDatos = new List<_mdtl>();
            List<string> lstWhr = new List<string>();
            SqlConnection Conexion = ConSql.doConexionSQL();
            _mn DatosManager = new _mn();

            // 'BLOQUE 1'  FORMATOS COMUNES
            Dictionary<string, string> lstFields = new Dictionary<string, string>();
            StringBuilder SBQ = new StringBuilder();
            bool lError = false;
            // If the connection is null or not open, no query runs and the method returns an empty
            // list.
            if (Conexion != null && Conexion.State == ConnectionState.Open)
            {
                // For reads, the dictionary keys are the selected columns and every value is left
                // empty.
                lstFields.Add("formato", "");
                lstFields.Add("descripcion", "");
                lstFields.Add("porcentajeRetencion", "");
                // The two conditions are separate entries in the where list, and _mn receives them
                // as a list.
                lstWhr.Add("formato IN ('SIGNOS_OBJETO_OMISO','DECIMAL_FORMATS')");
                lstWhr.Add("porcentajeRetencion = 'RATE_RETENTION'");
                lstQrys.Add(new _mqry
                {
                    _fld = lstFields,
                    _tbl = empresa + @"Comercial.[dbo].[PRINODOR_ApVisorConfiguracionFormatos_EstadosCuenta]",
                    _whr = lstWhr
                });
                // Mode 1 with alias "Primero2026". The alias is how the loop below finds this
                // result set among everything already in lstDatos.
                DatosManager.Sql_Transac(lstQrys, ref lstDatos, ref lError, Conexion, 1, "Primero2026");
                if (lstDatos.Count > 0)
                {
                    foreach (_mdtl dt in lstDatos)
                    {
                        // Only the entry carrying this block's alias is changed, so result sets
                        // from other aliases in the same list keep their rows.
                        if (dt.alias == "Primero2026")
                        {
                            if (dt.datos != null)
                            {
                                // NewRow takes the table's schema, and InsertAt(…, 0) puts the
                                // default row first. Indexes 0 to 2 assume the query returned at
                                // least three columns, in the order the fields were added.
                                DataRow itm = dt.datos.NewRow();
                                itm[0] = "0";
                                itm[1] = "N/D";
                                itm[2] = "0";
                                dt.datos.Rows.InsertAt(itm, 0);
                            }
                            else
                            {
                                // When no table came back, a two-column table is built by hand so
                                // callers still get the "0"/"N/D" row.
                                dt.datos = new DataTable();
                                dt.datos.Columns.Add("formato");
                                dt.datos.Columns.Add("descripcion");
                                dt.datos.Rows.Add(new object[] { "0", "N/D" });
                            }
                        }
                    }
                }

                // 'DOCUMENTOS ESPECIALES SELLELIN
                lstQrys.Clear();
                // The previous _mqry holds references to these same dictionary and list objects.
                // Clearing them is only correct because that query has already run inside
                // Sql_Transac.
                lstFields.Clear();
                SBQ.Clear();
                lstWhr.Clear();
                lstFields.Add("claveTipoDoc", "");
                lstFields.Add("descTipoDoc", "");
                lstFields.Add("estiloDoc", "");
                lstFields.Add("imgBoton", "");
                // This result set, alias "DCE", is stored without an added default row.
                lstWhr.Add("estiloDoc = 'Reembolso_de_gastos'");
                 lstQrys.Add(new _mqry
                 {
                     _fld = lstFields,
                     _tbl = empresa + @"Comercial.[dbo].AYAEC_ConfigVisorEstadosCuenta",
                     _whr = lstWhr
                 });
                DatosManager.Sql_Transac(lstQrys, ref lstDatos, ref lError, Conexion, 1, "DCE");
                

                // 'BLOQUE 2'  INFORMACION SOBRE EL DOCUMENTO
                lstQrys.Clear();
                lstFields.Clear();
                SBQ.Clear();
                lstWhr.Clear();
                // Column names come from the Schema constants, so the placeholder indexes below
                // follow the order ID_ESTATUS, NOMBRE, DESCR.
                lstFields.Add(Schema.Comercial.TBL_PRINODOR_estatus_Documentos.ID_ESTATUS, "");
                lstFields.Add(Schema.Comercial.TBL_PRINODOR_estatus_Documentos.NOMBRE, "");
                lstFields.Add(Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DESCR, "");
                // No _whr is set, so this query has no where list.
                lstQrys.Add(new _mqry
                {
                    _fld = lstFields,
                    _tbl = empresa + ".[dbo]." + Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DBTABLE
                });
                // The status table is read twice with identical fields, once as "Status" and once
                // as "EDN". Each copy gets its own "No_Entregado" row, so changing one table does
                // not affect the other.
                DatosManager.Sql_Transac(lstQrys, ref lstDatos, ref lError, Conexion, 1, "Status");
                if (lstDatos.Count > 0)
                {
                    foreach (_mdtl dt in lstDatos)
                    {
                        if (dt.alias == "Status")
                        {
                            if (dt.datos != null)
                            {
                                DataRow itm = dt.datos.NewRow();
                                itm[0] = "0";
                                itm[1] = "No_Entregado";
                                itm[2] = "No Entregado";
                                dt.datos.Rows.InsertAt(itm, 0);
                            }
                            else
                            {
                                // The fallback column names here differ from the Schema constants
                                // used in the query. Code that reads this table by column name
                                // sees different names depending on which branch ran.
                                dt.datos = new DataTable();
                                dt.datos.Columns.Add("idNombreEtiqueta");
                                dt.datos.Columns.Add("etiqueta");
                                dt.datos.Columns.Add("textoDefecto");
                                dt.datos.Rows.Add(new object[] { "0", "No_Entregado", "No Entregado" });
                            }
                        }
                    }
                }
                lstQrys.Clear();
                lstFields.Clear();
                SBQ.Clear();
                lstWhr.Clear();
                lstFields.Add(Schema.Comercial.TBL_PRINODOR_estatus_Documentos.ID_ESTATUS, "");
                lstFields.Add(Schema.Comercial.TBL_PRINODOR_estatus_Documentos.NOMBRE, "");
                lstFields.Add(Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DESCR, "");
                lstQrys.Add(new _mqry
                {
                    _fld = lstFields,
                    _tbl = empresa + ".[dbo]." + Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DBTABLE
                });
                DatosManager.Sql_Transac(lstQrys, ref lstDatos, ref lError, Conexion, 1, "EDN");
                if (lstDatos.Count > 0)
                {
                    foreach (_mdtl dt in lstDatos)
                    {
                        if (dt.alias == "EDN")
                        {
                            if (dt.datos != null)
                            {
                                DataRow itm = dt.datos.NewRow();
                                itm[0] = "0";
                                itm[1] = "No_Entregado";
                                itm[2] = "No Entregado";
                                dt.datos.Rows.InsertAt(itm, 0);
                            }
                            else
                            {
                                dt.datos = new DataTable();
                                dt.datos.Columns.Add("idNombreEtiqueta");
                                dt.datos.Columns.Add("etiqueta");
                                dt.datos.Columns.Add("textoDefecto");
                                dt.datos.Rows.Add(new object[] { "0", "No_Entregado", "No Entregado" });
                            }
                        }
                    }
                }

                // 'BLOQUE 3' 

                //Responsables
                lstQrys.Clear();
                lstFields.Clear();
                SBQ.Clear();
                lstWhr.Clear();
                lstFields.Add("idResponsable", "");
                lstFields.Add("nombre", "");
                // Excluding id 0 from the database rows means the inserted "Sin Asignar" row is
                // the only entry with id 0.
                lstWhr.Add("idResponsable <> 0");
                lstQrys.Add(new _mqry
                {
                    _fld = lstFields,
                    _tbl = empresa + ".[dbo]." + Schema.Comercial.TBL_PRINODOR_Responsables.DBTABLE,
                    _whr = lstWhr
                });
                DatosManager.Sql_Transac(lstQrys, ref lstDatos, ref lError, Conexion, 1, "RESP");
                if (lstDatos.Count > 0)
                {
                    foreach (_mdtl dt in lstDatos)
                    {
                        if (dt.alias == "RESP")
                        {
                            if (dt.datos != null)
                            {
                                DataRow itm = dt.datos.NewRow();
                                itm[0] = "0";
                                itm[1] = "Sin Asignar";
                                dt.datos.Rows.InsertAt(itm, 0);
                            }
                            else
                            {
                                dt.datos = new DataTable();
                                dt.datos.Columns.Add("idResponsable");
                                dt.datos.Columns.Add("etiqueta");
                                dt.datos.Rows.Add(new object[] { "0", "Sin Asignar" });
                            }
                        }
                    }
                }

                //Etiquetas
                lstQrys.Clear();
                lstFields.Clear();
                SBQ.Clear();
                lstWhr.Clear();
                lstFields.Add("idEtiqueta", "");
                lstFields.Add("etiqueta", "");
                // The loop adds the columns Meses1 through Meses12. For example, i = 3 gives
                // "Meses3", so the select has 14 fields in all.
                for (int i = 1; i <= 12; i++)
                {
                    lstFields.Add(string.Format("Meses{0}", i), "");
                }
                // Same rule as for responsible people: the database row with id 0 is left out, so
                // the default row keeps id 0 to itself.
                lstWhr.Add("idEtiqueta <> 0");
                lstQrys.Add(new _mqry
                {
                    _fld = lstFields,
                    _tbl = empresa + ".[dbo]." + Schema.Comercial.TBL_PRINODOR_Etiquetas.DBTABLE,
                    _whr = lstWhr
                });
                DatosManager.Sql_Transac(lstQrys, ref lstDatos, ref lError, Conexion, 1, "ETIQ");
                if (lstDatos.Count > 0)
                {
                    foreach (_mdtl dt in lstDatos)
                    {
                        if (dt.alias == "ETIQ")
                        {
                            if (dt.datos != null)
                            {
                                DataRow itm = dt.datos.NewRow();
                                itm[0] = "0";
                                itm[1] = "Sin Asignar";
                                dt.datos.Rows.InsertAt(itm, 0);
                            }
                            else
                            {
                                dt.datos = new DataTable();
                                dt.datos.Columns.Add("idEtiqueta");
                                dt.datos.Columns.Add("etiqueta");
                                dt.datos.Rows.Add(new object[] { "0", "Sin Asignar" });
                            }
                        }
                    }
                }

            }
            // Returns every result set gathered above, or an empty list when the connection was
            // not open.
            return lstDatos;
        }
        /// <summary>
        /// Builds one select over the temporary documents joined to their clients, the document
        /// header and its type. It adds filters from the arguments and returns the rows under alias
        /// "docs". String filters are wrapped in single quotes after passing through
        /// EscaparComillas, except concepto in the NOT IN branch and estatus, which are inserted as
        /// given.
        /// </summary>
        public List<_mdtl> Documentos(string empresa, string serie, string folio, string cliente, string concepto, bool concept, bool doctoCon, string fecha, bool usoFecha, string estatus)
        {
            List<_mqry> lstQrys = new List<_mqry>();
            List<_mdtl> lstDatos = new List<_mdtl>();
            List<string> lstWhr = new List<string>();
            SqlConnection Conexion = ConSql.doConexionSQL();
            _mn DatosManager = new _mn();
            Dictionary<string, string> lstFields = new Dictionary<string, string>();
            StringBuilder SBQ = new StringBuilder();
            bool lError = false;
            if (Conexion != null && Conexion.State == ConnectionState.Open)
            {
                // Fields are SQL expressions used as dictionary keys, so each key must be unique
                // text. Two identical expressions could not both be added.
                lstFields.Add("stdDoc.idTempDoc", "");
                lstFields.Add("stdDoc.ClaveTipoDoc", "");
                lstFields.Add("DescTipoDoc", "");
                lstFields.Add("stdDoc.Serie", "");
                lstFields.Add("stdDoc.Folio", "");
                lstFields.Add("stdDoc.Saldo", "");
                lstFields.Add("stdDoc.Status", "");
                // A missing delivery date is replaced by a fixed default date, so the column never
                // returns NULL. The same default appears in the date filter further down.
                lstFields.Add("ISNULL(stdDoc.fechaEntrega, '1900-01-01 00:00:00.000')", "");
                // Status is mapped to a label. NULL and 0 give PENDIENTE, 1 gives INCIDENCIA, 2
                // gives ENTREGADO_TOTAL and any other value gives 'NO REPONDIO'. For example, a
                // NULL status becomes 0 through ISNULL and reads PENDIENTE.
                lstFields.Add(@"IIF(ISNULL(stdDoc.Status,0)= 0, 'PENDIENTE', 
                                IIF(ISNULL(stdDoc.Status,0)= 1, 'INCIDENCIA', 
                                IIF(ISNULL(stdDoc.Status,0)= 2, 'ENTREGADO_TOTAL', 'NO REPONDIO')))", "");
                lstFields.Add(@"  CAST(ISNULL(stdDoc.fechaEntrega, '1900-01-01 00:00:00.000') AS DATE) ", "");
                lstFields.Add("stdDoc.estatusActualizado", "");
                // The client's valorModificado picks the address source. Values 1 to 3 and 5 to 7
                // pick client email columns, 4 picks the responsible person's email and 11 picks
                // InternetAddress. Values 8 to 10 try the document's own address, then the
                // document type's, then ''. Any other value, NULL included, falls to the ELSE
                // branch.
                lstFields.Add(@"  CASE stdCli.valorModificado
                                    WHEN 1 THEN LTRIM(RTRIM(cli.Email1))
                                    WHEN 2 THEN LTRIM(RTRIM(cli.Email2))
                                    WHEN 3 THEN LTRIM(RTRIM(cli.Email3))
                                    WHEN 4 THEN LTRIM(RTRIM(resp.correo))
                                    WHEN 5 THEN LTRIM(RTRIM(cli.Email4))
                                    WHEN 6 THEN LTRIM(RTRIM(cli.Email5))
                                    WHEN 7 THEN LTRIM(RTRIM(cli.eMail))
                                    WHEN 8 THEN ISNULL(LTRIM(RTRIM(doc.CorreoEnvio1)),ISNULL(LTRIM(RTRIM(tpDco.CorreoEnvio1)),''))
                                    WHEN 9 THEN ISNULL(LTRIM(RTRIM(doc.CorreoEnvio2)),ISNULL(LTRIM(RTRIM(tpDco.CorreoEnvio2)),''))
                                    WHEN 10 THEN ISNULL(LTRIM(RTRIM(doc.CorreoCopia)),ISNULL(LTRIM(RTRIM(tpDco.CorreoCopia)),''))
                                    WHEN 11 THEN ISNULL(LTRIM(RTRIM(cli.InternetAddress)),'')
                    ELSE ARWECw.DirecEnvio END AS valorActualizado", "");
                lstFields.Add("stdDoc.valorModificado", "");
                lstFields.Add("stdDoc.tipoEnvio", "");
                lstFields.Add("stdDoc.valorActualizadoO365", "");
                lstFields.Add("stdDoc.Cliente", "");
                lstFields.Add("stdDoc.Referencia", "");
                lstFields.Add("stdDoc.SaldoMoneda", "");
                lstFields.Add("stdDoc.FechaVencimiento", "");
                lstFields.Add("stdCli.SaldoOperacion", "");
                lstFields.Add("stdCli.lineaCredito", "");
                lstFields.Add("tpDco.tipoIntegracion", "");
                // The FROM text is assembled in SBQ and passed as the table. The inner joins drop
                // documents with no matching client, header (matched on Serie and Folio) or
                // document type.
                SBQ.AppendLine(empresa + "Comercial.[dbo].PRINODOR_TemporalDocumentos stdDoc INNER JOIN " + empresa + "Comercial.[dbo].PRINODOR_TemporalClientes stdCli");
                SBQ.AppendLine(" ON stdCli.Cliente = stdDoc.Cliente");
                SBQ.AppendLine(" INNER JOIN " + empresa + "Comercial.[dbo].Documentos ARWECC");
                SBQ.AppendLine(" ON ARWECC.Serie = stdDoc.Serie AND ARWECC.Folio = stdDoc.Folio");
                SBQ.AppendLine(" INNER JOIN " + empresa + "Comercial.[dbo].TiposDocumento tpDco");
                SBQ.AppendLine(" ON tpDco.ClaveTipoDoc = stdDoc.ClaveTipoDoc");
                // Left joins keep documents that have no registro row or no matching status row.
                // In those rows the doc.* email columns are NULL, so cases 8 to 10 fall through to
                // the type's addresses.
                SBQ.AppendLine(" LEFT JOIN " + empresa + ".[dbo]." + Schema.Comercial.TBL_PRINODOR_registro_Documentos.DBTABLE + " doc");
                SBQ.AppendLine(" ON doc.idTempDoc = stdDoc.idTempDoc");
                SBQ.AppendLine(" LEFT JOIN " + empresa + ".[dbo]." + Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DBTABLE + " stdEtq");
                SBQ.AppendLine(" ON stdEtq." + Schema.Comercial.TBL_PRINODOR_estatus_Documentos.ID_ESTATUS + " = stdDoc.Status");

                // An empty serie or folio adds an empty string, which RemoveAll removes below. The
                // list is therefore built in a fixed order but only holds real conditions.
                lstWhr.Add(serie != "" ? "stdDoc.Serie = '" + EscaparComillas(serie) + "'" : "");
                lstWhr.Add(folio != "" ? "stdDoc.Folio = '" + EscaparComillas(folio) + "'" : "");
                if (concept)
                {
                    lstWhr.Add("stdDoc.ClaveTipoDoc = '" + EscaparComillas(concepto) + "'");
                    lstWhr.Add("ClaveTipoDoc = ''");
                }
                else
                {
                    // concepto is placed inside NOT IN without quoting. The caller must pass a
                    // ready comma-separated list of SQL values.
                    lstWhr.Add("stdDoc.ClaveTipoDoc NOT IN ( " + concepto + " ) ");

                }
                // estatus is a complete SQL condition supplied by the caller. A blank or
                // whitespace-only value adds nothing.
                if(estatus.Trim() != "")
                {
                    lstWhr.Add(estatus);
                }
                if (doctoCon)
                {
                    // For type 43 the document's Cliente must equal its Referencia. For other
                    // types the test compares Cliente with itself, which holds for every non-NULL
                    // Cliente.
                    lstWhr.Add("stdDoc.Cliente= CASE WHEN " + 
                    @"tpDco.tipoIntegracion = 43 THEN stdDoc.Referencia ELSE stdDoc.Cliente END");
                }
                if (cliente != "")
                {
                    lstWhr.Add(@" ( stdDoc.Cliente = '" + EscaparComillas(cliente) + "')");

                }
                if (usoFecha)
                {
                    // A document with no delivery date compares as the default date. Passing that
                    // date as fecha therefore selects the undelivered documents.
                    lstWhr.Add(" ISNULL(CAST(stdDoc.fechaEntrega AS DATE), '1900-01-01 00:00:00.000') = '" + EscaparComillas(fecha) + "'");
                }
                // Always added: only documents whose header date is before today's server date are
                // returned.
                lstWhr.Add(" convert(date,ARWECC.Fecha) < CAST(getdate() AS DATE)");
                // This entry adds, as one text, the OR of four cases. They are a negative currency
                // balance, a type other than integration 6, a client at or over the credit line,
                // and a client whose status is not 1 (or is NULL) while valorModificado is 7 or
                // NULL.
                lstWhr.Add(@" (stdDoc.SaldoMoneda < 0 
                OR (tpDco.tipoIntegracion <> 6)) 
                OR ( stdCli.SaldoOperacion >= stdCli.lineaCredito ) 
                OR ( (stdCli.Status <> 1 OR stdCli.Status IS NULL) 
                AND (stdCli.valorModificado = 7 OR stdCli.valorModificado IS NULL)) ");
                // Removes the empty and null placeholders so no blank condition reaches _mn.
                lstWhr.RemoveAll(x => x == null || x == "");
                lstQrys.Add(new _mqry
                {
                    _fld = lstFields,
                    _tbl = SBQ.ToString(),
                    _whr = lstWhr
                });
                DatosManager.Sql_Transac(lstQrys, ref lstDatos, ref lError, Conexion, 1, "docs");
            }
            return lstDatos;
        }
        /// <summary>
        /// Updates one temporary document row by idTempDoc with mode 2. The dictionary values are
        /// raw SQL literals: quoted strings or GETDATE(). No connection-state check is made before
        /// calling Sql_Transac.
        /// </summary>
        public bool UpdateEntrega(string empresa, string fecha, string vencimiento, bool usoVencimiento, int idTempDoc)
        {
            List<_mqry> lstQrys = new List<_mqry>();
            List<_mdtl> lstDatos = new List<_mdtl>();
            List<string> lstWhr = new List<string>();
            SqlConnection Conexion = ConSql.doConexionSQL();
            _mn DatosManager = new _mn();
            Dictionary<string, string> lstFields = new Dictionary<string, string>();
            StringBuilder SBQ = new StringBuilder();
            bool lError = false;
            // The literal "NO" leaves fechaEntrega unchanged. Any other value is written as a
            // quoted string.
            if (!fecha.Equals("NO"))
            {
                lstFields.Add("fechaEntrega", "'" + EscaparComillas(fecha) + "'");
            }
            // Always set, using the server clock, even when no other column changes.
            lstFields.Add("FechaActualizaStatus", "GETDATE()");
            if (usoVencimiento)
            {
                // Convert.ToDateTime parses vencimiento with the current culture and throws
                // FormatException on text it cannot read. The result is written day first, then
                // month, then four-digit year.
                lstFields.Add("FechaVencimiento", "'" + Convert.ToDateTime(vencimiento).ToString("dd/MM/yyyy") + "'");
            }
            lstWhr.Add(String.Format("idTempDoc = {0}", idTempDoc));
            lstQrys.Add(new _mqry
            {
                _fld = lstFields,
                _tbl = empresa + @"Comercial.[dbo].[PRINODOR_TemporalDocumentos]",
                _whr = lstWhr
            });
            DatosManager.Sql_Transac(lstQrys, ref lstDatos, ref lError, Conexion, 2);
            // Inverted so that true is returned when Sql_Transac left lError false.
            lError = !lError;
            return lError;
        }
        /// <summary>
        /// Adds one log row with mode 3. Numbers are formatted as bare SQL literals, text is
        /// escaped and wrapped in single quotes, and FechaEnvio takes the server time.
        /// </summary>
        public bool InsertarBitacora(int iEmpresa, int idCliente, string codigo, string cliente, int estatus, string mensaje, int iUsuario)
        {
            List<_mqry> lQrys = new List<_mqry>();
            List<_mdtl> lDatos = new List<_mdtl>();
            SqlConnection oConexion = ConSql.doConexionSQL();
            _mn DatosManager = new _mn();
            Dictionary<string, string> lstFields = new Dictionary<string, string>();
            bool lError = false;
            lstFields.Add("idEmpresa", String.Format("{0}", iEmpresa));
            lstFields.Add("idCliente", String.Format("{0}", idCliente));
            lstFields.Add("CodigoCliente", "'" + EscaparComillas(codigo) + "'");
            lstFields.Add("CodigoClienteBitacora", "'" + EscaparComillas(cliente) + "'");
            lstFields.Add("Status", String.Format("{0}", estatus));
            lstFields.Add("Mensaje", "'" + EscaparComillas(mensaje) + "'");
            lstFields.Add("FechaEnvio", ("GETDATE()"));
            lstFields.Add("idUsuario", String.Format("{0}", iUsuario));
            lQrys.Add(new _mqry
            {
                _fld = lstFields,
                _tbl = Schema.DB.DBNAME + ".dbo." + Schema.TBL_Bitacora.DBTABLE,

            });
            DatosManager.Sql_Transac(lQrys, ref lDatos, ref lError, oConexion, 3);
            // Same inversion as in UpdateEntrega: true means Sql_Transac reported no error.
            lError = !lError;
            return lError;
        }
    }
}
