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

        // ---- Pasos: a dialog driven step by step ----

        /// <summary>A step: when the topmost open form passes Es, Hacer runs on it.</summary>
        public class Paso
        {
            public Predicate<Form> Es;
            public Action<Form> Hacer;
        }

        public static Paso En<T>(Action<T> hacer) where T : Form =>
            new Paso { Es = f => f is T, Hacer = f => hacer((T)f) };

        /// <summary>Answers the next message box with r; ver receives its text.</summary>
        public static Paso Responder(DialogResult r, Action<string> ver = null) => new Paso
        {
            Es = f => f.GetType().Name == "MessageBoxForm",
            Hacer = f => { ver?.Invoke((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)); f.DialogResult = r; }
        };

        /// <summary>
        /// Runs accion (a click that opens a modal window) with the steps in order, each on the topmost
        /// open form once it passes the step's test; throws when a step was never reached. A step runs
        /// after the timer's Tick returns (Mono does not fire a timer again while its Tick runs, and a
        /// step may open another modal window). After 60 s open modal windows are cancelled, so a missed
        /// step fails instead of hanging.
        /// </summary>
        public static void Con(Action accion, params Paso[] pasos)
        {
            var cola = new Queue<Paso>(pasos);
            var cerradas = new List<string>();
            var reloj = System.Diagnostics.Stopwatch.StartNew();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    if (Application.OpenForms.Count == 0)
                        return;
                    Form arriba = Application.OpenForms[Application.OpenForms.Count - 1];
                    if (reloj.Elapsed.TotalSeconds > 60)
                    {
                        if (arriba.Modal)
                        {
                            FieldInfo texto = arriba.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            cerradas.Add(texto != null ? (string)texto.GetValue(arriba) : arriba.Text);
                            arriba.DialogResult = DialogResult.Cancel;
                        }
                    }
                    else if (cola.Count > 0 && cola.Peek().Es(arriba))
                    {
                        Paso paso = cola.Dequeue();
                        arriba.BeginInvoke((Action)(() => paso.Hacer(arriba)));
                    }
                };
                timer.Start();
                accion();
                timer.Stop();
            }
            if (cola.Count > 0)
                throw new Exception(cola.Count + " paso(s) sin atender; cerradas: " + string.Join(" | ", cerradas));
        }

        /// <summary>A control of a form by its field name or its Name.</summary>
        public static T Control<T>(Form f, string nombre) where T : class
        {
            FieldInfo campo = f.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (campo != null && campo.GetValue(f) is T valor)
                return valor;
            Control[] hallados = f.Controls.Find(nombre, true);
            return hallados.Length > 0 ? hallados[0] as T : null;
        }

        /// <summary>Raises Click on a control (labels and picture boxes used as buttons included).</summary>
        public static void Clic(Control c) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        static IEnumerable<Form> EnumerarFormas()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }
    }
}
