/*
 * Looks up one client's contact and address data in a company-specific commercial database, and
 * builds a select statement for one company's statement-format setting. ConsultaDCliente gets the
 * connection for the given company, runs fnConsultaDCliente on a thread-pool task, and shows any
 * failure in a message box instead of throwing. fnConsultaDCliente builds the table, column and
 * filter text and passes it to funciones to run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsDatos
    {
        /// <summary>
        /// On a query failure the caller still gets a DataTable, empty and without columns; an
        /// exception while getting the connection happens before the try and is not caught here.
        /// </summary>
        public async Task<DataTable> ConsultaDCliente(String empresa, String IdCliente)
        {
            SqlConnection conexion = ConSql.doConexionSQLBDComercial(empresa);
            var dt = new DataTable();
            try
            {
                dt = await Task.Run(() => fnConsultaDCliente(conexion, IdCliente));
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Error al consultar los datos del cliente: {0}", ex), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return dt;
        }

        public string QueryConfigEnvioFormatoEdoCta(String IdEmpresa)
        {
            // Uses the parameterless connection, not one chosen by company.
            SqlConnection conexion = ConSql.doConexionSQL();
            var tabla = "tblEmpresa(nolock) emp";
            var campos = "FEDOCTA";
            // Single quotes are doubled so the id stays inside the SQL string literal; a null id
            // becomes an empty literal.
            var where = "emp.IdEmpresa = '" + (IdEmpresa ?? "").Replace("'", "''") + "'";

            var sql = funciones.getSelectQueryString(tabla, campos, where, conexion);

            return sql;
        }

        private DataTable fnConsultaDCliente(SqlConnection conexion, string IdCliente)
        {
            StringBuilder tabla = new StringBuilder();
            StringBuilder campos = new StringBuilder();
            StringBuilder where = new StringBuilder();

            tabla.AppendLine("tblDCliente(nolock) DC");
            // The LEFT JOIN keeps clients with no matching certificate row; their Key value comes
            // back null.
            tabla.AppendLine("LEFT JOIN tblCFDICertificados(nolock) fiel ON dc.RFC = fiel.RFC");

            campos.AppendLine("fiel.Key");
            campos.AppendLine(",dc.Representante");
            // A non-empty Direccion always gets all seven parts joined with ", ", even the empty
            // ones: Direccion 'Av 1' with an empty Colonia gives "Av 1, , ...". When Direccion is
            // empty, the first non-empty field from Colonia through Pais starts the list, which is
            // still prefixed by the empty Direccion: Colonia 'Centro' gives ", Centro, ...".
            campos.AppendLine(",(CASE WHEN DC.Direccion = '' THEN");
            campos.AppendLine("(CASE WHEN dc.Colonia = '' THEN");
            campos.AppendLine("(CASE WHEN dc.Localidad = '' THEN");
            campos.AppendLine("(CASE WHEN dc.Deleg = '' THEN");
            campos.AppendLine("(CASE WHEN dc.Ciudad = '' THEN (CASE WHEN dc.Estado = '' THEN(CASE WHEN dc.Pais = '' THEN dc.Direccion");
            campos.AppendLine("ELSE dc.Direccion + ', ' + dc.Pais END)");
            campos.AppendLine("ELSE dc.Direccion + ', ' + dc.Estado + ', ' + dc.Pais END)");
            campos.AppendLine("ELSE dc.Direccion + ', ' + dc.Ciudad + ', ' + dc.Estado+ ', ' + dc.Pais END)");
            campos.AppendLine("ELSE dc.Direccion + ', ' + dc.Deleg + ', ' + dc.Ciudad + ', ' + dc.Estado+ ', ' + dc.Pais END)");
            campos.AppendLine("ELSE dc.Direccion + ', ' + dc.Localidad + ', ' + dc.Deleg + ', ' + dc.Ciudad + ', ' + dc.Estado+ ', ' + dc.Pais END)");
            campos.AppendLine("ELSE dc.Direccion + ', ' + dc.Colonia + ', ' + dc.Localidad + ', ' + dc.Deleg + ', ' + dc.Ciudad + ', ' + dc.Estado + ', ' + dc.Pais END)");
            campos.AppendLine("ELSE dc.Direccion + ', ' + dc.Colonia + ', ' + dc.Localidad + ', ' + dc.Deleg + ', ' + dc.Ciudad + ', ' + dc.Estado + ', ' + dc.Pais END ) AS Direccion");
            campos.AppendLine(",dc.CP");
            campos.AppendLine(",dc.Telefono1");
            campos.AppendLine(",dc.Email1");
            campos.AppendLine(",dc.Vendedor");
            campos.AppendLine(",dc.EmailMC1");

            where.AppendLine("DC.IdCliente = '" + (IdCliente ?? "").Replace("'", "''") + "'");
            where.AppendLine("and DC.RFC <> 'XEXX010101000'");
            where.AppendLine("and DC.RFC <> 'XAXX010101000'");

            // The filter keeps only the requested client and also drops rows whose RFC equals
            // either of two fixed literal values.
            var dt = funciones.getSelectQueryBusquedaGrid(tabla.ToString(), campos.ToString(), where.ToString(), conexion, "");

            return dt;
        }
    }
}
