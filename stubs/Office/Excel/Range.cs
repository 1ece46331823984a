// Stand-in for the Excel interop Range (Excel and COM do not exist under Mono): a rectangle of a
// sheet of the in-memory ClosedXML workbook. Members that are VARIANTs in the interop are typed
// dynamic, as the callers bind them late (Cells[r, c].Font.Bold, Cells[r, c] = value, ...).
// Values written are taken as Excel takes them: text starting with "=" is a formula, text with a
// leading apostrophe or into a "@" formatted cell stays text, other text that reads as a number or
// a date becomes one.
using System;
using System.Globalization;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal enum Tipo { Celdas, Columnas }

        internal const int MaxFilas = 1048576;
        internal const int MaxColumnas = 16384;

        internal readonly _Worksheet Hoja;
        internal readonly int F1, C1, F2, C2;
        private readonly Tipo clase;

        internal Range(_Worksheet hoja, int f1, int c1, int f2, int c2, Tipo clase = Tipo.Celdas)
        {
            // A rectangle outside the sheet throws ArgumentException in this stub, where the Excel
            // interop raises a COMException.
            if (f1 < 1 || c1 < 1 || f2 > MaxFilas || c2 > MaxColumnas || f1 > f2 || c1 > c2)
                throw new ArgumentException("Rango fuera de la hoja.");
            Hoja = hoja;
            F1 = f1; C1 = c1; F2 = f2; C2 = c2;
            this.clase = clase;
        }

        private IXLWorksheet Ws => Hoja.Hoja;
        private bool ColumnasEnteras => F1 == 1 && F2 == MaxFilas;
        private bool FilasEnteras => C1 == 1 && C2 == MaxColumnas;
        internal bool UnaCelda => F1 == F2 && C1 == C2;
        private IXLCell Primera => Ws.Cell(F1, C1);
        private IXLRange Rango => Ws.Range(F1, C1, F2, C2);

        /// <summary>Where a format set on this range goes: the sheet, whole columns or rows, or the cells.</summary>
        internal IXLStyle Estilo
        {
            get
            {
                if (ColumnasEnteras && FilasEnteras) return Ws.Style;
                if (ColumnasEnteras) return Ws.Columns(C1, C2).Style;
                if (FilasEnteras) return Ws.Rows(F1, F2).Style;
                if (UnaCelda) return Primera.Style;
                return Rango.Style;
            }
        }

        // ---- contents ----

        public dynamic Value
        {
            get => Leer();
            set => Escribir((object)value, false);
        }

        public dynamic get_Value(object RangeValueDataType = null) => Leer();

        public void set_Value(object RangeValueDataType, object value) => Escribir(value, false);

        public dynamic Formula
        {
            get
            {
                if (UnaCelda)
                    return TextoFormula(Primera);
                var valores = Matriz();
                for (int f = F1; f <= F2; f++)
                    for (int c = C1; c <= C2; c++)
                        valores.SetValue(TextoFormula(Ws.Cell(f, c)), f - F1 + 1, c - C1 + 1);
                return valores;
            }
            set => Escribir((object)value, true);
        }

        public dynamic NumberFormat
        {
            // Reads the top-left cell only, turning an empty format into "General". Excel gives
            // null when the cells' number formats differ.
            get => Primera.Style.NumberFormat.Format is string f && f.Length > 0 ? f : "General";
            set => Estilo.NumberFormat.Format = Convert.ToString((object)value, CultureInfo.InvariantCulture);
        }

        /// <summary>Range[r, c], Range[n] or Range["A1"], relative to this range; setting it sets the value.</summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get => Elemento(RowIndex, ColumnIndex);
            set => Elemento(RowIndex, ColumnIndex).Escribir((object)value, false);
        }

        private Range Elemento(object fila, object columna)
        {
            if (Ausente(columna))
            {
                if (fila is string direccion)
                {
                    Range r = DeDireccion(Hoja, clase == Tipo.Columnas && EsLetras(direccion) ? direccion + ":" + direccion : direccion);
                    return new Range(Hoja, r.F1 + F1 - 1, r.C1 + C1 - 1, Math.Min(r.F2 + F1 - 1, MaxFilas), Math.Min(r.C2 + C1 - 1, MaxColumnas));
                }
                int n = Convert.ToInt32(fila);
                switch (clase)
                {
                    case Tipo.Columnas:
                        return new Range(Hoja, F1, C1 + n - 1, F2, C1 + n - 1);
                    default:
                        int ancho = C2 - C1 + 1;
                        return new Range(Hoja, F1 + (n - 1) / ancho, C1 + (n - 1) % ancho, F1 + (n - 1) / ancho, C1 + (n - 1) % ancho);
                }
            }
            int f = F1 + Convert.ToInt32(fila) - 1;
            int c = C1 + (columna is string letras ? Columna(letras) : Convert.ToInt32(columna)) - 1;
            return new Range(Hoja, f, c, f, c);
        }

        public Range Cells => new Range(Hoja, F1, C1, F2, C2, Tipo.Celdas);

        public Range EntireColumn => new Range(Hoja, 1, C1, MaxFilas, C2);

        public Range EntireRow => new Range(Hoja, F1, 1, F2, MaxColumnas);

        // ---- formats ----

        public Font Font => new Font(this);

        public Interior Interior => new Interior(this);

        public Borders Borders => new Borders(this);

        /// <summary>The style the cells carry: the workbook's "Normal" style, as in Excel.</summary>
        public dynamic Style => Hoja.Libro.Normal;

        public dynamic HorizontalAlignment
        {
            get => Alineacion.DeHorizontal(Primera.Style.Alignment.Horizontal);
            set => Estilo.Alignment.Horizontal = Alineacion.Horizontal((object)value);
        }

        public dynamic VerticalAlignment
        {
            get => Alineacion.DeVertical(Primera.Style.Alignment.Vertical);
            set => Estilo.Alignment.Vertical = Alineacion.Vertical((object)value);
        }

        public dynamic ColumnWidth
        {
            // Gives the width of the first column only, where Excel gives null when the columns'
            // widths differ.
            get => Ws.Column(C1).Width;
            set
            {
                if (FilasEnteras) Ws.ColumnWidth = Convert.ToDouble((object)value);
                else Ws.Columns(C1, C2).Width = Convert.ToDouble((object)value);
            }
        }

        public dynamic RowHeight
        {
            // Gives the height of the first row only, where Excel gives null when the rows'
            // heights differ.
            get => Ws.Row(F1).Height;
            set
            {
                if (ColumnasEnteras) Ws.RowHeight = Convert.ToDouble((object)value);
                else Ws.Rows(F1, F2).Height = Convert.ToDouble((object)value);
            }
        }

        public dynamic Merge(object Across = null)
        {
            if (Across is bool porFila && porFila)
                for (int f = F1; f <= F2; f++)
                    Ws.Range(f, C1, f, C2).Merge();
            else
                Rango.Merge();
            return null;
        }

        public dynamic BorderAround(object LineStyle = null, XlBorderWeight Weight = XlBorderWeight.xlThin,
            XlColorIndex ColorIndex = XlColorIndex.xlColorIndexAutomatic, object Color = null)
        {
            int linea = Ausente(LineStyle) ? (int)XlLineStyle.xlContinuous : Convert.ToInt32(LineStyle);
            var borde = Estilo.Border;
            borde.OutsideBorder = Lineas.Estilo(linea, (int)Weight);
            if (!Ausente(Color))
                borde.OutsideBorderColor = Colores.De(Color);
            else if (ColorIndex != XlColorIndex.xlColorIndexAutomatic)
                borde.OutsideBorderColor = XLColor.FromIndex((int)ColorIndex);
            return true;
        }

        public dynamic AutoFit()
        {
            if (ColumnasEnteras)
                Ws.Columns(C1, C2).AdjustToContents();
            else if (FilasEnteras)
                Ws.Rows(F1, F2).AdjustToContents();
            else
                throw new InvalidOperationException("AutoFit solo se aplica a filas o columnas enteras.");
            return true;
        }

        /// <summary>
        /// With Shift omitted, the cells of a partial range always move up in this stub, while
        /// Excel chooses the direction from the range's shape.
        /// </summary>
        public dynamic Delete(object Shift = null)
        {
            if (ColumnasEnteras)
                Ws.Columns(C1, C2).Delete();
            else if (FilasEnteras)
                Ws.Rows(F1, F2).Delete();
            else
                Rango.Delete(!Ausente(Shift) && Convert.ToInt32(Shift) == -4159
                    ? XLShiftDeletedCells.ShiftCellsLeft : XLShiftDeletedCells.ShiftCellsUp);
            return true;
        }

        /// <summary>Part of the cell's text (Start counted from 1), to format as rich text.</summary>
        public Characters Characters(object Start = null, object Length = null) =>
            new Characters(this, Ausente(Start) ? 1 : Convert.ToInt32(Start), Ausente(Length) ? -1 : Convert.ToInt32(Length));

        // ---- reading and writing cells ----

        private Array Matriz() =>
            Array.CreateInstance(typeof(object), new[] { F2 - F1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });

        private object Leer()
        {
            if (UnaCelda)
                return Valor(Primera, false);
            var valores = Matriz();
            for (int f = F1; f <= F2; f++)
                for (int c = C1; c <= C2; c++)
                    valores.SetValue(Valor(Ws.Cell(f, c), false), f - F1 + 1, c - C1 + 1);
            return valores;
        }

        private static object Valor(IXLCell celda, bool comoNumero)
        {
            XLCellValue v;
            try { v = celda.Value; }
            catch (Exception) { v = celda.CachedValue; }
            switch (v.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return v.GetBoolean();
                case XLDataType.Number: return v.GetNumber();
                case XLDataType.Text: return v.GetText();
                case XLDataType.DateTime: return comoNumero ? (object)v.GetUnifiedNumber() : v.GetDateTime();
                case XLDataType.TimeSpan: return v.GetUnifiedNumber();
                // An error value comes back here as its text, where the Excel interop gives an
                // Int32 error code.
                default: return v.ToString(CultureInfo.CurrentCulture);
            }
        }

        private static string TextoFormula(IXLCell celda)
        {
            if (celda.HasFormula)
                return "=" + celda.FormulaA1;
            var v = Valor(celda, true);
            return v == null ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        private void Escribir(object valor, bool formula)
        {
            if (valor is Array arreglo && arreglo.Rank == 2)
            {
                int f0 = arreglo.GetLowerBound(0), c0 = arreglo.GetLowerBound(1);
                for (int f = F1; f <= F2 && f - F1 + f0 <= arreglo.GetUpperBound(0); f++)
                    for (int c = C1; c <= C2 && c - C1 + c0 <= arreglo.GetUpperBound(1); c++)
                        Asignar(Ws.Cell(f, c), arreglo.GetValue(f - F1 + f0, c - C1 + c0));
                return;
            }
            if (UnaCelda)
                Asignar(Primera, valor);
            else
                for (int f = F1; f <= F2; f++)
                    for (int c = C1; c <= C2; c++)
                        Asignar(Ws.Cell(f, c), valor);
        }

        private static void Asignar(IXLCell celda, object valor)
        {
            switch (valor)
            {
                case null:
                case DBNull _:
                case System.Reflection.Missing _:
                    celda.Value = Blank.Value;
                    break;
                case string texto:
                    if (texto.Length > 1 && texto[0] == '=')
                        celda.FormulaA1 = texto;
                    else if (texto.StartsWith("'") || celda.Style.NumberFormat.Format == "@")
                        celda.Value = texto;
                    else
                        celda.Value = Leido(texto);
                    break;
                case bool b:
                    celda.Value = b;
                    break;
                case DateTime fecha:
                    celda.Value = fecha;
                    break;
                case TimeSpan lapso:
                    celda.Value = lapso;
                    break;
                case Enum e:
                    celda.Value = Convert.ToDouble(e);
                    break;
                case IConvertible n when n.GetTypeCode() >= TypeCode.SByte && n.GetTypeCode() <= TypeCode.Decimal:
                    celda.Value = Convert.ToDouble(n, CultureInfo.InvariantCulture);
                    break;
                default:
                    celda.Value = Convert.ToString(valor, CultureInfo.CurrentCulture);
                    break;
            }
        }

        /// <summary>Text as Excel reads what is typed: a number or a date when it is one, else text.</summary>
        private static XLCellValue Leido(string texto)
        {
            if (double.TryParse(texto, NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol,
                    CultureInfo.CurrentCulture, out double numero))
                return numero;
            if (texto.IndexOfAny(new[] { '/', '-' }) > 0 && char.IsDigit(texto.Trim()[0])
                && DateTime.TryParse(texto, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime fecha))
                return fecha;
            return texto;
        }

        // ---- addresses ----

        internal static bool Ausente(object valor) => valor == null || valor is System.Reflection.Missing;

        internal static Range Union(Range a, Range b)
        {
            if (!ReferenceEquals(a.Hoja, b.Hoja))
                throw new ArgumentException("Los dos extremos del rango deben estar en la misma hoja.");
            return new Range(a.Hoja, Math.Min(a.F1, b.F1), Math.Min(a.C1, b.C1), Math.Max(a.F2, b.F2), Math.Max(a.C2, b.C2));
        }

        /// <summary>"A1", "A1:B2", "$A$1", "A:C" (whole columns), "1:3" (whole rows).</summary>
        internal static Range DeDireccion(_Worksheet hoja, string direccion)
        {
            string[] partes = direccion.Replace("$", "").Trim().Split(':');
            if (partes.Length > 2)
                throw new ArgumentException("Dirección de rango no válida: " + direccion);
            int f1, c1, f2, c2;
            Punto(partes[0], direccion, out f1, out c1);
            if (partes.Length == 2)
                Punto(partes[1], direccion, out f2, out c2);
            else { f2 = f1; c2 = c1; }
            // a whole column or row has no row or no column part
            if (f1 == 0 || f2 == 0) { f1 = 1; f2 = MaxFilas; }
            if (c1 == 0 || c2 == 0) { c1 = 1; c2 = MaxColumnas; }
            return new Range(hoja, Math.Min(f1, f2), Math.Min(c1, c2), Math.Max(f1, f2), Math.Max(c1, c2));
        }

        private static void Punto(string parte, string direccion, out int fila, out int columna)
        {
            int i = 0;
            while (i < parte.Length && char.IsLetter(parte[i])) i++;
            string letras = parte.Substring(0, i), digitos = parte.Substring(i);
            if ((letras.Length == 0 && digitos.Length == 0) || (digitos.Length > 0 && !int.TryParse(digitos, NumberStyles.None, CultureInfo.InvariantCulture, out _)))
                throw new ArgumentException("Dirección de rango no válida: " + direccion);
            columna = letras.Length == 0 ? 0 : Columna(letras);
            fila = digitos.Length == 0 ? 0 : int.Parse(digitos, CultureInfo.InvariantCulture);
        }

        private static bool EsLetras(string texto)
        {
            foreach (char ch in texto)
                if (!char.IsLetter(ch)) return false;
            return texto.Length > 0;
        }

        private static int Columna(string letras)
        {
            int n = 0;
            foreach (char ch in letras.ToUpperInvariant())
            {
                if (ch < 'A' || ch > 'Z')
                    throw new ArgumentException("Columna no válida: " + letras);
                n = n * 26 + (ch - 'A' + 1);
            }
            return n;
        }
    }
}
