using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
namespace sku_6
{
    public class ConnectionFactory
    {
        /// <summary>
        /// Las claves que pasan los llamadores (config.ini del programa y [Conexion] de
        /// ClsDatos.ParametrosIni) y la palabra de la cadena de conexion que cada una llena.
        /// Una clave que no esta aqui pasa tal cual; un valor que ya trae "=" es un fragmento.
        /// </summary>
        static readonly Dictionary<string, string> _claves = new Dictionary<string, string>
        {
            { "_server", "Data Source" }, { "_dsBase", "Initial Catalog" }, { "_user", "User ID" }, { "_pass", "Password" },
            { "Usuario", "User ID" }, { "Password_Encriptado", "Password" }, { "Base_de_Datos", "Data Source" }, { "iAuth", "Integrated Security" },
        };

        /// <summary>
        /// Builds one connection string from the pairs and opens it; the caller gets an open
        /// connection or null.
        /// </summary>
        public SqlConnection BuildConnection(Dictionary<string,string> _dts)
        {
            var _cn = new SqlConnection();

            try
            {
                List<string> _cn_str = new List<string>();

                foreach (var cnn in _dts)
                {
                   // Null or empty values are skipped, so the server default for that keyword
                   // applies.
                   if (string.IsNullOrEmpty(cnn.Value)) continue;
                   // A value with "=" is taken as a ready fragment; trailing ';' is trimmed so the
                   // "\n;" join never leaves an empty entry.
                   if (cnn.Value.Contains("=")) { _cn_str.Add(cnn.Value.TrimEnd(';')); continue; }
                   string clave = _claves.ContainsKey(cnn.Key) ? _claves[cnn.Key] : cnn.Key;
                   // Integrated Security is true for any value but "0": iAuth "1" gives
                   // "Integrated Security = True".
                   _cn_str.Add(clave + " = " + (clave == "Integrated Security" ? (cnn.Value != "0").ToString() : cnn.Value));
                }

                string str = String.Join(";\n", _cn_str);

                _cn.ConnectionString = str;
                _cn.Open();
            }
            catch (Exception)
            {
                // Any failure, in the string or in Open, gives null, so callers must check for it.
                _cn = null;
            }

            return _cn;
        }
    }
}
