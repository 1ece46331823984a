using System.Windows.Forms;

namespace EnvioEstadoCuenta.Vistas.Main.Pop_up
{
    /// <summary>
    /// Verifica el estatus de las promesas de la agenda.
    /// </summary>
    public class FrmProcesoPromesas : Form
    {
        private string empresa;

        public FrmProcesoPromesas(string empresa)
        {
            this.empresa = empresa;
            Text = "Verificar Estatus de Promesas";
        }
    }
}
