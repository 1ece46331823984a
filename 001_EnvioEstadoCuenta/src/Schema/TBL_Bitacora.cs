using EnvioEstadoCuenta.Modelos;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema
{
    /// <summary>
    /// Bitacora de envios: las columnas que escribe ClsDatos.InsertarBitacora; frmBitacora las lee con sus nombres.
    /// </summary>
    public static class TBL_Bitacora
    {
        public static string DBTABLE = "ZatcaWsMasivoBit";

        public static List<MTablaSql> FIELDS
        {
            get
            {
                List<MTablaSql> list = new List<MTablaSql>();
                list.Add(new MTablaSql() { pk = true, name = "idBitacora", type = "int", identity = true, nulls = false });
                list.Add(new MTablaSql() { name = "idEmpresa", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "idCliente", type = "int", nulls = false });
                list.Add(new MTablaSql() { name = "CodigoCliente", type = "varchar", length = 50, nulls = true });
                list.Add(new MTablaSql() { name = "CodigoClienteBitacora", type = "varchar", length = 250, nulls = true });
                list.Add(new MTablaSql() { name = "Status", type = "int", nulls = true });
                list.Add(new MTablaSql() { name = "Mensaje", type = "varchar", length = 1000, nulls = true });
                list.Add(new MTablaSql() { name = "FechaEnvio", type = "datetime", nulls = true });
                list.Add(new MTablaSql() { name = "idUsuario", type = "int", nulls = true });
                return list;
            }
        }
    }
}
