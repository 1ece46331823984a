namespace EnvioEstadoCuenta.Schema
{
    /// <summary>
    /// Base de datos principal del programa (la misma que abre clsFuncionesConexionSQL).
    /// </summary>
    public static class DB
    {
        public static string DBNAME = "EnvioEstadoCuentaEntregaCheque";
    }

    /// <summary>
    /// Esquema que va entre la base y la tabla, y el alias de los resultados de la base principal.
    /// </summary>
    public static class Copyright
    {
        public static string scheme = ".dbo.";
        public static string dbprincipal = "dbprincipal";
    }
}
