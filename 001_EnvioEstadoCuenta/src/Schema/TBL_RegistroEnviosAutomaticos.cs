/*
 * Describes the automatic_send_sounds table as a table name and a 21-entry column list. The FIELDS
 * getter builds that list anew on each read, in the order of its Add calls, and returns it to the
 * caller. Every column is declared non-null and none sets a default_value.
 */
using EnvioEstadoCuenta.Modelos;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema
{
    public static class TBL_RegistroEnviosAutomaticos
    {
        /// <summary>
        /// Table name that the FIELDS list below describes.
        /// </summary>
        public static string DBTABLE = "automatic_send_sounds";
        public static List<MTablaSql> FIELDS
        {
            get
            {
                List<MTablaSql> list = new List<MTablaSql>();
                // id is the only column flagged as the primary key; no other entry sets pk.
                list.Add(new MTablaSql() { pk = true, name = "id", type = "int", nulls = false });
                // id_jobs and sended are the only text columns, both varchar with length 100;
                // every other column is int or datetime.
                list.Add(new MTablaSql() { name = "id_jobs", type = "varchar", length = 100, nulls = false });
                // id_usuario, id_configuracion and id_cliente are plain int columns; this
                // definition declares no link from them to other tables.
                list.Add(new MTablaSql() { name = "id_usuario", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "tipo_envio", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "id_configuracion", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "id_cliente", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "accion", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "anual", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "month_", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "quincenal", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "semanal", type = "int", nulls = false });
                // lastupdate and fecha_inicial are the two datetime columns, and both are
                // non-null.
                list.Add(new MTablaSql() { name = "lastupdate", type = "datetime", nulls = false });
                // hora, minuto and dia_semana are stored as separate ints rather than as one time
                // value.
                list.Add(new MTablaSql() { name = "hora", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "minuto", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "dia_semana", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "mensual", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "fecha_inicial", type = "datetime", nulls = false });
                list.Add(new MTablaSql() { name = "sended", type = "varchar", length = 100, nulls = false });
                list.Add(new MTablaSql() { name = "error", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "fecha_fin", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "day_", type = "int", nulls = false });

                // The list is returned without caching, so callers may change it freely.
                return list;
            }
        }
    }
}
