/*
 * Pairs a name with a dictionary mapping string keys to coordinate strings.
 */
using System.Collections.Generic;

namespace EnvioAutomaticoConVista.Clases
{
    class MDiccionarioExcel
    {
        public string nombre { get; set; }
        public Dictionary<string, string> coordenadas { get; set; }
        


    }
}
