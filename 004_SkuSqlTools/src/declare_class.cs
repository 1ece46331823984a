/*
 * Exposes exported entry points that open a SQL Server connection, pass column descriptions to
 * SchemaBuilder, and run SELECT, UPDATE, INSERT or DELETE statements built from _mqry
 * descriptions. Sql_Transac picks a TransactionExecutor method by a numeric type. That method
 * joins field names, values, the table name and condition strings into SQL text and runs it on the
 * caller's connection. Success comes back through a ref bool, and a select also adds its DataTable
 * to the caller's result list. The executor's list and string fields are shared by all four
 * methods, and each method resets them before it builds its text.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System;
using RGiesecke.DllExport;
using System.Runtime.InteropServices;

namespace sku_6
{
    public class _error_model
    {
        public int tipo { get; set; }
        public string mensaje { get; set; }
    }

    /// <summary>
    /// Holds one column's description: its database, table, name, type, length, and its auto, nulls
    /// and default settings, all as strings except the _pk flag.
    /// </summary>
    public class _mdl
    {
        public string _nmDb { get; set; }
        public string _nmTabla { get; set; }
        public bool _pk { get; set; }
        public string _nmColumna { get; set; }
        public string _tipo { get; set; }
        public string _longitud { get; set; }
        public string _auto { get; set; }
        public string _nulos { get; set; }
        public string _default { get; set; }
    }
    /// <summary>
    /// Describes one statement. _fld keys are column names and its values are SQL text that is
    /// pasted in as written, so string literals must carry their own quotes. _whr holds whole
    /// conditions, which are joined with AND.
    /// </summary>
    public class _mqry
    {
        public string _tbl { get; set; }
        public Dictionary<string, string> _fld { get; set; }
        public List<string> _whr { get; set; }
    }
    public class _mdtl
    {
        public string alias { get; set; }
        public DataTable datos { get; set; }
    }
    public class _mn
    {
        /// <summary>
        /// The values 1 to 4 match the integer cases in Sql_Transac.
        /// </summary>
        public enum _enmSel { Select = 1, Update, Insert, Delete }

        #region SQLServer
        [DllExport("Crea_Conexion", CallingConvention = CallingConvention.Cdecl)]
        public SqlConnection Crea_Conexion(Dictionary<string, string> par)
        {
            ConnectionFactory _ep = new ConnectionFactory();
            SqlConnection _dts = _ep.BuildConnection(par);
            return _dts;
        }

        [DllExport("Crea_DB", CallingConvention = CallingConvention.Cdecl)]
        public List<_error_model> Crea_DB(List<_mdl> _inf, SqlConnection conn)
        {
            SchemaBuilder _sbl = new SchemaBuilder();
            List<_error_model> _dts = _sbl._crear_bd(_inf, conn);
            return _dts;
        }

        [DllExport("Crear_Tabla", CallingConvention = CallingConvention.Cdecl)]
        public List<_error_model> Crear_Tabla(List<_mdl> _inf, SqlConnection conn)
        {
            SchemaBuilder _sbl = new SchemaBuilder();
            List<_error_model> _dts = _sbl._crear_tabla(_inf, conn);
            return _dts;
        }

        [DllExport("Sql_Transac", CallingConvention = CallingConvention.Cdecl)]
        public void Sql_Transac(List<_mqry> transac, ref List<_mdtl> result, ref bool process, SqlConnection conn, int type, string alias = "results")
        {
            TransactionExecutor tsc = new TransactionExecutor();

            // Any type outside 1 to 4 matches no case, so result and process are left as the
            // caller passed them.
            switch (type)
            {
                case 1:
                    tsc.select(transac, ref result, ref process, conn, alias);
                    break;
                case 2:
                    tsc.update(transac, ref process, conn);
                    break;
                case 3:
                    tsc.insert(transac, ref process, conn);
                    break;
                case 4:
                    tsc.delete(transac, ref process, conn);
                    break;
            }
        }
        #endregion


    }

    class TransactionExecutor
    {

        List<string> cmp = new List<string>();
        List<string> whr = new List<string>();
        string tbl = "";
        string query = "";


        public void select(List<_mqry> transac, ref List<_mdtl> result, ref bool process, SqlConnection conn, string alias)
        {
            cmp.Clear(); whr.Clear(); tbl = ""; query = "";


            // With an empty list no query is run, process is set to false and the count is
            // printed.
            if (transac.Count > 0)
            {
                try
                {
                    // When several descriptions are given, their columns and conditions pile up
                    // into one statement and the last _tbl wins. Only the _fld keys are read here.
                    // For example, _fld {"ID": ""} on table "clientes" with _whr ["ID = 5"]
                    // becomes SELECT ID FROM CLIENTES WHERE ID = 5, with line breaks between the
                    // parts.
                    foreach (var dto in transac)
                    {
                        foreach (var row in dto._fld)
                        {
                            cmp.Add(row.Key + "\n");
                        }
                        tbl = dto._tbl;
                        if (dto._whr != null)
                        {
                            foreach (var row in dto._whr)
                            {
                                whr.Add(row + "\n");
                            }
                        }
                    }

                    string _qry_whr = whr.Count > 0 ? "WHERE " + string.Join(" AND ", whr) : "";
                    query = "SELECT " + string.Join(",", cmp) + " FROM " + tbl.ToUpper() + " " + _qry_whr;

                    SqlCommand cm = new SqlCommand(query, conn);

                    SqlDataAdapter da = new SqlDataAdapter(cm);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    da.Dispose();

                    // One DataTable is added per call under the given alias, and earlier entries
                    // in result are kept.
                    result.Add(new _mdtl { alias = alias, datos = dt });
                    process = true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    Console.WriteLine(query);
                    process = false;
                }
            }
            else
            {
                process = false;
                Console.WriteLine(string.Format("False: {0}", transac.Count));
            }
        }

        public void update(List<_mqry> transac, ref bool result, SqlConnection conn)
        {
            cmp.Clear(); whr.Clear(); tbl = ""; query = "";

            SqlDataReader reader = null;


            // With an empty list, query stays empty. SqlCommand then throws when it runs, and the
            // catch sets result to false.
            if (transac.Count > 0)
            {
                foreach (var dto in transac)
                {
                    foreach (var row in dto._fld)
                    {
                        // Each pair becomes column=value, so "Nombre" with "'Ana'" gives
                        // Nombre='Ana'.
                        cmp.Add(row.Key + "=" + row.Value + "\n");
                    }
                    tbl = dto._tbl;
                    if (dto._whr != null)
                    {
                        foreach (var row in dto._whr)
                        {
                            whr.Add(row);
                        }
                    }
                }

                // Conditions go in as given and are joined by AND, so without any the UPDATE has
                // no WHERE clause.
                string _qry_whr = whr.Count > 0 ? "WHERE " + string.Join(" \nAND ", whr) : "";
                query = "UPDATE " + tbl.ToUpper() + " SET " + string.Join(",", cmp) + " " + _qry_whr;
            }

            try
            {
                SqlCommand cmd = new SqlCommand(query, conn);

                // A reader is used for a statement that returns no rows. result is set true once
                // the command runs without throwing.
                reader = cmd.ExecuteReader(); result = true; reader.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = false;

            }
        }
        public void insert(List<_mqry> transac, ref bool result, SqlConnection conn)
        {

            cmp.Clear(); whr.Clear(); tbl = ""; query = "";

            List<string> _col = new List<string>();
            List<string> _val = new List<string>();

            SqlDataReader reader = null;


            if (transac.Count > 0)
            {
                foreach (var dto in transac)
                {
                    // Columns and values are added in step, so the nth value lands in the nth
                    // column. Fields from every description end up in a single VALUES row.
                    foreach (var row in dto._fld)
                    {
                        _col.Add(row.Key);
                        _val.Add(row.Value);

                    }
                    tbl = dto._tbl;
                }

                // Unlike select and update, the table name keeps its casing here.
                query = "INSERT INTO " + tbl + " (" + string.Join(",", _col) + ") VALUES (" + string.Join(",", _val) + ")";
            }
            try
            {
                SqlCommand cmd = new SqlCommand(query, conn);
                reader = cmd.ExecuteReader();
                result = true;
                reader.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = false;
            }
        }
        public void delete(List<_mqry> transac, ref bool result, SqlConnection conn)
        {
            cmp.Clear(); whr.Clear(); tbl = ""; query = "";

            SqlDataReader reader = null;

            if (transac.Count > 0)
            {
                foreach (var dto in transac)
                {
                    // Only _tbl and _whr are read here; _fld plays no part in a delete.
                    tbl = dto._tbl;
                    if (dto._whr != null)
                    {
                        foreach (var row in dto._whr)
                        {
                            whr.Add(row);
                        }
                    }

                }

                // Without conditions the statement is DELETE FROM table with no WHERE clause,
                // which acts on every row.
                string _qry_whr = whr.Count > 0 ? "WHERE " + string.Join(" AND ", whr) : "";
                query = "DELETE FROM " + tbl + " " + _qry_whr;
            }

            try
            {
                SqlCommand cmd = new SqlCommand(query, conn);

                reader = cmd.ExecuteReader(); result = true; reader.Close();
            }
            catch (Exception)
            {
                result = false;

            }


        }
    }

}
