/*
 * Plain data holders with no logic: MCalendario stores a year, month, day and row number plus
 * seven DiaModel lists, dom through sab. Each DiaModel stores one day's number, fecha text, a
 * document count and two double totals.
 */
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Modelos
{
    public class MCalendario
    {
        public int anio { get; set; }
        public int mes { get; set; }
        public int dia { get; set; }
        public int fila { get; set; }
        public List<DiaModel> dom { get; set; }
        public List<DiaModel> lun { get; set; }
        public List<DiaModel> mar { get; set; }
        public List<DiaModel> mie { get; set; }
        public List<DiaModel> jue { get; set; }
        public List<DiaModel> vie { get; set; }
        public List<DiaModel> sab { get; set; }
    }

    public class DiaModel
    {
        /// <summary>
        /// A bare flag; nothing in this model sets or reads it.
        /// </summary>
        public bool month { get; set; }
        public int dia { get; set; }
        public string fecha { get; set; }
        public int numDocs { get; set; }
        public double numtotal { get; set; }
        public double numUnidades { get; set; }
    }
}
