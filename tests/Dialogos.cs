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

        static IEnumerable<Form> EnumerarFormas()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }
    }
}
