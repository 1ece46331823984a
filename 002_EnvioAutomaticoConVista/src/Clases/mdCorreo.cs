using System.Collections.Generic;
using System.Text;

namespace EnvioAutomaticoConVista.Clases
{
    /// <summary>
    /// The data for one email: sender, recipients, copies, subject, body and attachment paths.
    /// </summary>
    public class mdCorreo
    {
        public string emisor { get; set; }          //CORREO del emisor.
        public List<string> remitente { get; set; } //CORREO al o a los que se le enviara el fichero
        public List<string> cc { get; set; }        //CORREO a los que se envia copia
        public string asunto { get; set; }          //Asunto del mensaje.
        public StringBuilder contenido { get; set; }//Contenido ( CUERPO DEL MENSAJE ).
        public List<string> attachmentPath { get; set; } //Nombre de los archivos "ADJUNTOS"

    }
}
