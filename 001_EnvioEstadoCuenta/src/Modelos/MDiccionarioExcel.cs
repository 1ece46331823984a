/*
 * Data-only pairing of a name with a string-keyed coordenadas dictionary.
 */
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Modelos
{
    class MDiccionarioExcel
    {
        public string nombre { get; set; }
        public Dictionary<string,string> coordenadas { get; set; }
    }
}
