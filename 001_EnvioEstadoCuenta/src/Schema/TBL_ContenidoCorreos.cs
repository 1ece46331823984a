using EnvioEstadoCuenta.Modelos;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema
{
    /// <summary>
    /// Column layout for named message texts, with each row tied to a user name.
    /// </summary>
    public static class TBL_ContenidoCorreos
    {
        public static string DBTABLE = "T11_ContenidoCorreos";
        public static string COL_PK = "ID";
        public static string FQL_QUERYk_P = "ID > 0";
        public static string _001_Id = "ID";
        public static string Codigo = "Codigo";
        public static string Asunto = "Asunto";
        public static string Contenido = "Contenido";
        public static string _021_Cod_Correo = Codigo;
        public static string _022_Asunto = Asunto;
        public static string _023_Contenido = Contenido;
        public static string cmptotal = "ID";
        public static string DBFIELD_ID_AGENTE = "ID_AGENTE";
        public static string DBFIELD_CORREO_ENVIADO = "CORREO_ENVIADO";
        public static string TABLE = "CorreosAdicionales";

        public static List<MTablaSql> FIELDS
        {
            get
            {
                var list = new List<MTablaSql>();
                // Identity key starting at 1 with step 1, so inserts must omit ID and let the
                // database assign it.
                list.Add(new MTablaSql { pk = true, name = "ID", type = "INT", identity = true, identity_val = new Dictionary<float, float>{ { 1, 1 } }, nulls = false });
                // The invoice senders (clsDatos.9.cs) read a template by these names through ClsDatos.InformacionPlantillas.
                foreach (string columna in new[] { "CIDCONTENIDOCORREO", "CCORREO", "CCUERPO", "CTITULOADJUNTO", "CTITULOEXTERNO" }) list.Add(new MTablaSql { name = columna, type = "VARCHAR", length = 1000, nulls = true });
                // No default values on this table, so every insert must supply Usuario, Nombre and
                // Contenido.
                list.Add(new MTablaSql { name = "Usuario", type = "VARCHAR", length = 20, nulls = false });
                list.Add(new MTablaSql { name = "Nombre", type = "VARCHAR", length = 50, nulls = false });
                list.Add(new MTablaSql { name = "Contenido", type = "VARCHAR", length = 1000, nulls = false });
                return list;
            }
        }
    }
}
