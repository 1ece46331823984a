using EnvioAutomaticoConVista.Modelos;
using sku_2;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;

namespace EnvioAutomaticoConVista.Clases
{
    /// <summary>
    /// Builds SELECT, UPDATE and INSERT text from mdQuerys parts and runs it on the given
    /// connection. The shared fields are reset at the start of each call, so one instance must not
    /// build two queries at once.
    /// </summary>
    class clsQuerys
    {
        //Propiedades para el logg.
        static string pathError = Environment.GetEnvironmentVariable("HOMEDRIVE") + @"\checadorErrores.txt";
        List<_mdl> bitacora;
        _mn logg;

        //propiedades que se utiliza en los querys
        List<string> cmp = new List<string>();
        List<string> whr = new List<string>();
        string tbl = ""; 

        string query = "";
        /// <summary>
        /// Failures are logged to the error file and reported through process = false instead of
        /// being thrown. On success, result holds the rows.
        /// </summary>
        public void select(List<mdQuerys> transac, ref DataTable result, ref bool  process, SqlConnection conn)
        {
            //resetea los datos
            cmp.Clear();
            whr.Clear();
            tbl = "";
            query = "";

            if (transac.Count > 0)
            {

                try
                {
                    //recorre la variable que contendra los datos del query.
                    foreach (var part in transac)
                    {
                        //agrega  los campos que se necesitan seleccionar
                        foreach (KeyValuePair<string, string> pair in part.campos)
                        {
                            // Only the keys are used, as column names. The values are ignored in a
                            // SELECT.
                            cmp.Add(pair.Key);
                        }

                        //Agrega la tabla en la que se van a seleccionar los datos
                        tbl = part.table;

                        //Agrega la condicion haci en caso de que exista
                        if (part.condicion != null)
                        {
                            // Conditions from every part are collected and joined with AND, while
                            // the table comes from the last part only. With no conditions there is
                            // no WHERE and the whole table is read.
                            foreach (string item in part.condicion)
                            {

                                whr.Add(item);
                            }
                        }
                    }

                    //verifica si existe una condicion where
                    string comparadores = whr.Count > 0 ? " WHERE " + string.Join(" AND ", whr) : "";

                    //crea la query
                    query = "SELECT " + string.Join(",", cmp) + " FROM " + tbl.ToUpper() + " " + comparadores;

                    //data adaptador y answer!
                    SqlCommand command = new SqlCommand(query, conn);
                    // Fill opens a closed connection itself and closes it again, and leaves an
                    // already open one open.
                    SqlDataAdapter adapter = new SqlDataAdapter(command);

                    //paso la consulta a donde
                    adapter.Fill(result);
                    adapter.Dispose();
                    // Clearing keeps earlier entries out of the next log write.
                    bitacora.Clear();
                    process = true;

                }
                catch (Exception ex)
                {

                    bitacora.Clear();
                    bitacora.Add(new _mdl { _tl = "Error SQL", _sc = 1, _te = 2, _dt = DateTime.Now, _ml = "=> QUERY == " + ex.Message });
                    logg._lg(bitacora, pathError, "log.txt");
                    process = false;
                }
            }
            else
            {

                // An empty list logs an entry and reports failure without touching the database.
                bitacora.Add(new _mdl { _tl = "Error SQL", _sc = 1, _te = 1, _dt = DateTime.Now, _ml = "NO EXISTE NINGUN  ELEMENTO EN EL QUERY_ARRAY " });
                logg._lg(bitacora, pathError, "log.txt");
                process = false;
            }
        }

        /// <summary>
        /// Each campos value is written verbatim after '=', so text values must already carry their
        /// quotes, e.g. {CNOMBRE: "'X'"} gives SET CNOMBRE='X'.
        /// </summary>
        public void update(List<mdQuerys> transac, ref bool result, SqlConnection conn)
        {

            //resetea los datos
            cmp.Clear();
            whr.Clear();
            tbl = "";
            query = "";
            SqlDataReader reader = null;
            if (transac.Count > 0)
            {
                //recorre la variable que contendra los datos del query.
                foreach (var part in transac)
                {
                    //agrega  los campos que se necesitan seleccionar
                    foreach (KeyValuePair<string, string> pair in part.campos)
                    {
                        cmp.Add(pair.Key + "=" + pair.Value);
                    }

                    //Agrega la tabla en la que se van a seleccionar los datos
                    tbl = part.table;

                    //Agrega la condicion haci en caso de que exista
                    if (part.condicion != null)
                    foreach (string item in part.condicion)
                    {

                        whr.Add(item);
                    }
                }

                //verifica si existe una condicion where
                string comparadores = whr.Count > 0 ? " WHERE " + string.Join(" AND ", whr) : "";

                //crea la query
                query = "UPDATE " + tbl.ToUpper() + " SET " + string.Join(",", cmp) + " " + comparadores;
            }

            // When transac is empty the command text stays empty and execution throws, which is
            // logged and sets result to false.
            try
            {
                SqlCommand command = new SqlCommand(query, conn);
                // The reader only serves to run the statement. It is closed at once so the
                // connection can take the next command.
                reader = command.ExecuteReader();
                reader.Close();
                result = true;
            }
            catch (Exception ex)
            {
                bitacora.Add(new _mdl { _tl = "Error SQL", _sc = 2, _te = 2, _dt = DateTime.Now, _ml = "=> QUERY == " + ex.Message });
                logg._lg(bitacora, pathError, "log.txt");
                result = false;
            }
        }
        /// <summary>
        /// Columns and values come from every part in the same order and must match one to one,
        /// while the table is the last part's. Example: {A:"1", B:"'x'"} on T gives INSERT INTO
        /// T(A,B) VALUES (1,'x').
        /// </summary>
        public void insert(List<mdQuerys> transac, ref bool result, SqlConnection conn)
        {

            //resetea los datos
            cmp.Clear();
            whr.Clear();
            tbl = "";
            query = "";
            List<string> cmpCol = new List<string>();
            List<string> cmpVal = new List<string>();
            SqlDataReader reader = null;
            if (transac.Count > 0)
            {


                //recorre la variable que contendra los datos del query.
                foreach (var part in transac)
                {

                    //agrega  los campos que se necesitan seleccionar
                    foreach (KeyValuePair<string, string> pair in part.campos)
                    {
                        cmpCol.Add(pair.Key);
                        cmpVal.Add(pair.Value);
                    }

                    //Agrega la tabla en la que se van a seleccionar los datos
                    tbl = part.table;
                }
                //crea la query
                query = "INSERT INTO " + tbl + "(" + string.Join(",", cmpCol) + ") VALUES (" + string.Join(",", cmpVal)+")";
            }

            try
            {
                SqlCommand command = new SqlCommand(query, conn);
                reader = command.ExecuteReader();
                reader.Close();
                result = true;
            }
            catch (Exception ex)
            {
                bitacora.Add(new _mdl { _tl = "Error SQL", _sc = 2, _te = 2, _dt = DateTime.Now, _ml = "=> QUERY == " + ex.Message });
                logg._lg(bitacora, pathError, "log.txt");
                result = false;
            }
        }

        public clsQuerys()
        {
            bitacora = new List<_mdl>();
            logg = new _mn();
            cmp = new List<string>();
            whr = new List<string>();
            tbl = "";
        }

    }
}
