using System.Data.SqlClient;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Textos configurables del programa, guardados por nombre en la tabla de configuraciones.
    /// </summary>
    public static class FCN
    {
        /// <summary>
        /// Devuelve el contenido guardado con el nombre 'clave'; vacio si no hay tal registro.
        /// </summary>
        public static string Buscar(string clave, string empresa)
        {
            clsFuncionesConexionSQL conexionSql = new clsFuncionesConexionSQL();
            SqlConnection conexion = conexionSql.doConexionSQL();
            if (conexion == null)
            {
                return "";
            }
            try
            {
                SqlCommand comando = new SqlCommand("SELECT TOP 1 Contenido FROM " + Schema.DB.DBNAME + ".dbo." + Schema.TBL_Configuraciones.DBTABLE + " WHERE Nombre = @clave", conexion);
                comando.Parameters.AddWithValue("@clave", clave);
                object valor = comando.ExecuteScalar();
                return valor == null ? "" : valor.ToString();
            }
            finally
            {
                conexionSql.doCerrarConexionSQL(conexion);
            }
        }
    }
}
