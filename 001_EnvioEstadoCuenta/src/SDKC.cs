using System.Text;
using System.Windows.Forms;
using Conecta.Native;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Las llamadas al SDK del sistema comercial, con los nombres que usa el programa; las hace la
    /// biblioteca 003 (Conecta.Native.NativeMethods).
    /// </summary>
    internal static class SDKC
    {
        /// <summary>Tipo de licencia del sistema con el que se inicia el SDK.</summary>
        public static byte lLicencia;

        public static int SetCurrentDirectory(string ruta) { return NativeMethods.SetCurrentDirectory(ruta); }
        public static void fInicioSesionSDK(string usuario, string contrasena) { NativeMethods.InicioSesionSDK(usuario, contrasena); }
        public static int fSetNombrePAQ(string nombrePaq) { return NativeMethods.SetNombrePAQ(nombrePaq); }
        public static int fAbreEmpresa(string rutaEmpresa) { return NativeMethods.AbreEmpresa(rutaEmpresa); }
        public static void fCierraEmpresa() { NativeMethods.CierraEmpresa(); }
        public static void fTerminaSDK() { NativeMethods.TerminaSDK(); }

        public static int fEntregEnDiscoXML(string concepto, string serie, double folio, int formato, string plantilla)
        {
            return NativeMethods.EntregEnDiscoXML(concepto, serie, folio, formato, plantilla);
        }

        /// <summary>
        /// Muestra el mensaje del SDK para el codigo de error recibido.
        /// </summary>
        public static void rError(int iError)
        {
            StringBuilder sMensaje = new StringBuilder(512);
            NativeMethods.Error(iError, sMensaje, 512);
            MessageBox.Show("Error: " + sMensaje.ToString());
        }
    }
}
