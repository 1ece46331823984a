using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Permisos de un usuario; pnlGuardar se oculta a quien no puede cambiarlos.
    /// </summary>
    public class frmPermisos : Form
    {
        public Panel pnlGuardar = new Panel();
        private short idUsuario;

        public frmPermisos(short idUsuario)
        {
            this.idUsuario = idUsuario;
            Text = "Permisos";
        }
    }
}
