/*
 * One scheduled send record; Program uses its date fields to decide when it is due and passes its
 * ids to the send step.
 */
using System.Collections.Generic;

namespace EnvioAutomaticoConVista.Modelos
{
    /// <summary>
    /// Un registro de CONFIGENVIO: a quien, con que plantilla y cuando se envia.
    /// </summary>
    class mdConfiguracion
    {
        public int idConfiguracion { get; set; }
        public string referencia { get; set; }
        public int idUsuario { get; set; }
        public int idPlantilla { get; set; }
        public List<int> clasificaciones { get; set; }
        public bool usarDia { get; set; }
        public string fecha { get; set; }
        /// <summary>
        /// Holds the last run, not a clock hour; an unparseable value counts as never run.
        /// </summary>
        public string hora { get; set; }
        /// <summary>
        /// Days between sends unless usarDia is set; zero or less sends only once.
        /// </summary>
        public int dia { get; set; }
        public int retraso { get; set; }
        public bool unico { get; set; }
        public string empresa { get; set; }
        public int idEmpresa { get; set; }
        public int idConcepto { get; set; }
    }
}
