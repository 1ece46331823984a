/*
 * Describes one query part: column-to-value pairs, a table name and optional condition strings.
 */
using System.Collections.Generic;

namespace EnvioAutomaticoConVista.Modelos
{
    class mdQuerys
    {
        public Dictionary<string, string> campos { get; set; }
        public string table { get; set; }
        public List<string> condicion { get; set; }

    }
}
