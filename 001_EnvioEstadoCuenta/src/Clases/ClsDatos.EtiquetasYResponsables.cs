/*
 * Reads and writes the label, responsible-person, document-responsible and e-mail template tables
 * by building SQL text pieces (column list, table, WHERE filter, value list) and handing them to
 * the funciones helpers for select, insert, update and delete. The insert methods first look up an
 * existing row by name or code and return true without writing when one is found, so they act as
 * insert-if-absent. Label deletion first checks TBL_AdjuntosDocs and leaves the label in place
 * while rows still point at it. Values that these methods wrap in quotes themselves pass through
 * EscaparComillas. Template update and delete use doConexionSQL instead of the per-company
 * connection and go through a descriptor list handed to Sql_Transac.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using sku_6;

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsDatos
    {
        /// <summary>
        /// Returns true when a label with this name already exists, with nothing written, or when
        /// setInsertQuery reports success. Keys of infoEtiquetas become column names and values are
        /// joined as given, so each value must already be a complete SQL literal, including its own
        /// quotes.
        /// </summary>
        public bool InsertarEtiquetas(string empresa, Dictionary<string, string> infoEtiquetas, string nombre)
        {
            // The null checks below only open the connection when one was returned; the select
            // helper still receives Conexion either way.
            SqlConnection Conexion = ConSql.doConexionSQLBDComercial(empresa);
            List<String> campos = new List<string>();
            List<String> valores = new List<string>();
            StringBuilder Sql = new StringBuilder();
            List<string> whr = new List<string>();
            StringBuilder Selct = new StringBuilder();
            bool result = false;

            // Only Id is selected because the lookup just needs to know whether a matching row
            // exists.
            Selct.AppendLine("Id");
            Sql.AppendLine("EnvioEstadoCuenta.dbo.TBL_Etiquetas with (nolock)");
            // Example: nombre O'Brien becomes Nombre = 'O''Brien'.
            whr.Add("Nombre = '" + EscaparComillas(nombre) + "'");

            if (Conexion != null)
            {
                if (Conexion.State != ConnectionState.Open)
                {
                    Conexion.Open();
                }
            }

            // With one condition this yields " WHERE Nombre = '...'"; joining with AND lets more
            // conditions be added to whr without changing this line.
            string Filtro = " WHERE " + String.Join(" AND ", whr);
            DataTable dtResult = funciones.getSelectQueryBusquedaGrid(Sql.ToString(), Selct.ToString(), Filtro, Conexion, "");

            // An existing label counts as success, so a caller cannot tell a duplicate from a
            // fresh insert by the result.
            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                result = true;
            }
            else
            {
                // Both lists are filled in the same enumeration order, which keeps each column
                // paired with its value. Example: {Nombre: "'A'", Color: "'Rojo'"} gives campo
                // "Nombre,Color" and valor "'A','Rojo'". A null value becomes an empty string
                // through the + "".
                foreach (KeyValuePair<String, String> kvp in infoEtiquetas)
                {
                    campos.Add(kvp.Key + "");
                    valores.Add(kvp.Value + "");
                }

                // If Conexion is null the insert is skipped and result stays false.
                if (Conexion != null)
                {
                    if (Conexion.State != ConnectionState.Open)
                    {
                        Conexion.Open();
                    }
                    string campo = String.Join(",", campos);
                    string valor = String.Join(",", valores);
                    result = funciones.setInsertQuery("EnvioEstadoCuenta.dbo.TBL_Etiquetas", campo, valor, Conexion);

                }
            }
            return result;
        }

        /// <summary>
        /// Builds one SET pair per entry, escaping and quoting each value, e.g. {Nombre:
        /// "Pendiente"} gives Nombre='Pendiente', and updates only the row with the given Id. The
        /// result is whatever setUpdateQuery reports. Unlike the insert methods, this method does
        /// not open the connection itself.
        /// </summary>
        public bool ActualizaEtiquetas(string empresa, Dictionary<string, string> infoEtiquetas, int idEtiquetas)
        {
            SqlConnection Conexion = ConSql.doConexionSQLBDComercial(empresa);
            List<String> campos = new List<string>();
            List<string> whr = new List<string>();
            StringBuilder Update = new StringBuilder();

            // idEtiquetas is an int, so the filter is always a plain number, e.g. "Id =15".
            whr.Add("Id =" + idEtiquetas);
            Update.AppendLine("EnvioEstadoCuenta.dbo.TBL_Etiquetas");


            foreach (KeyValuePair<String, String> kvp in infoEtiquetas)
            {
                campos.Add(kvp.Key + "=" + "'" + EscaparComillas(kvp.Value) + "'" + "");
            }
            string campo = String.Join(",", campos);
            string whrs = "WHERE " + String.Join(" AND ", whr);
            bool result = funciones.setUpdateQuery(Update.ToString(), campo, whrs, Conexion);
            return result;
        }

        /// <summary>
        /// Returns two tables tagged by alias: "Responsable" with every TBL_Responsables row and
        /// "Responsable_EEC" with the RRHH and marketing columns of TBL_Responsable_EEC. No filter
        /// is applied. The connection must already be open: when it is null or closed nothing is
        /// queried and an empty list is returned, so callers must handle zero entries.
        /// </summary>
        public List<_mdtl> ListaResponsables(string empresa)
        {
            SqlConnection Conexion = ConSql.doConexionSQLBDComercial(empresa);
            List<_mdtl> lst = new List<_mdtl>();
            StringBuilder Select = new StringBuilder();
            StringBuilder Sql = new StringBuilder();

            if (Conexion != null && Conexion.State == ConnectionState.Open)
            {
                // Columns go one per line, and every line after the first starts with a comma so
                // the joined text forms a single column list.
                Select.AppendLine("Id");
                Select.AppendLine(",Responsable_Ventas");
                Select.AppendLine(",Email");
                Select.AppendLine(",Responsable_COBR");
                Select.AppendLine(",Email_Cob");
                Select.AppendLine(",Responsable_FL");
                Select.AppendLine(",Email_FL");
                Select.AppendLine(",Responsable_Contabilidad");
                Select.AppendLine(",Email_Conta");
                Select.AppendLine(",Responsable_Técnico");
                Select.AppendLine(",Email_Téc");
                Select.AppendLine(",Responsable_Documentacion");
                // Columnas que la lista de responsables enlaza, filtra y edita (FrmListaResponsable).
                Select.AppendLine(",Id AS idResponsables,codigo,nombre,apellido1,apellido2,nacimiento,sexo,correo,telefono1,telefono2,trabajadorinterno,adicional");
                Sql.AppendLine("EnvioEstadoCuenta.dbo.TBL_Responsables with (nolock)");
                DataTable table = funciones.getSelectQueryBusquedaGrid(Sql.ToString(), Select.ToString(), "", Conexion, "");
                lst.Add(new _mdtl { alias = "Responsable", datos = table });
                // Both builders are cleared so the second query does not carry over the first
                // table or column list.
                Select.Clear();
                Sql.Clear();
                Select.AppendLine("Email_RRHH,Responsable_RRHH");
                Select.AppendLine(",Email_Marketing,Responsable_Marketing");
                Sql.AppendLine("EnvioEstadoCuenta.dbo.TBL_Responsable_EEC with (nolock)");
                table = funciones.getSelectQueryBusquedaGrid(Sql.ToString(), Select.ToString(), "", Conexion, "");
                lst.Add(new _mdtl { alias = "Responsable_EEC", datos = table });
            }
            return lst;
        }

        /// <summary>
        /// Follows the same insert-if-absent flow as InsertarEtiquetas, keyed on Codigo instead of
        /// Nombre. Values in infoEtiquetas are inserted as given and must carry their own quoting.
        /// </summary>
        public bool InsertarResponsables(string empresa, Dictionary<string, string> infoEtiquetas, string codigo)
        {
            SqlConnection Conexion = ConSql.doConexionSQLBDComercial(empresa);
            List<String> campos = new List<string>();
            List<String> valores = new List<string>();
            StringBuilder Sql = new StringBuilder();
            List<string> whr = new List<string>();
            StringBuilder Selct = new StringBuilder();
            bool result = false;

            Selct.AppendLine("Id");
            Sql.AppendLine("EnvioEstadoCuenta.dbo.TBL_Responsables with (nolock)");
            // Example: codigo C'01 becomes Codigo = 'C''01'.
            whr.Add("Codigo = '" + EscaparComillas(codigo) + "'");
            if (Conexion != null)
            {
                if (Conexion.State != ConnectionState.Open)
                {
                    Conexion.Open();
                }
            }

            string Filtro = " WHERE " + String.Join(" AND ", whr);
            DataTable dtResult = funciones.getSelectQueryBusquedaGrid(Sql.ToString(), Selct.ToString(), Filtro, Conexion, "");

            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                result = true;
            }
            else
            {
                foreach (KeyValuePair<String, String> kvp in infoEtiquetas)
                {
                    campos.Add(kvp.Key + "");
                    valores.Add(kvp.Value + "");
                }

                if (Conexion != null)
                {
                    if (Conexion.State != ConnectionState.Open)
                    {
                        Conexion.Open();
                    }
                    string campo = String.Join(",", campos);
                    string valor = String.Join(",", valores);
                    result = funciones.setInsertQuery("EnvioEstadoCuenta.dbo.TBL_Responsables", campo, valor, Conexion);
                }
            }
            return result;
        }

        /// <summary>
        /// Same SET building as ActualizaEtiquetas, but idResponsable is a string appended without
        /// quotes, so it must hold a numeric Id, e.g. "42" gives WHERE Id = 42.
        /// </summary>
        public bool ActualizaResponsables(string empresa, Dictionary<string, string> infoEtiquetas, string idResponsable)
        {
            SqlConnection Conexion = ConSql.doConexionSQLBDComercial(empresa);
            List<String> campos = new List<string>();
            List<string> whr = new List<string>();
            StringBuilder Update = new StringBuilder();

            whr.Add("Id = " + idResponsable);
            Update.AppendLine("EnvioEstadoCuenta.dbo.TBL_Responsables");

            foreach (KeyValuePair<String, String> kvp in infoEtiquetas)
            {
                campos.Add(kvp.Key + "=" + "'" + EscaparComillas(kvp.Value) + "'" + "");
            }
            string campo = String.Join(",", campos);
            string whrs = "WHERE " + String.Join(" AND ", whr);
            bool result = funciones.setUpdateQuery(Update.ToString(), campo, whrs, Conexion);
            return result;
        }
        /// <summary>
        /// Deletes a label only when no TBL_AdjuntosDocs row refers to it through idEtiquetas. When
        /// references exist it returns true without deleting, the same value a successful delete
        /// returns, so true does not prove the label is gone.
        /// </summary>
        public bool EliminaEtiquetas(string empresa, int idEtiquetas)
        {
            SqlConnection Conexion = ConSql.doConexionSQLBDComercial(empresa);
            List<String> campos = new List<string>();
            List<String> values = new List<string>();
            StringBuilder Sql = new StringBuilder();
            List<string> whr = new List<string>();
            StringBuilder Selct = new StringBuilder();

            Selct.AppendLine("Id");
            Sql.AppendLine("EnvioEstadoCuenta.dbo.TBL_AdjuntosDocs with (nolock)");
            whr.Add("idEtiquetas = " + idEtiquetas);

            if (Conexion != null)
            {
                if (Conexion.State != ConnectionState.Open)
                {
                    Conexion.Open();
                }
            }

            String Filtro = " WHERE " + String.Join(" AND ", whr);
            DataTable dtResult = funciones.getSelectQueryBusquedaGrid(Sql.ToString(), Selct.ToString(), Filtro, Conexion, "");

            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                // Selct is cleared and reused to carry the target table name for the delete
                // helper. whr is rebuilt so the filter matches the label's own Id instead of the
                // idEtiquetas reference column.
                Selct.Clear();
                campos.Clear();
                values.Clear();
                whr.Clear();
                Selct.AppendLine("EnvioEstadoCuenta.dbo.TBL_Etiquetas");
                whr.Add("Id =" + idEtiquetas);
                Filtro = " WHERE " + String.Join(" AND ", whr);
                bool result = funciones.setDeleteQuery(Selct.ToString(), Filtro, Conexion);
                return result;
            }
        }

        /// <summary>
        /// Looks up the document by IdDocumento in TBL_DocumentosRV. If a row is found it is
        /// updated with the responsible and role, Envio is reset and FechaEnvio is stamped. If none
        /// is found a new row is inserted. The result is whatever the insert or update helper
        /// reports.
        /// </summary>
        public bool RegistrarResponsableDocumento(string empresa, Dictionary<int, string> infoEtiquetas, int idDocumento, int idResponsable, int idRol)
        {
            SqlConnection Conexion = ConSql.doConexionSQLBDComercial(empresa);
            List<String> campos = new List<string>();
            List<String> valores = new List<string>();
            List<string> whr = new List<string>();
            StringBuilder Selct = new StringBuilder();
            StringBuilder Sql = new StringBuilder();

            Sql.AppendLine("SELECT NumeroD FROM EnvioEstadoCuenta.dbo.TBL_DocumentosRV  WITH (NOLOCK)");
            Selct.AppendLine("Where IdDocumento   ");

            // idDocumento is an int, so the same filter, e.g. " WHERE IdDocumento = 10", serves
            // both the lookup and the update.
            whr.Add("IdDocumento = " + idDocumento);


            string Filtro = " WHERE " + String.Join(" AND ", whr);
            DataTable dtResult = funciones.getSelectQueryBusquedaGrid(Sql.ToString(), Selct.ToString(), Filtro, Conexion, "");
            bool result = false;

            // A found document takes the update path, and no document takes the insert path.
            if (dtResult != null && dtResult.Rows.Count > 0)
            {

                if (Conexion.State != ConnectionState.Open)
                {
                    Conexion.Open();
                }



                // IdResponsable and RolResponsable are ints and go in unquoted. Envio is set to
                // NULL and FechaEnvio takes the server time through GETDATE().
                campos.Add(string.Format("IdResponsable = {0}", idResponsable));
                campos.Add(string.Format("RolResponsable = {0}", idRol));
                campos.Add("Envio=NULL");
                campos.Add("FechaEnvio=GETDATE()");
                // In the update branch each value is placed unquoted, so entries must be numbers
                // or literals that already carry their quotes.
                foreach (KeyValuePair<int, string> kvp in infoEtiquetas)
                {
                    campos.Add(string.Format("{0} = {1}", kvp.Key, kvp.Value));
                }

                string campo = String.Join(",", campos) ?? "";
                result = funciones.setUpdateQuery(Sql.ToString(), campo, Filtro, Conexion);
            }
            else
            {
                if (Conexion.State != ConnectionState.Open)
                {
                    Conexion.Open();
                }
                campos.Add("Established");
                campos.Add("0");
                campos.Add("Envio");
                campos.Add("FechaEnvio");
                campos.Add("NumeroD");
                valores.Add(string.Format("{0}", idDocumento));
                valores.Add(string.Format("{0}", idResponsable));
                valores.Add(string.Format("{0}", idRol));
                valores.Add("0");
                // GETDATE() is passed as raw text so SQL Server evaluates it when the insert runs.
                valores.Add("GETDATE()");
                // In the insert branch each value is escaped and wrapped in quotes, and campos and
                // valores grow in step so positions stay paired.
                foreach (KeyValuePair<int, string> kvp in infoEtiquetas)
                {
                    campos.Add(string.Format("{0}", kvp.Key));
                    valores.Add(string.Format("'{0}'", EscaparComillas(kvp.Value)));
                }

                string campo = String.Join(",", campos);
                string valor = String.Join(",", valores);
                result = funciones.setInsertQuery(Sql.ToString(), campo, valor, Conexion);
            }
            return result;
        }

        /// <summary>
        /// Returns at most one table, aliased "Responsable1", for the given document. The IIF
        /// expressions such as Email keep the responsible's name or e-mail only when the document's
        /// matching flag column holds '1', and yield NULL otherwise. As in ListaResponsables, a
        /// null or unopened connection gives an empty list.
        /// </summary>
        public List<_mdtl> BuscarResponsableDoc(string empresa, int idDocumento)
        {
            SqlConnection Conexion = ConSql.doConexionSQLBDComercial(empresa);
            List<_mdtl> lst = new List<_mdtl>();
            StringBuilder Select = new StringBuilder();
            StringBuilder Sql = new StringBuilder();
            List<string> whr = new List<string>();



            if (Conexion != null && Conexion.State == ConnectionState.Open)
            {

                Select.AppendLine("Select TBL_DocumentosRV.CodigoCliente");
                Select.AppendLine(",Responsable_Ventas = IIF(TBL_DocumentosRV.Responsable_Ventas = '1' ,TBL_Responsables.Responsable_Ventas ,NULL)");
                Select.AppendLine(",Email = IIF(TBL_DocumentosRV.Responsable_Ventas = '1' ,TBL_Responsables.Email ,NULL)");
                Select.AppendLine(",Responsable_Cobr = IIF(TBL_DocumentosRV.Responsable_COBR = '1' ,TBL_Responsables.Responsable_COBR ,NULL)");
                Select.AppendLine(",Email_Cob = IIF(TBL_DocumentosRV.Responsable_COBR = '1' ,TBL_Responsables.Email_Cob ,NULL)");
                Select.AppendLine(",Responsable_FL = IIF(TBL_DocumentosRV.Responsable_FL = '1'  ,TBL_Responsables.Responsable_FL ,NULL) ");
                Select.AppendLine(",Email_FL = IIF(TBL_DocumentosRV.Responsable_FL = '1' ,TBL_Responsables.Email_FL ,NULL) ");
                Select.AppendLine(",Responsable_Contabilidad = IIF(TBL_DocumentosRV.Responsable_Contabilidad = '1' ,TBL_Responsables.Responsable_Contabilidad ,NULL) ");
                Select.AppendLine(",Email_Conta = IIF(TBL_DocumentosRV.Responsable_Contabilidad= '1' ,TBL_Responsables.Email_Conta ,NULL)");
                Select.AppendLine(",Responsable_Técnico = IIF(TBL_DocumentosRV.Responsable_Técnico = '1' ,TBL_Responsables.Responsable_Técnico ,NULL)");
                Select.AppendLine(",Email_Téc = IIF(TBL_DocumentosRV.Responsable_Técnico= '1' ,TBL_Responsables.Email_Téc ,NULL)");
                Select.AppendLine(",Responsable_Documentacion = IIF(Responsable_Documentacion='' ,Responsable_Documentacion,NULL)");
                Select.AppendLine(",Email_Documentacion = IIF(TBL_DocumentosRV.Responsable_Documentacion= '1' ,TBL_Responsables.Email_Documentacion ,NULL)");
                Select.AppendLine(",Responsable_RRHH = IIF(TBL_DocumentosRV.Responsable_RRHH = '1' ,TBL_Responsable_EEC.Email_RRHH ,NULL)");
                Sql.AppendLine("FROM EnvioEstadoCuenta.dbo.TBL_DocumentosRV WITH (NOLOCK)");
                // idDocumento is an int, so the filter is always numeric, e.g. IdDocumento = 10.
                whr.Add("IdDocumento = " + idDocumento);

                DataTable table;
                string Filtro = " WHERE " + String.Join(" AND ", whr);
                table = funciones.getSelectQueryBusquedaGrid(Sql.ToString(), Select.ToString(), Filtro, Conexion, "");
                lst.Add(new _mdtl { alias = "Responsable1", datos = table });
            }
            return lst;
        }

        /// <summary>
        /// Updates the code, subject and body of one template in TBL_ContenidoCorreos. Column and
        /// table names come from the Schema classes, and each text value is escaped and quoted
        /// before it goes into the field dictionary. lRes starts false and is returned after
        /// Sql_Transac, which receives it by ref.
        /// </summary>
        public bool ActualizatPlantilla(string idPlantilla, string codigo, string asunto, string contenido)
        {
            List<_mqry> lst = new List<_mqry>();
            List<_mdtl> lstparam = new List<_mdtl>();
            List<string> whr = new List<string>();
            SqlConnection con = ConSql.doConexionSQL();
            _mn Transac = new _mn();
            Dictionary<string, string> dctFields = new Dictionary<string, string>();
            StringBuilder Update = new StringBuilder();
            bool lRes = false;

            dctFields.Add(EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos._021_Cod_Correo, "'" + EscaparComillas(codigo) + "'");
            dctFields.Add(EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos._022_Asunto, "'" + EscaparComillas(asunto) + "'");
            dctFields.Add(EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos._023_Contenido, "'" + EscaparComillas(contenido) + "'");
            // idPlantilla is appended unquoted, so it must be a numeric Id, e.g. "7" gives the Id
            // column followed by =7.
            whr.Add(EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos._001_Id + "=" + idPlantilla);

            lst.Add(
                new _mqry
                {
                    _fld = dctFields,
                    _tbl = EnvioEstadoCuenta.Schema.DB.DBNAME + ".dbo." + EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos.DBTABLE,
                    _whr = whr
                });

            // Ejecuta comado
            Transac.Sql_Transac(lst, ref lstparam, ref lRes, con, 2, "");
            return lRes;
        }

        /// <summary>
        /// Removes one template row by Id through the same descriptor path as ActualizatPlantilla.
        /// Here the descriptor carries only the table and filter, with no fields, and Sql_Transac
        /// receives 4 instead of 2 as its numeric argument. The result comes back through lRes the
        /// same way.
        /// </summary>
        public bool EliminarPlantilla(string idPlantilla)
        {

            List<_mqry> lst = new List<_mqry>();
            List<_mdtl> lstparam = new List<_mdtl>();
            List<string> whr = new List<string>();
            SqlConnection con = ConSql.doConexionSQL();
            _mn Transac = new _mn();
            Dictionary<string, string> dctFields = new Dictionary<string, string>();
            StringBuilder Update = new StringBuilder();
            bool lRes = false;

            // As in ActualizatPlantilla, idPlantilla must be numeric because it is not quoted.
            whr.Add(EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos._001_Id + "=" + idPlantilla);

            lst.Add(
                new _mqry
                {
                    _tbl = EnvioEstadoCuenta.Schema.DB.DBNAME + ".dbo." + EnvioEstadoCuenta.Schema.TBL_ContenidoCorreos.DBTABLE,
                    _whr = whr
                });

            // Ejecuta comado
            Transac.Sql_Transac(lst, ref lstparam, ref lRes, con, 4, "");
            return lRes;
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a T-SQL string literal, e.g. D'Arc
        /// becomes D''Arc. A null input is returned as null.
        /// </summary>
        private static string EscaparComillas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
