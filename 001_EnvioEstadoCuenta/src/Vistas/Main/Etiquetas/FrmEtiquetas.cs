using System.Windows.Forms;

namespace EnvioEstadoCuenta.Vistas.Main.Etiquetas
{
    /// <summary>
    /// Etiquetas: lista, alta, cambio y baja.
    /// </summary>
    public class FrmEtiquetas : Form
    {
        private string empresa;

        public FrmEtiquetas(string empresa)
        {
            this.empresa = empresa;
            Text = "Etiquetas";
        }
    }
}
