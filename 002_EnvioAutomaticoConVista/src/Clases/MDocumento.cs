/*
 * Carries one document's id, series, folio, concept id and code, and template name as plain
 * settable properties.
 */
namespace EnvioAutomaticoConVista.Clases
{
    public class MDocumento
    {
        public int ciddocumento { get; set; }
        public string cserie { get; set; }
        public string cfolio { get; set; }
        public int cidconcepto { get; set; }
        public string ccodigoconcepto { get; set; }
        public string plantilla { get; set; }
    }
}
