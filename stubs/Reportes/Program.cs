// Stand-in for the external report program _ReportesBusqueda.exe that ClsDatos.generarReporte
// starts (001_EnvioEstadoCuenta/src/Clases/ClsDatos.PromesasYContactos.cs). It writes the arguments it is started
// with, one line per start, to _ReportesBusqueda.args beside itself (or to the file named by
// REPORTES_ARGS), and ends.
using System;
using System.IO;

namespace Reportes
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string archivo = Environment.GetEnvironmentVariable("REPORTES_ARGS");
            if (string.IsNullOrEmpty(archivo))
                // Started as "<dir>\_ReportesBusqueda.exe", Mono keeps the backslash in its own path.
                archivo = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/')), "_ReportesBusqueda.args");
            File.AppendAllText(archivo, string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
