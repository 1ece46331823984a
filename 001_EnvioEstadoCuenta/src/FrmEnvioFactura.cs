using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Envío de facturas, complementos de pago o notas de crédito (según opcion).
    /// </summary>
    public class FrmEnvioFactura : Form
    {
        public string opcion = "Factura";
        private string empresa, formatoFecha, rutaEmp, correoG, servidorG, passwordG;
        private int idEmpresa, idUsuario, puertoG;
        private double importeMin, importeMinExt;
        private bool sslG;

        public FrmEnvioFactura(string empresa, int idEmpresa, int idUsuario, string formatoFecha, double importeMin, double importeMinExt,
                               string rutaEmp, string correoG, string servidorG, int puertoG, string passwordG, bool sslG)
        {
            this.empresa = empresa;
            this.idEmpresa = idEmpresa;
            this.idUsuario = idUsuario;
            this.formatoFecha = formatoFecha;
            this.importeMin = importeMin;
            this.importeMinExt = importeMinExt;
            this.rutaEmp = rutaEmp;
            this.correoG = correoG;
            this.servidorG = servidorG;
            this.puertoG = puertoG;
            this.passwordG = passwordG;
            this.sslG = sslG;
            Text = "Envío de Documentos";
        }

        public void EnviarDocumentosExTerno(DataGridView documentos, int idCliente, string codigoCliente, string razon,
                                            bool correo1, bool correo2, bool correo3, bool correo4, bool correo5, bool correo6, string idPlantilla,
                                            string txtCorreo1, string txtCorreo2, string txtCorreo3, string txtCorreo4, string txtCorreo5,
                                            string txtCorreo6, string txtCorreo7, string txtCorreo8, string txtCorreo9,
                                            bool correo7, bool correo8, bool correo9)
        {
        }
    }
}
