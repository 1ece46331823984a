using System;
using System.Windows.Forms;
using EnvioEstadoCuenta.Vistas.Splash;

// Las pruebas (tests/) arrancan el programa por sus propias clases internas.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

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
