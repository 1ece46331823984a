/*
 * Builds SQL text for configuration columns by concatenating the given table, column and value
 * names into statements and returning them as one string without running anything. One method adds
 * an int column with a default constraint, and the others set a single column to a fixed value.
 */
using System.Text;

namespace EnvioEstadoCuenta
{
    class ClsCampos

    {
        #region Configuraciones




        internal static string ALTER_CONFIGURACIONES(string columna, string tabla, string tipoDato)
        {
            StringBuilder StrSQL = new StringBuilder();
            StrSQL.AppendLine("alter table " + tabla + " add " + columna + " int");
            // The constraint takes the column's own name and uses tipoDato as the default value;
            // for example, columna "x", tabla "t" and tipoDato "0" give "alter table t add x int"
            // followed by "ALTER TABLE t ADD CONSTRAINT x DEFAULT 0 FOR x".
            StrSQL.AppendLine("ALTER TABLE " + tabla + " ADD CONSTRAINT " + columna + " DEFAULT " + tipoDato + " FOR " + columna);
            StrSQL.AppendLine("update " + tabla + " set  enviar_ec_wp_Tipo_T_C =1");

            StrSQL.AppendLine();
            return StrSQL.ToString();
        }

        /// <summary>
        /// The update methods A, B, C and D set the column to 1, 0, 2 and 3 respectively. None of
        /// them has a WHERE clause, so each one changes every row of the table.
        /// </summary>
        internal static string UPDATE_CONFIGURACIONESA(string tabla, string campo)
        {
            StringBuilder StrSQL = new StringBuilder();
            StrSQL.AppendLine("update " + tabla + " set " + campo + "=1");



            return StrSQL.ToString();
        }

        internal static string UPDATE_CONFIGURACIONESB(string tabla, string campo)
        {
            StringBuilder StrSQL = new StringBuilder();
            StrSQL.AppendLine("update " + tabla + " set " + campo + "=0");


            return StrSQL.ToString();
        }

        internal static string UPDATE_CONFIGURACIONESC(string tabla, string campo)
        {
            StringBuilder StrSQL = new StringBuilder();
            StrSQL.AppendLine("update " + tabla + " set " + campo + "=2");


            return StrSQL.ToString();
        }

        internal static string UPDATE_CONFIGURACIONESD(string tabla, string campo)
        {
            StringBuilder StrSQL = new StringBuilder();
            StrSQL.AppendLine("update " + tabla + " set " + campo + "=3");
            return StrSQL.ToString();
        }

        #endregion Configuraciones
    }
}
