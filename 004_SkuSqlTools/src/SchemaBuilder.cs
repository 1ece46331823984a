/*
 * Creates SQL Server databases, tables and columns from a list of _mdl items on a connection the
 * caller supplies, which must already be open. Each method builds a T-SQL batch that checks the
 * system catalog first, runs it, and adds a result entry to a list: tipo 0 for success, tipo 1
 * with the exception message and batch text on failure. Names become bracketed identifiers through
 * _identificador and go into string literals with single quotes doubled. Databases must exist
 * before _crear_tabla runs, since its statements name the database directly.
 */
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System;

namespace sku_6
{
    public class SchemaBuilder
    {
        public List<_error_model> _crear_bd(List<_mdl> _inf, SqlConnection _cn)
        {

            var _resultado_error = new List<_error_model>();

            var sqlCreateDBQuery = new StringBuilder();
            // Holds the current item's name so the catch block can report which database failed.
            string _nmDb = "";
            try
            {
                foreach (_mdl dto in _inf)
                {
                    _nmDb = dto._nmDb;

                    sqlCreateDBQuery.AppendLine("if");
                    // Doubling single quotes keeps the name inside the literal, and a null name
                    // becomes an empty literal.
                    sqlCreateDBQuery.AppendLine(" (select count(1) from master.sys.databases where name = '"+ (dto._nmDb ?? "").Replace("'", "''") +"') = 0");
                    sqlCreateDBQuery.AppendLine("     begin");
                    sqlCreateDBQuery.AppendLine("         create database " + _identificador(dto._nmDb));
                    sqlCreateDBQuery.AppendLine("     end");

                    SqlCommand cmd = new SqlCommand(sqlCreateDBQuery.ToString(), _cn);

                    cmd.ExecuteNonQuery();
                    _resultado_error.Add(new _error_model { tipo = 0, mensaje = "DB CREADO: [" + dto._nmDb + "]"});
                }
            }
            catch (Exception ex)
            {
                _resultado_error.Add(new _error_model { tipo = 1, mensaje = "["+ _nmDb + "] EX MENSAJE: '"+ex.Message+ "'\n[TRANSACCION] QUERY: '"+ sqlCreateDBQuery.ToString()+"'" });
            }

            return _resultado_error;
        }

        public List<_error_model> _crear_tabla(List<_mdl> _inf, SqlConnection _cn)
        {

            var _resultado_error = new List<_error_model>();

            var sqlCreateDBQuery = new StringBuilder();
            string _nmTbl = "";
            string _nmCol = "";
            try
            {
                // Each item describes one column, so a table with three columns needs three items
                // for the same table name.
                foreach (_mdl dto in _inf)
                {
                    _nmTbl = dto._nmTabla;
                    _nmCol = dto._nmColumna;

                    /*QUERY CREAR TABLA*/
                    sqlCreateDBQuery.AppendLine("if");
                    // The table name is compared case-insensitively here, while the column check
                    // below compares table and column names as given.
                    sqlCreateDBQuery.AppendLine(" (select count(1) from "+ _identificador(dto._nmDb) +".information_schema.tables where upper(table_name) = upper('" + (dto._nmTabla ?? "").Replace("'", "''") + "')) = 0");
                    sqlCreateDBQuery.AppendLine("     begin");
                    sqlCreateDBQuery.AppendLine("         create table "+ _identificador(dto._nmDb) +".dbo."+ _identificador(dto._nmTabla));
                    sqlCreateDBQuery.AppendLine("         (");
                    // Type, length, nullability, default and auto parts are inserted as raw SQL
                    // text, so each must be a valid fragment or empty. For example, _tipo
                    // "varchar" with _longitud "(50)" and _nulos "not null" yields "[name] varchar
                    // (50) not null".
                    sqlCreateDBQuery.AppendLine("          " + _identificador(dto._nmColumna) + " " + dto._tipo +" "+ dto._longitud + " " + dto._nulos +" "+ dto._default+ " " + dto._auto);
                    // A primary key is declared only when this item creates the table; the alter
                    // branch below ignores _pk.
                    if (dto._pk)
                    {
                        sqlCreateDBQuery.AppendLine("          ,primary key (" + _identificador(dto._nmColumna) + ")");
                    }
                    sqlCreateDBQuery.AppendLine("         )");
                    sqlCreateDBQuery.AppendLine("     end");
                    /*QUERY MODIFICAR TABLE AGREGAR COLUMNAS -- EN CASO QUE NO EXISTA*/
                    sqlCreateDBQuery.AppendLine("else");
                    sqlCreateDBQuery.AppendLine(" begin");
                    sqlCreateDBQuery.AppendLine("  if");
                    sqlCreateDBQuery.AppendLine("   (select count(1) from "+ _identificador(dto._nmDb) +".information_schema.columns where table_name = '"+ (dto._nmTabla ?? "").Replace("'", "''") + "' and column_name = '"+ (dto._nmColumna ?? "").Replace("'", "''") + "') = 0");
                    sqlCreateDBQuery.AppendLine("       begin");
                    sqlCreateDBQuery.AppendLine("           alter table "+ _identificador(dto._nmDb) +".dbo."+ _identificador(dto._nmTabla));
                    sqlCreateDBQuery.AppendLine("               add " + _identificador(dto._nmColumna) + " " + dto._tipo + " " + dto._longitud + " " + dto._nulos + " " + dto._default + " " +dto._auto);
                    sqlCreateDBQuery.AppendLine("       end");
                    sqlCreateDBQuery.AppendLine(" end");

                    SqlCommand cmd = new SqlCommand(sqlCreateDBQuery.ToString(), _cn);

                    cmd.ExecuteNonQuery();
                    _resultado_error.Add(new _error_model { tipo = 0, mensaje = "TABLA: [" + dto._nmTabla + "] COLUMNA("+ dto._nmColumna+")" });
                }
            }
            catch (Exception ex)
            {
                _resultado_error.Add(new _error_model { tipo = 1, mensaje = "[" + _nmTbl + "]("+ _nmCol +") EX MENSAJE: '" + ex.Message + "'\n[TRANSACCION] QUERY: '" + sqlCreateDBQuery.ToString() + "'" });
            }

            return _resultado_error;
        }

        // Nombre de base, tabla o columna entre corchetes, con los corchetes de cierre doblados.
        static string _identificador(string nombre)
        {
            // A name such as a]b becomes [a]]b], and a null name becomes [].
            return "[" + (nombre ?? "").Replace("]", "]]") + "]";
        }
    }
}
