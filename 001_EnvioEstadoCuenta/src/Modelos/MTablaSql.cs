/*
 * Holds one SQL table column's description as plain settable properties with no logic of its own;
 * identity_val keeps single-precision key/value pairs.
 */
using System;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Modelos
{
    public class MTablaSql
    {
        public bool pk { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public int length { get; set; }
        public string default_value { get; set; }
        public bool identity { get; set; }
        public Dictionary<Single, Single> identity_val { get; set; }
        public bool nulls { get; set; }
    }
}
