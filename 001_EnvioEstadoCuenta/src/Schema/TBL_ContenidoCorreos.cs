using EnvioEstadoCuenta.Modelos;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema
{
    /// <summary>
    /// Mail templates: code (Nombre), subject (Asunto) and body (Contenido), edited in
    /// frmContenidoCorreo and read by the invoice senders through ClsDatos.InformacionPlantillas.
    /// </summary>
    public static class TBL_ContenidoCorreos
    {
        public static string DBTABLE = "T11_ContenidoCorreos";
        public static string COL_PK = "ID";
        public static string FQL_QUERYk_P = "ID > 0";
        public static string _001_Id = "ID";
        public static string Codigo = "Nombre";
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
                // No default values on this table, so every insert must supply Nombre and
                // Contenido (ClsDatos.InsertarPlantilla writes Nombre, Asunto and Contenido).
                list.Add(new MTablaSql { name = "Usuario", type = "VARCHAR", length = 20, nulls = true });
                list.Add(new MTablaSql { name = "Nombre", type = "VARCHAR", length = 50, nulls = false });
                list.Add(new MTablaSql { name = "Contenido", type = "VARCHAR", length = 1000, nulls = false });
                list.Add(new MTablaSql { name = "Asunto", type = "VARCHAR", length = 255, nulls = true });
                return list;
            }
        }
    }
}
