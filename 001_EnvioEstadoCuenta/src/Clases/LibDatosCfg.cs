namespace ClassLibLanleLin
{
    /// <summary>
    /// Datos de la configuracion de la empresa: el ejercicio que sufija las tablas (FACTF01, CLIE01).
    /// </summary>
    public static class LibDatosCfg
    {
        public static string IdEjercicio = "01";
    }
}
