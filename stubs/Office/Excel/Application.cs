// Stand-in for Microsoft.Office.Interop.Excel.Application (Excel started through COM). Neither
// Excel nor COM exists under Mono; written from the calls 001 and 002 make.
//
// Each Application stands for one Excel process: it starts a small process of its own (`cat`
// reading a pipe held by this object), and Hwnd is that process's id. The handle value IS the
// pid: the user32 stand-in's GetWindowThreadProcessId(hwnd, ref pid) sets pid = hwnd, so the
// code's Process.GetProcessById(pid).Kill() ends that process and never the program itself.
// As with Excel while references to it are held, Quit leaves the process running (the callers
// kill it right after Quit); it ends by itself a little later, or when the program exits (the
// pipe closes).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Process proceso;
        private Timer cierre;

        public Application()
        {
            Workbooks = new Workbooks(this);
            proceso = Process.Start(new ProcessStartInfo("cat")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                CreateNoWindow = true
            });
        }

        public Workbooks Workbooks { get; }

        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; } = true;

        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;

        public int Hwnd => proceso.Id;

        internal Workbook ActiveWorkbook { get; set; }

        public Sheets Worksheets
        {
            get
            {
                if (ActiveWorkbook == null)
                    throw new InvalidOperationException("No hay un libro activo.");
                return ActiveWorkbook.Worksheets;
            }
        }

        public void Quit()
        {
            foreach (var libro in new List<Workbook>(Workbooks.Abiertos))
                libro.Close(false);
            if (cierre == null)
                cierre = new Timer(_ => Terminar(), null, 10000, Timeout.Infinite);
        }

        private void Terminar()
        {
            try
            {
                if (!proceso.HasExited)
                    proceso.StandardInput.Close();
            }
            catch (Exception)
            {
                // the code's kill ended it already
            }
        }
    }

    public class Workbooks
    {
        private readonly Application aplicacion;
        private int creados;
        internal readonly List<Workbook> Abiertos = new List<Workbook>();

        internal Workbooks(Application aplicacion)
        {
            this.aplicacion = aplicacion;
        }

        public Workbook Add(object Template = null)
        {
            creados++;
            var libro = new Workbook(aplicacion, this, "Libro" + creados, null);
            Abiertos.Add(libro);
            aplicacion.ActiveWorkbook = libro;
            return libro;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            var libro = new Workbook(aplicacion, this, System.IO.Path.GetFileName(Filename), Filename);
            Abiertos.Add(libro);
            aplicacion.ActiveWorkbook = libro;
            return libro;
        }

        internal void Cerrado(Workbook libro)
        {
            Abiertos.Remove(libro);
            if (ReferenceEquals(aplicacion.ActiveWorkbook, libro))
                aplicacion.ActiveWorkbook = Abiertos.Count > 0 ? Abiertos[Abiertos.Count - 1] : null;
        }
    }
}
