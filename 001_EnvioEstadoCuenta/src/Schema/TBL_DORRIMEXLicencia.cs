/*
 * Holds the licence table name and, in FIELDS, a column list: an int identity key id and two
 * nullable varchar(1000) columns, Licencia and Producto.
 */
using EnvioEstadoCuenta.Modelos;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema
{
    /// <summary>
    /// Licencias registradas: la licencia y el producto que lee ClsDatos al validar el acceso.
    /// </summary>
    public static class TBL_DORRIMEXLicencia
    {
        public static string DBTABLE = "TBL_DORRIMEXLicencia";

        /// <summary>
        /// Each read builds a new list, so a caller may change what it gets without touching other
        /// reads.
        /// </summary>
        public static List<MTablaSql> FIELDS
        {
            get
            {
                List<MTablaSql> list = new List<MTablaSql>();
                list.Add(new MTablaSql() { pk = true, name = "id", type = "int", identity = true, nulls = false });
                list.Add(new MTablaSql() { name = "Licencia", type = "varchar", length = 1000, nulls = true });
                list.Add(new MTablaSql() { name = "Producto", type = "varchar", length = 1000, nulls = true });
                return list;
            }
        }
    }
}
