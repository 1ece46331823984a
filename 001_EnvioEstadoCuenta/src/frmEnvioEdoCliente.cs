using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Envío (o, con generar en true, sólo generación) de estados de cuenta por cliente.
    /// </summary>
    public class frmEnvioEdoCliente : Form
    {
        private string formatoFecha, empresa, rutaEmp, proceso, campoExtra;
        private int idEmpresa, idUsuario, codAlt, docNoTim, origen;
        private bool unico, generar;

        public frmEnvioEdoCliente(string formatoFecha, string empresa, string rutaEmp, int idEmpresa, bool unico, string proceso,
                                  int idUsuario, int codAlt, string campoExtra, int docNoTim, bool generar, int origen)
        {
            this.formatoFecha = formatoFecha;
            this.empresa = empresa;
            this.rutaEmp = rutaEmp;
            this.idEmpresa = idEmpresa;
            this.unico = unico;
            this.proceso = proceso;
            this.idUsuario = idUsuario;
            this.codAlt = codAlt;
            this.campoExtra = campoExtra;
            this.docNoTim = docNoTim;
            this.generar = generar;
            this.origen = origen;
            Text = generar ? "Generar Estados de Cuenta" : "Enviar Estados de Cuenta";
        }

        public void GeneracionSimpleEdoCuenta(int docNoTim, string serie, string nroDoc, string fechaVence, int idDocumento, int idAlias,
                                              int concepto, int plantilla, string reporte)
        {
        }
    }
}
