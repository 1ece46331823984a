using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Promesas de pago de un cliente.
    /// </summary>
    public class FrmListaPromesas : Form
    {
        public Label lbCliente = new Label();
        private string empresa;
        private int idCliente;

        public FrmListaPromesas(string empresa, int idCliente)
        {
            this.empresa = empresa;
            this.idCliente = idCliente;
            Text = "Promesas de Pago";
        }
    }
}
