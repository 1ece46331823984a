// Ayuda de pruebas para ventanas modales (ShowDialog, MessageBox.Show): un Timer de WinForms, que corre
// dentro del ciclo de mensajes del diálogo, encuentra la ventana abierta y la maneja o la cierra.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    public static class Dialogos
    {
        /// <summary>Cuando se abra un formulario T, corre la acción sobre él (en el hilo de la interfaz) y lo cierra.</summary>
        public static void AlAbrir<T>(Action<T> accion) where T : Form
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                t.Stop();
                try { accion(f); } finally { f.Close(); t.Dispose(); }
            };
            t.Start();
        }

        /// <summary>Cierra cada MessageBox que aparezca y guarda su texto en la lista dada, mientras la lista viva.</summary>
        public static Timer CerrarMensajes(List<string> mensajes)
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    var campo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    mensajes.Add(campo != null ? (string)campo.GetValue(f) : f.Text);
                    f.Close();
                }
            };
            t.Start();
            return t;
        }
    }
}
