// Stand-in for the Outlook interop MailItem, Attachments and Attachment (Outlook and COM do not
// exist under Mono). Send writes the message, attachments included, as a MIME .eml file
// <timestamp>-<n>.eml into the outbox folder: the environment variable OUTLOOK_OUTBOX, or "Outbox"
// beside the program. Save and Display leave it as a draft in the outbox's "Drafts" folder (one
// file per item, rewritten on each save; sending removes it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Microsoft.Office.Interop.Outlook
{
    internal static class Buzon
    {
        private static int numero;

        internal static string Salida
        {
            get
            {
                string carpeta = Environment.GetEnvironmentVariable("OUTLOOK_OUTBOX");
                return string.IsNullOrEmpty(carpeta)
                    ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Outbox") : carpeta;
            }
        }

        internal static string Borradores => Path.Combine(Salida, "Drafts");

        internal static string NuevoNombre() =>
            DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Interlocked.Increment(ref numero) + ".eml";
    }

    public class MailItem
    {
        private string borrador;

        internal MailItem()
        {
            Attachments = new Attachments();
        }

        public string To { get; set; } = "";

        public string Subject { get; set; } = "";

        public string HTMLBody { get; set; } = "";

        /// <summary>The plain text of the message, as Outlook derives it from HTMLBody.</summary>
        public string Body
        {
            // Body is read-only in this stub, unlike Outlook, where setting Body replaces the
            // message text.
            get
            {
                string texto = Regex.Replace(HTMLBody ?? "", @"<br\s*/?>|</p>|</div>|</tr>", "\r\n", RegexOptions.IgnoreCase);
                texto = Regex.Replace(texto, @"<head.*?</head>|<style.*?</style>|<[^>]*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return WebUtility.HtmlDecode(texto);
            }
        }

        public OlImportance Importance { get; set; } = OlImportance.olImportanceNormal;

        public Attachments Attachments { get; }

        public void Send()
        {
            if (Destinatarios().Count == 0)
                throw new COMException("Debe haber al menos un nombre o un grupo de contactos en los cuadros Para, CC o CCO.");
            Directory.CreateDirectory(Buzon.Salida);
            File.WriteAllText(Path.Combine(Buzon.Salida, Buzon.NuevoNombre()), Mime(), Encoding.ASCII);
            if (borrador != null && File.Exists(borrador))
                File.Delete(borrador);
            borrador = null;
        }

        public void Save()
        {
            Directory.CreateDirectory(Buzon.Borradores);
            if (borrador == null)
                borrador = Path.Combine(Buzon.Borradores, Buzon.NuevoNombre());
            File.WriteAllText(borrador, Mime(), Encoding.ASCII);
        }

        /// <summary>Shows the item for the user to finish; here it stays as a draft.</summary>
        public void Display(object Modal = null)
        {
            // Modal is ignored, whereas Outlook, given true, waits until the user closes the
            // item's window.
            Save();
        }

        private List<string> Destinatarios()
        {
            var lista = new List<string>();
            foreach (string d in (To ?? "").Split(';', ','))
                if (d.Trim().Length > 0)
                    lista.Add(d.Trim());
            return lista;
        }

        private string Mime()
        {
            string limite = "=_" + Guid.NewGuid().ToString("N");
            var s = new StringBuilder();
            s.Append("MIME-Version: 1.0\r\n");
            s.Append("Date: ").Append(DateTime.UtcNow.ToString("r")).Append("\r\n");
            s.Append("To: ").Append(string.Join(", ", Destinatarios())).Append("\r\n");
            s.Append("Subject: ").Append(Codificado(Subject ?? "")).Append("\r\n");
            s.Append("Importance: ").Append(Importance == OlImportance.olImportanceHigh ? "High"
                : Importance == OlImportance.olImportanceLow ? "Low" : "Normal").Append("\r\n");
            s.Append("Content-Type: multipart/mixed; boundary=\"").Append(limite).Append("\"\r\n\r\n");
            s.Append("--").Append(limite).Append("\r\n");
            s.Append("Content-Type: text/html; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
            s.Append(Base64(Encoding.UTF8.GetBytes(HTMLBody ?? "")));
            foreach (var adjunto in Attachments.Lista)
            {
                string nombre = Codificado(adjunto.Nombre);
                s.Append("--").Append(limite).Append("\r\n");
                s.Append("Content-Type: application/octet-stream; name=\"").Append(nombre).Append("\"\r\n");
                s.Append("Content-Transfer-Encoding: base64\r\n");
                s.Append("Content-Disposition: attachment; filename=\"").Append(nombre).Append("\"\r\n\r\n");
                s.Append(Base64(adjunto.Contenido));
            }
            s.Append("--").Append(limite).Append("--\r\n");
            return s.ToString();
        }

        private static string Codificado(string texto)
        {
            foreach (char c in texto)
                if (c > 126 || c < 32 || c == '"')
                    return "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(texto)) + "?=";
            return texto;
        }

        private static string Base64(byte[] datos)
        {
            string b = Convert.ToBase64String(datos);
            var s = new StringBuilder();
            for (int i = 0; i < b.Length; i += 76)
                s.Append(b, i, Math.Min(76, b.Length - i)).Append("\r\n");
            return s.ToString();
        }
    }

    public class Attachments
    {
        internal readonly List<Attachment> Lista = new List<Attachment>();

        internal Attachments()
        {
        }

        /// <summary>Copies the file into the item (by value), as Outlook does when it is added.</summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            // Type, Position and DisplayName are ignored, so the attachment is always copied by
            // value under the file's own name; Outlook honors Type, for example by linking to the
            // file instead of copying it.
            string ruta = Source as string;
            if (string.IsNullOrEmpty(ruta) || !File.Exists(ruta))
                throw new COMException("No se encuentra este archivo. Compruebe que la ruta de acceso y el nombre del archivo son correctos.");
            var adjunto = new Attachment(ruta.Substring(ruta.LastIndexOfAny(new[] { '/', '\\' }) + 1), File.ReadAllBytes(ruta));
            Lista.Add(adjunto);
            return adjunto;
        }
    }

    public class Attachment
    {
        internal readonly string Nombre;
        internal readonly byte[] Contenido;

        internal Attachment(string nombre, byte[] contenido)
        {
            Nombre = nombre;
            Contenido = contenido;
        }
    }
}
