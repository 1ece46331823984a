using System.Windows.Forms;

namespace EnvioEstadoCuenta.Vistas.Login
{
    /// <summary>
    /// Inicio de sesión: deja en sus campos públicos la empresa y el usuario con que se entró.
    /// exit queda en true cuando se cierra sin entrar (login en false).
    /// </summary>
    public class FrmLogOn : Form
    {
        public bool exit = true, login = false, bpermiso = false;
        public string empresa = "", nomEmpresa = "", ruta = "", usuario = "", formatoFecha = "", fechaVence = "", licencia = "";
        public int idEmpresa = -1, idUsuario = -1;

        public FrmLogOn()
        {
            Text = "Inicio de sesión";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
