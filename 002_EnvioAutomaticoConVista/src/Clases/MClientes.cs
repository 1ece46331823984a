/*
 * Holds one client's ids, code, business name, tax id, two currency ids, mail addresses, template,
 * user and concept ids, and the documents tied to that client.
 */
using System.Collections.Generic;

namespace EnvioAutomaticoConVista.Clases
{
    class MClientes
    {

        public int CIDCLIENTEPROVEEDOR { get; set; }
        public string CCODIGOCLIENTE { get; set; }
        public string CRAZONSOCIAL { get; set; }
        public string CRFC {get;set;}
        public int CIDMONEDA { get; set; }
        public int CIDMONEDA2 { get; set; }
        public List<string>correos{ get; set; }
        public int idPlantilla { get; set; }
        public int idUsuario { get; set; }
        public int concepto { get; set; }
        public List<MDocumento> documentos { get; set; }
    }
}
