namespace EnvioEstadoCuenta.My.Resources
{
    /// <summary>
    /// Textos de los mensajes de frmFechaEntrega.
    /// </summary>
    internal static class Resources
    {
        /// <summary>Formato del dato de un registro (documento o color de estatus): el valor tal cual.</summary>
        internal static string DetalleRegistro { get { return "{0}"; } }
        internal static string MensajeConfirmacion { get { return "La información se guardó correctamente."; } }
        internal static string MensajeModificacionFallida { get { return "No fue posible guardar los cambios."; } }
        internal static string TextoInformacion { get { return "Información"; } }
        internal static string TextoProblemas { get { return "Problemas"; } }
    }
}
