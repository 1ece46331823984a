using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives modal windows in tests: while an action runs (a menu click that opens a dialog), a
    /// WinForms timer on the same thread hands the topmost open form to the next step whose test
    /// accepts it. Message boxes are answered with Responder, which also hands over their text.
    /// </summary>
    public static class Dialogos
    {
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
            Hacer = f => { ver?.Invoke(Texto(f)); f.DialogResult = r; }
        };

        public static string Texto(Form cuadro) =>
            (cuadro.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(cuadro) as string) ?? cuadro.Text;

        /// <summary>
        /// Runs accion with the steps in order; throws when a step was never reached. After 60
        /// seconds every open dialog is closed, so a missed step fails instead of hanging.
        /// </summary>
        public static void Con(Action accion, params Paso[] pasos)
        {
            var cola = new Queue<Paso>(pasos);
            var reloj = Stopwatch.StartNew();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count == 0)
                    return;
                Form arriba = Application.OpenForms[Application.OpenForms.Count - 1];
                if (reloj.Elapsed.TotalSeconds > 60)
                {
                    if (arriba.Modal)
                        arriba.DialogResult = DialogResult.Cancel;
                    return;
                }
                if (cola.Count > 0 && cola.Peek().Es(arriba))
                    cola.Dequeue().Hacer(arriba);
            };
            timer.Start();
            try
            {
                accion();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (cola.Count > 0)
                throw new Exception(cola.Count + " paso(s) sin atender");
        }

        /// <summary>A control of a form by name (its private field or its Name), searched in depth.</summary>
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
    }
}
