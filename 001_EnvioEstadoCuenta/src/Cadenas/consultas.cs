namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Consultas ocultas de frmEnvioAut. No llevan numero: cada una es "#" seguido de su nombre.
    /// </summary>
    public static class consultas
    {
        public static string usuSelect { get { return "#" + nameof(usuSelect); } }
        public static string plantillaSelectAut { get { return "#" + nameof(plantillaSelectAut); } }
        public static string addCampoExcel { get { return "#" + nameof(addCampoExcel); } }
        public static string asigacconSel { get { return "#" + nameof(asigacconSel); } }
        public static string tbNombreAsigMail { get { return "#" + nameof(tbNombreAsigMail); } }
        public static string configMaxId { get { return "#" + nameof(configMaxId); } }
        public static string addDatoAsigMail { get { return "#" + nameof(addDatoAsigMail); } }
    }
}
