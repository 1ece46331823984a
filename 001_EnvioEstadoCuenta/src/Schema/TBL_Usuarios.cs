/*
 * Describes the users table as a table name, a key column name, a password filter and a column
 * list. The FIELDS getter builds a new list on each read, and the entries keep the order of the
 * Add calls. The columns hold a user's names and login, role and status, mail addresses, and SMTP
 * connection values.
 */
using EnvioEstadoCuenta.Modelos;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema
{
    public static class TBL_Usuarios
    {
        /// <summary>
        /// Table name that the column list and filter below belong to.
        /// </summary>
        public static string DBTABLE = "users";
        /// <summary>
        /// Key column name, matching the single entry below that sets pk to true.
        /// </summary>
        public static string COL_PK = "id";
        /// <summary>
        /// A complete predicate with no placeholder; used as a WHERE condition, it keeps only users
        /// whose password column holds a value.
        /// </summary>
        public static string FLD_QUERYK_PWD = "password IS NOT NULL";
        public static List<MTablaSql> FIELDS
        {
            get
            {
                List<MTablaSql> list = new List<MTablaSql>();
                // Only id and rol are declared non-null; every other column in this list allows
                // NULL.
                list.Add(new MTablaSql() { pk = true, name = "id", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "nombre", type = "varchar", length = 50, nulls = true });
                list.Add(new MTablaSql() { name = "apellido_paterno", type = "varchar", length = 50, nulls = true });
                list.Add(new MTablaSql() { name = "apellido_materno", type = "varchar", length = 50, nulls = true });
                list.Add(new MTablaSql() { name = "username", type = "varchar", length = 50, nulls = true });
                list.Add(new MTablaSql() { name = "password", type = "varchar", length = 50, nulls = true });
                // rol is non-null with no default_value given, so an insert into a table built
                // from this definition has to supply it.
                list.Add(new MTablaSql() { name = "rol", type = "varchar", length = 15, nulls = false });
                list.Add(new MTablaSql() { name = "estatus", type = "bit", nulls = true });
                list.Add(new MTablaSql() { name = "email", type = "varchar", length = 50, nulls = true });
                // otp_confirmado is an int rather than a bit, and it allows NULL.
                list.Add(new MTablaSql() { name = "otp_confirmado", type = "int", nulls = true });
                // Read by ClsDatos.ValidaUsuario (login name, permission row) and ParametrosCorreo.
                list.Add(new MTablaSql() { name = "Nombre_Usuario", type = "varchar", length = 50, nulls = true });
                // Nullable, so a user row can exist with no permission row linked to it.
                list.Add(new MTablaSql() { name = "idPermiso", type = "int", nulls = true });
                list.Add(new MTablaSql() { name = "Correo", type = "varchar", length = 100, nulls = true });
                // The CC and CCO columns get 500 characters, against 100 for Correo, which leaves
                // room for several addresses in one value.
                list.Add(new MTablaSql() { name = "Correos_CC", type = "varchar", length = 500, nulls = true });
                list.Add(new MTablaSql() { name = "Correos_CCO", type = "varchar", length = 500, nulls = true });
                list.Add(new MTablaSql() { name = "Usuario", type = "varchar", length = 100, nulls = true });
                // Server name, as varchar of length 100; the SSL flag and port come next as
                // separate int columns.
                list.Add(new MTablaSql() { name = "SMTP", type = "varchar", length = 100, nulls = true });
                // SSL flag and port of the user's SMTP server (ParametrosCorreo, read by FrmEnvioFactAut).
                list.Add(new MTablaSql() { name = "CEJECUTARSSL", type = "int", nulls = true });
                list.Add(new MTablaSql() { name = "CPUERTOSMTP", type = "int", nulls = true });

                // Returned without caching, so a caller's changes to the list stay local to that
                // caller.
                return list;
            }
        }
    }
}
