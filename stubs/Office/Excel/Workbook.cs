// Stand-in for the Excel interop Workbook, _Workbook and Sheets (Excel and COM do not exist under
// Mono). The workbook lives in memory as a ClosedXML workbook; SaveAs and Save write a real .xlsx
// at the path given, whatever its extension (as Excel does when no file format is given).
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class _Workbook
    {
        internal readonly XLWorkbook Libro;
        internal readonly Application Aplicacion;
        private readonly Workbooks coleccion;
        private string ruta;
        private Worksheet activa;
        internal readonly List<Worksheet> Hojas = new List<Worksheet>();
        internal Style Normal;

        internal _Workbook(Application aplicacion, Workbooks coleccion, string nombre, string ruta)
        {
            Aplicacion = aplicacion;
            this.coleccion = coleccion;
            this.ruta = ruta;
            Name = nombre;
            if (ruta == null)
            {
                Libro = new XLWorkbook();
                Libro.Worksheets.Add("Hoja1");
            }
            else
            {
                // ClosedXML reads from this stream again when it saves, so it stays open
                Libro = new XLWorkbook(new MemoryStream(File.ReadAllBytes(ruta)));
            }
            foreach (var hoja in Libro.Worksheets)
                Hojas.Add(new Worksheet(this, hoja));
            activa = Hojas[0];
            Worksheets = new Sheets(this);
            Normal = new Style(this);
        }

        internal string Name { get; private set; }

        // The folder the workbook was opened from or saved to; empty while it has never been saved
        public string Path => ruta == null ? "" : System.IO.Path.GetDirectoryName(ruta);

        public Sheets Worksheets { get; }

        public Sheets Sheets => Worksheets;

        public dynamic ActiveSheet => activa;

        internal void Activar(Worksheet hoja) => activa = hoja;

        /// <summary>
        /// SaveAs ignores every argument but Filename in this stub, so a Password gives an
        /// unprotected file, unlike Excel, which protects the saved file with it.
        /// </summary>
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null,
            object WriteResPassword = null, object ReadOnlyRecommended = null, object CreateBackup = null,
            XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string destino = Filename as string;
            if (string.IsNullOrEmpty(destino))
                destino = RutaPredeterminada();
            Escribir(destino);
            ruta = destino;
            Name = System.IO.Path.GetFileName(destino);
        }

        public void Save()
        {
            if (ruta == null)
                ruta = RutaPredeterminada();
            Escribir(ruta);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // An omitted or false SaveChanges closes without saving in this stub, whereas Excel
            // asks the user when SaveChanges is omitted and the workbook has unsaved changes.
            if (Cierto(SaveChanges))
            {
                if (Filename is string nuevo && nuevo.Length > 0)
                    SaveAs(nuevo);
                else
                    Save();
            }
            coleccion.Cerrado((Workbook)this);
        }

        private string RutaPredeterminada() =>
            System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Name + ".xlsx");

        private void Escribir(string destino)
        {
            // ClosedXML keeps the stream it saved to as the source of its next save: left open.
            // Formulas are computed first so the file carries their values, as Excel's do.
            var flujo = new MemoryStream();
            Libro.SaveAs(flujo, new SaveOptions { EvaluateFormulasBeforeSaving = true });
            File.WriteAllBytes(destino, flujo.ToArray());
        }

        private static bool Cierto(object valor)
        {
            if (valor == null || valor is System.Reflection.Missing)
                return false;
            if (valor is bool b)
                return b;
            return Convert.ToDouble(valor) != 0;
        }

        internal Worksheet AgregarHoja()
        {
            int n = Hojas.Count + 1;
            while (Libro.Worksheets.Contains("Hoja" + n))
                n++;
            int posicion = Hojas.IndexOf(activa) + 1;
            var hoja = new Worksheet(this, Libro.Worksheets.Add("Hoja" + n, posicion));
            Hojas.Insert(posicion - 1, hoja);
            activa = hoja;
            return hoja;
        }

        internal void QuitarHoja(Worksheet hoja)
        {
            if (Hojas.Count == 1)
                throw new InvalidOperationException("Un libro debe contener al menos una hoja visible.");
            int indice = Hojas.IndexOf(hoja);
            Hojas.RemoveAt(indice);
            hoja.Hoja.Delete();
            if (ReferenceEquals(activa, hoja))
                activa = Hojas[Math.Min(indice, Hojas.Count - 1)];
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application aplicacion, Workbooks coleccion, string nombre, string ruta)
            : base(aplicacion, coleccion, nombre, ruta)
        {
        }
    }

    public class Sheets
    {
        private readonly _Workbook libro;

        internal Sheets(_Workbook libro)
        {
            this.libro = libro;
        }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public dynamic this[object Index] => get_Item(Index);

        public dynamic get_Item(object Index)
        {
            if (Index is string nombre)
            {
                foreach (var hoja in libro.Hojas)
                    if (string.Equals(hoja.Name, nombre, StringComparison.OrdinalIgnoreCase))
                        return hoja;
                // An unknown name or an out-of-range number throws an ArgumentException here,
                // while Excel raises a COMException.
                throw new ArgumentException("No existe la hoja " + nombre + ".");
            }
            int n = Convert.ToInt32(Index);
            if (n < 1 || n > libro.Hojas.Count)
                throw new ArgumentOutOfRangeException(nameof(Index));
            return libro.Hojas[n - 1];
        }

        /// <summary>
        /// Before, After, Count and Type are ignored in this stub, which always adds one worksheet
        /// just before the active sheet; Excel places the new sheet by Before or After and adds
        /// Count sheets.
        /// </summary>
        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            return libro.AgregarHoja();
        }
    }
}
