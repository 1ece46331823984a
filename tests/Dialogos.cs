using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Corre una acción de la interfaz contestando las ventanas modales que abre (MessageBox.Show,
    /// ShowDialog): un temporizador del mismo hilo, que el ciclo modal sigue atendiendo, cierra cada una
    /// y guarda su texto (el mensaje de un MessageBox, el título de otra ventana).
    /// </summary>
    public static class Dialogos
    {
        /// <summary>
        /// respuesta elige con qué se cierra cada ventana (null: OK a un MessageBox, Cancel a otra
        /// ventana); puede manejar la ventana antes de contestar. Devuelve los textos en el orden en que
        /// se abrieron.
        /// </summary>
        public static List<string> Responder(Action accion, Func<Form, DialogResult> respuesta = null)
        {
            List<string> textos = new List<string>();
            HashSet<Form> vistas = new HashSet<Form>();
            using (Timer reloj = new Timer { Interval = 100 })
            {
                reloj.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(EnumerarFormas()))
                    {
                        if (!f.Modal || !f.Visible || vistas.Contains(f)) continue;
                        vistas.Add(f);
                        FieldInfo campo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        textos.Add(campo != null ? (string)campo.GetValue(f) : f.Text);
                        f.DialogResult = respuesta != null ? respuesta(f) : campo != null ? DialogResult.OK : DialogResult.Cancel;
                    }
                };
                reloj.Start();
                accion();
                reloj.Stop();
            }
            return textos;
        }

        /// <summary>Cuando se abra un formulario T, corre la acción sobre él (en el hilo de la interfaz) y lo cierra.</summary>
        public static void AlAbrir<T>(Action<T> accion) where T : Form
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T f = null;
                foreach (Form x in EnumerarFormas()) if (x is T && x.Visible) { f = (T)x; break; }
                if (f == null) return;
                t.Stop();
                try { accion(f); } finally { f.Close(); t.Dispose(); }
            };
            t.Start();
        }

        /// <summary>Cierra cada MessageBox que aparezca y guarda su texto en la lista dada, hasta que se detenga el Timer devuelto.</summary>
        public static Timer CerrarMensajes(List<string> mensajes)
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(EnumerarFormas()))
                {
                    FieldInfo campo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (campo == null) continue;
                    mensajes.Add((string)campo.GetValue(f));
                    f.Close();
                }
            };
            t.Start();
            return t;
        }

        static IEnumerable<Form> EnumerarFormas()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }
    }
}
