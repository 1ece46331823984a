namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Modos de asignar responsable en frmFechaEntrega (valores del combo de asignacion).
    /// </summary>
    public enum ClsConstanteGrupoAcceso
    {
        Responsable = 1,
        TagRol = 2
    }
}
