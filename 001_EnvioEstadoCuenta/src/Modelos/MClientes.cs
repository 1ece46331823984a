/*
 * Data-only client record that pairs identifying and currency fields with a correos string list,
 * template and user ids, a concept number and the MDocumento entries attached to the client.
 */
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Modelos
{
    class MClientes
    {
        public int CIDCLIENTEPROVEEDOR { get; set; }
        public string CCODIGOCLIENTE { get; set; }
        public string CRAZONSOCIAL { get; set; }
        public string CRFC { get; set; }
        public int CIDMONEDA { get; set; }
        public int CIDMONEDA2 { get; set; }
       
        public List<string> correos { get; set; }

        public int idPlantilla { get; set; }

        public int idUsuario { get; set; }
        public int concepto { get; set; }
        public List<MDocumento> documentos { get; set; }
    }
}
