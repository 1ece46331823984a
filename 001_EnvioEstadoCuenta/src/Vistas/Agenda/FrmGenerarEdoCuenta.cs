using System.Windows.Forms;

namespace EnvioEstadoCuenta.Vistas.Agenda
{
    /// <summary>
    /// Elige concepto, plantilla y documento para generar un estado de cuenta desde la agenda.
    /// estatus queda en true cuando se confirma.
    /// </summary>
    public class FrmGenerarEdoCuenta : Form
    {
        public bool estatus = false;
        public ComboBox cbConcepto = new ComboBox();
        public ComboBox cbPlantilla = new ComboBox();
        public ComboBox cbDocumento = new ComboBox();
        private string empresa, formatoFecha;
        private int idEmpresa;

        public FrmGenerarEdoCuenta(string empresa, int idEmpresa, string formatoFecha)
        {
            this.empresa = empresa;
            this.idEmpresa = idEmpresa;
            this.formatoFecha = formatoFecha;
            Text = "Generar Estado de Cuenta";
        }
    }
}
