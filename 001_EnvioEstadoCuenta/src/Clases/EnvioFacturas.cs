/*
 * Builds one text block holding the template on the first line and each address on its own line
 * after it. The appending runs on a thread-pool task that is awaited, and any exception it throws
 * replaces the text with the exception message.
 */
using System.Text;
using System;
using CadenasOcultas;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Clases
{
    internal class EnvioFacturas
    {
        public async Task<StringBuilder> PassDataCorreos(string plantilla, List<string> correos)
        {
            StringBuilder Info = new StringBuilder();
            int CantidadDeCorreos = correos.Count;
            try
            {
                void delegado()
                {
                    Info.AppendLine(plantilla);
                    for (int i = 0; i < CantidadDeCorreos; i++)
                    {
                        Info.AppendLine(correos[i]);
                    }
                }

                Task task = Task.Run(delegado);
                await task;
            }
            catch (System.Exception excepcion)
            {
                // Cleared first so the caller gets only the error message, not a partly built
                // list.
                Info.Clear();
                Info.Append(excepcion.Message);
            }

            return Info;
        }

        public EnvioFacturas()
        {
            Inicializador.Inicializar();
        }
    }
}
