using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Envío del estado de cuenta de un cliente de la agenda.
    /// </summary>
    public class FrmEdoCtaSimple : Form
    {
        private int docNoTimDoc, idDocumento, idAlias, idUsuario, codAlt, docNoTim, idEmpresa;
        private string serie, nroDoc, fecha, formatoFecha, rutaEmp, campoExtra, codClie, codClieAux, codigoCliente, razon, codAltCliente, idCliente, empresa;
        private bool generar;

        public FrmEdoCtaSimple(int docNoTimDoc, string serie, string nroDoc, string fecha, int idDocumento, int idAlias, string formatoFecha,
                               string rutaEmp, int idUsuario, int codAlt, string campoExtra, int docNoTim, bool generar, string codClie,
                               string codClieAux, string codigoCliente, string razon, string codAltCliente, string idCliente, string empresa, int idEmpresa)
        {
            this.docNoTimDoc = docNoTimDoc;
            this.serie = serie;
            this.nroDoc = nroDoc;
            this.fecha = fecha;
            this.idDocumento = idDocumento;
            this.idAlias = idAlias;
            this.formatoFecha = formatoFecha;
            this.rutaEmp = rutaEmp;
            this.idUsuario = idUsuario;
            this.codAlt = codAlt;
            this.campoExtra = campoExtra;
            this.docNoTim = docNoTim;
            this.generar = generar;
            this.codClie = codClie;
            this.codClieAux = codClieAux;
            this.codigoCliente = codigoCliente;
            this.razon = razon;
            this.codAltCliente = codAltCliente;
            this.idCliente = idCliente;
            this.empresa = empresa;
            this.idEmpresa = idEmpresa;
            Text = "Envío de Estado de Cuenta";
        }
    }
}
