using System;
using System.Windows.Forms;
using EnvioEstadoCuenta.Vistas.Splash;

namespace EnvioEstadoCuenta
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada: el splash revisa config.ini, la base de datos y abre el inicio de sesion.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmSplashProceso());
        }
    }
}
