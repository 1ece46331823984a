namespace EnvioAutomaticoConVista
{
    /// <summary>
    /// Datos generales del proceso.
    /// </summary>
    static class Generales
    {
        /// <summary>
        /// Base de datos de configuracion en uso; titulo de la bitacora de correo.
        /// </summary>
        public static string BaseDeDatos = "";
    }
}
