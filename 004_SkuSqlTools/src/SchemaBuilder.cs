using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System;

namespace Sku.SqlTools
{
    public class SchemaBuilder
    {
        public List<_error_model> _crear_bd(List<TableColumnSpec> _inf, SqlConnection _cn)
        {

            var _resultado_error = new List<_error_model>();

            var sqlCreateDBQuery = new StringBuilder();
            string _nmDb = "";
            try
            {
                foreach (TableColumnSpec dto in _inf)
                {
                    _nmDb = dto.DatabaseName;

                    sqlCreateDBQuery.AppendLine("if");
                    sqlCreateDBQuery.AppendLine(" (select count(1) from master.sys.databases where name = '"+ (dto.DatabaseName ?? "").Replace("'", "''") +"') = 0");
                    sqlCreateDBQuery.AppendLine("     begin");
                    sqlCreateDBQuery.AppendLine("         create database " + dto.DatabaseName );
                    sqlCreateDBQuery.AppendLine("     end");

                    SqlCommand cmd = new SqlCommand(sqlCreateDBQuery.ToString(), _cn);

                    cmd.ExecuteNonQuery();
                    _resultado_error.Add(new _error_model { Kind = 0, mensaje = "DB CREADO: [" + dto.DatabaseName + "]"});
                }
            }
            catch (Exception ex)
            {
                _resultado_error.Add(new _error_model { Kind = 1, mensaje = "["+ _nmDb + "] EX MENSAJE: '"+ex.Message+ "'\n[TRANSACCION] QUERY: '"+ sqlCreateDBQuery.ToString()+"'" });
            }

            return _resultado_error;
        }

        public List<_error_model> _crear_tabla(List<TableColumnSpec> _inf, SqlConnection _cn)
        {

            var _resultado_error = new List<_error_model>();

            var sqlCreateDBQuery = new StringBuilder();
            string _nmTbl = "";
            string _nmCol = "";
            try
            {
                foreach (TableColumnSpec dto in _inf)
                {
                    _nmTbl = dto._nmTabla;
                    _nmCol = dto._nmColumna;

                    /*QUERY CREAR TABLA*/
                    sqlCreateDBQuery.AppendLine("if");
                    sqlCreateDBQuery.AppendLine(" (select count(1) from "+ dto.DatabaseName +".information_schema.tables where upper(table_name) = upper('" + (dto._nmTabla ?? "").Replace("'", "''") + "')) = 0");
                    sqlCreateDBQuery.AppendLine("     begin");
                    sqlCreateDBQuery.AppendLine("         create table "+ dto.DatabaseName +".dbo."+ dto._nmTabla);
                    sqlCreateDBQuery.AppendLine("         (");
                    sqlCreateDBQuery.AppendLine("          " + dto._nmColumna + " " + dto.DataType +" "+ dto._longitud + " " + dto._nulos +" "+ dto._default+ " " + dto.Identity);
                    if (dto.IsPrimaryKey)
                    {
                        sqlCreateDBQuery.AppendLine("          ,primary key (" + dto._nmColumna + ")");
                    }
                    sqlCreateDBQuery.AppendLine("         )");
                    sqlCreateDBQuery.AppendLine("     end");
                    /*QUERY MODIFICAR TABLE AGREGAR COLUMNAS -- EN CASO QUE NO EXISTA*/
                    sqlCreateDBQuery.AppendLine("else");
                    sqlCreateDBQuery.AppendLine(" begin");
                    sqlCreateDBQuery.AppendLine("  if");
                    sqlCreateDBQuery.AppendLine("   (select count(1) from "+ dto.DatabaseName +".information_schema.columns where table_name = '"+ (dto._nmTabla ?? "").Replace("'", "''") + "' and column_name = '"+ (dto._nmColumna ?? "").Replace("'", "''") + "') = 0");
                    sqlCreateDBQuery.AppendLine("       begin");
                    sqlCreateDBQuery.AppendLine("           alter table "+ dto.DatabaseName +".dbo."+ dto._nmTabla );
                    sqlCreateDBQuery.AppendLine("               add " + dto._nmColumna + " " + dto.DataType + " " + dto._longitud + " " + dto._nulos + " " + dto._default + " " +dto.Identity);
                    sqlCreateDBQuery.AppendLine("       end");
                    sqlCreateDBQuery.AppendLine(" end");

                    SqlCommand cmd = new SqlCommand(sqlCreateDBQuery.ToString(), _cn);

                    cmd.ExecuteNonQuery();
                    _resultado_error.Add(new _error_model { Kind = 0, mensaje = "TABLA: [" + dto._nmTabla + "] COLUMNA("+ dto._nmColumna+")" });
                }
            }
            catch (Exception ex)
            {
                _resultado_error.Add(new _error_model { Kind = 1, mensaje = "[" + _nmTbl + "]("+ _nmCol +") EX MENSAJE: '" + ex.Message + "'\n[TRANSACCION] QUERY: '" + sqlCreateDBQuery.ToString() + "'" });
            }

            return _resultado_error;
        }
    }
}
