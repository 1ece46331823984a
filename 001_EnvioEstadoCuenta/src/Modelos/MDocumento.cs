/*
 * Data-only document record holding integer ids plus string series, folio, concept code and
 * plantilla, with no validation.
 */
namespace EnvioEstadoCuenta.Modelos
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
