// Stand-in for the Excel interop Font, Interior, Borders, Style and Characters (Excel and COM do
// not exist under Mono): each writes the format into the in-memory ClosedXML workbook. Colours
// are taken as the callers give them: OLE colours (ColorTranslator.ToOle, XlRgbColor) or
// System.Drawing.Color; read back as OLE colours.
using System;
using System.Collections.Generic;
using System.Drawing;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Font
    {
        private readonly Range rango;
        private readonly Characters caracteres;

        internal Font(Range rango) { this.rango = rango; }

        internal Font(Characters caracteres) { this.caracteres = caracteres; }

        private IXLFont Celdas => rango.Estilo.Font;
        /// <summary>
        /// Every Font getter reads only the top-left cell. A range whose cells differ therefore
        /// reports that one cell, where Excel gives null. Through Characters, each getter returns
        /// null, while Excel reports the font of those characters.
        /// </summary>
        private IXLFont Lectura => rango.Hoja.Hoja.Cell(rango.F1, rango.C1).Style.Font;

        public dynamic Bold
        {
            get => caracteres == null ? (object)Lectura.Bold : null;
            set
            {
                bool b = Convert.ToBoolean((object)value);
                if (caracteres == null) Celdas.Bold = b;
                else caracteres.Aplicar(t => t.SetBold(b));
            }
        }

        public dynamic Size
        {
            get => caracteres == null ? (object)Lectura.FontSize : null;
            set
            {
                double n = Convert.ToDouble((object)value);
                if (caracteres == null) Celdas.FontSize = n;
                else caracteres.Aplicar(t => t.SetFontSize(n));
            }
        }

        public dynamic Name
        {
            get => caracteres == null ? Lectura.FontName : null;
            set
            {
                string n = Convert.ToString((object)value);
                if (caracteres == null) Celdas.FontName = n;
                else caracteres.Aplicar(t => t.SetFontName(n));
            }
        }

        public dynamic Color
        {
            get => caracteres == null ? (object)Colores.Ole(Lectura.FontColor) : null;
            set
            {
                XLColor c = Colores.De((object)value);
                if (caracteres == null) Celdas.FontColor = c;
                else caracteres.Aplicar(t => t.SetFontColor(c));
            }
        }

        /// <summary>"Regular", "Bold", "Italic" or "Bold Italic" (Spanish names too).</summary>
        public dynamic FontStyle
        {
            get
            {
                if (caracteres != null) return null;
                var f = Lectura;
                return f.Bold ? (f.Italic ? "Bold Italic" : "Bold") : (f.Italic ? "Italic" : "Regular");
            }
            set
            {
                string estilo = Convert.ToString((object)value).ToLowerInvariant();
                bool negrita = estilo.Contains("bold") || estilo.Contains("negrita");
                bool cursiva = estilo.Contains("italic") || estilo.Contains("cursiva");
                if (caracteres == null) { Celdas.Bold = negrita; Celdas.Italic = cursiva; }
                else caracteres.Aplicar(t => t.SetBold(negrita).SetItalic(cursiva));
            }
        }
    }

    public class Characters
    {
        private readonly Range rango;
        private readonly int inicio;
        private readonly int largo;

        internal Characters(Range rango, int inicio, int largo)
        {
            this.rango = rango;
            this.inicio = inicio;
            this.largo = largo;
        }

        public Font Font => new Font(this);

        /// <summary>Formats the part of the text of each cell that lies within it (as Excel, a part past
        /// the end of the text is cut to it).</summary>
        internal void Aplicar(Func<IXLFormattedText<IXLRichText>, IXLFormattedText<IXLRichText>> formato)
        {
            var hoja = rango.Hoja.Hoja;
            for (int f = rango.F1; f <= rango.F2; f++)
                for (int c = rango.C1; c <= rango.C2; c++)
                {
                    var celda = hoja.Cell(f, c);
                    if (!celda.Value.IsText || celda.GetText().Length == 0)
                        continue;
                    var texto = celda.GetRichText();
                    int desde = Math.Max(inicio, 1) - 1;
                    if (desde >= texto.Length)
                        continue;
                    int cuantos = largo < 0 ? texto.Length - desde : Math.Min(largo, texto.Length - desde);
                    if (cuantos > 0)
                        formato(texto.Substring(desde, cuantos));
                }
        }
    }

    public class Interior
    {
        private readonly Range rango;

        internal Interior(Range rango) { this.rango = rango; }

        public dynamic Color
        {
            // Reads the fill of the top-left cell only, where Excel gives null for a range whose
            // fills differ.
            get => Colores.Ole(rango.Hoja.Hoja.Cell(rango.F1, rango.C1).Style.Fill.BackgroundColor);
            set
            {
                var relleno = rango.Estilo.Fill;
                relleno.PatternType = XLFillPatternValues.Solid;
                relleno.BackgroundColor = Colores.De((object)value);
            }
        }
    }

    /// <summary>The borders of a range: outer edges and the lines between its cells.</summary>
    public class Borders
    {
        private readonly Range rango;

        internal Borders(Range rango) { this.rango = rango; }

        /// <summary>
        /// Borders read back only the top edge of the top-left cell. A range whose edges differ
        /// reports that one edge, where Excel gives null.
        /// </summary>
        private XLBorderStyleValues Actual => rango.Hoja.Hoja.Cell(rango.F1, rango.C1).Style.Border.TopBorder;

        private void Poner(XLBorderStyleValues estilo)
        {
            var borde = rango.Estilo.Border;
            borde.OutsideBorder = estilo;
            if (!rango.UnaCelda)
                borde.InsideBorder = estilo;
        }

        public dynamic LineStyle
        {
            get => Lineas.Linea(Actual);
            set => Poner(Lineas.Estilo(Convert.ToInt32((object)value), Lineas.Grosor(Actual)));
        }

        public dynamic Weight
        {
            get => Lineas.Grosor(Actual);
            set
            {
                int linea = Lineas.Linea(Actual);
                Poner(Lineas.Estilo(linea == (int)XlLineStyle.xlLineStyleNone ? (int)XlLineStyle.xlContinuous : linea, Convert.ToInt32((object)value)));
            }
        }

        public dynamic Color
        {
            get => Colores.Ole(rango.Hoja.Hoja.Cell(rango.F1, rango.C1).Style.Border.TopBorderColor);
            set
            {
                var borde = rango.Estilo.Border;
                XLColor c = Colores.De((object)value);
                borde.OutsideBorderColor = c;
                if (!rango.UnaCelda)
                    borde.InsideBorderColor = c;
            }
        }
    }

    /// <summary>The workbook's "Normal" style, which every cell carries. As in Excel, changing it
    /// changes every cell of the workbook that has not been given a format of its own.</summary>
    public class Style
    {
        private readonly _Workbook libro;
        private XLAlignmentHorizontalValues horizontal = XLAlignmentHorizontalValues.General;
        private XLAlignmentVerticalValues vertical = XLAlignmentVerticalValues.Bottom;

        internal Style(_Workbook libro) { this.libro = libro; }

        public dynamic HorizontalAlignment
        {
            get => Alineacion.DeHorizontal(horizontal);
            set
            {
                var anterior = horizontal;
                horizontal = Alineacion.Horizontal((object)value);
                libro.Libro.Style.Alignment.Horizontal = horizontal;
                foreach (var hoja in libro.Libro.Worksheets)
                {
                    var propias = new List<KeyValuePair<IXLCell, XLAlignmentHorizontalValues>>();
                    foreach (var celda in hoja.CellsUsed(XLCellsUsedOptions.All))
                        if (celda.Style.Alignment.Horizontal != anterior)
                            propias.Add(new KeyValuePair<IXLCell, XLAlignmentHorizontalValues>(celda, celda.Style.Alignment.Horizontal));
                    hoja.Style.Alignment.Horizontal = horizontal;
                    foreach (var p in propias)
                        p.Key.Style.Alignment.Horizontal = p.Value;
                }
            }
        }

        public dynamic VerticalAlignment
        {
            get => Alineacion.DeVertical(vertical);
            set
            {
                var anterior = vertical;
                vertical = Alineacion.Vertical((object)value);
                libro.Libro.Style.Alignment.Vertical = vertical;
                foreach (var hoja in libro.Libro.Worksheets)
                {
                    var propias = new List<KeyValuePair<IXLCell, XLAlignmentVerticalValues>>();
                    foreach (var celda in hoja.CellsUsed(XLCellsUsedOptions.All))
                        if (celda.Style.Alignment.Vertical != anterior)
                            propias.Add(new KeyValuePair<IXLCell, XLAlignmentVerticalValues>(celda, celda.Style.Alignment.Vertical));
                    hoja.Style.Alignment.Vertical = vertical;
                    foreach (var p in propias)
                        p.Key.Style.Alignment.Vertical = p.Value;
                }
            }
        }
    }

    /// <summary>Excel's alignment constants (XlHAlign / XlVAlign share -4108 for centre).</summary>
    internal static class Alineacion
    {
        internal static XLAlignmentHorizontalValues Horizontal(object valor)
        {
            switch (Convert.ToInt32(valor))
            {
                case -4108: return XLAlignmentHorizontalValues.Center;
                case -4131: return XLAlignmentHorizontalValues.Left;
                case -4152: return XLAlignmentHorizontalValues.Right;
                case -4130: return XLAlignmentHorizontalValues.Justify;
                case -4117: return XLAlignmentHorizontalValues.Distributed;
                case 5: return XLAlignmentHorizontalValues.Fill;
                case 7: return XLAlignmentHorizontalValues.CenterContinuous;
                case 1: return XLAlignmentHorizontalValues.General;
                default: throw new ArgumentException("Alineación horizontal no válida: " + valor);
            }
        }

        internal static int DeHorizontal(XLAlignmentHorizontalValues valor)
        {
            switch (valor)
            {
                case XLAlignmentHorizontalValues.Center: return -4108;
                case XLAlignmentHorizontalValues.Left: return -4131;
                case XLAlignmentHorizontalValues.Right: return -4152;
                case XLAlignmentHorizontalValues.Justify: return -4130;
                case XLAlignmentHorizontalValues.Distributed: return -4117;
                case XLAlignmentHorizontalValues.Fill: return 5;
                case XLAlignmentHorizontalValues.CenterContinuous: return 7;
                default: return 1;
            }
        }

        internal static XLAlignmentVerticalValues Vertical(object valor)
        {
            switch (Convert.ToInt32(valor))
            {
                case -4108: return XLAlignmentVerticalValues.Center;
                case -4107: return XLAlignmentVerticalValues.Bottom;
                case -4160: return XLAlignmentVerticalValues.Top;
                case -4130: return XLAlignmentVerticalValues.Justify;
                case -4117: return XLAlignmentVerticalValues.Distributed;
                default: throw new ArgumentException("Alineación vertical no válida: " + valor);
            }
        }

        internal static int DeVertical(XLAlignmentVerticalValues valor)
        {
            switch (valor)
            {
                case XLAlignmentVerticalValues.Center: return -4108;
                case XLAlignmentVerticalValues.Top: return -4160;
                case XLAlignmentVerticalValues.Justify: return -4130;
                case XLAlignmentVerticalValues.Distributed: return -4117;
                default: return -4107;
            }
        }
    }

    /// <summary>Excel's line style and weight pairs against the border styles of the file.</summary>
    internal static class Lineas
    {
        private const int Continua = 1, Guion = -4115, GuionPunto = 4, GuionPuntoPunto = 5, Punto = -4118,
            Doble = -4119, Inclinada = 13, Ninguna = -4142;
        private const int Fino = 1, Delgado = 2, Medio = -4138, Grueso = 4;

        internal static XLBorderStyleValues Estilo(int linea, int grosor)
        {
            bool medio = grosor == Medio || grosor == Grueso;
            switch (linea)
            {
                case Ninguna: return XLBorderStyleValues.None;
                case Continua:
                    return grosor == Fino ? XLBorderStyleValues.Hair : grosor == Medio ? XLBorderStyleValues.Medium
                        : grosor == Grueso ? XLBorderStyleValues.Thick : XLBorderStyleValues.Thin;
                case Guion: return medio ? XLBorderStyleValues.MediumDashed : XLBorderStyleValues.Dashed;
                case GuionPunto: return medio ? XLBorderStyleValues.MediumDashDot : XLBorderStyleValues.DashDot;
                case GuionPuntoPunto: return medio ? XLBorderStyleValues.MediumDashDotDot : XLBorderStyleValues.DashDotDot;
                case Punto: return XLBorderStyleValues.Dotted;
                case Doble: return XLBorderStyleValues.Double;
                case Inclinada: return XLBorderStyleValues.SlantDashDot;
                default: throw new ArgumentException("Estilo de línea no válido: " + linea);
            }
        }

        internal static int Linea(XLBorderStyleValues estilo)
        {
            switch (estilo)
            {
                case XLBorderStyleValues.None: return Ninguna;
                case XLBorderStyleValues.Dashed:
                case XLBorderStyleValues.MediumDashed: return Guion;
                case XLBorderStyleValues.DashDot:
                case XLBorderStyleValues.MediumDashDot: return GuionPunto;
                case XLBorderStyleValues.DashDotDot:
                case XLBorderStyleValues.MediumDashDotDot: return GuionPuntoPunto;
                case XLBorderStyleValues.Dotted: return Punto;
                case XLBorderStyleValues.Double: return Doble;
                case XLBorderStyleValues.SlantDashDot: return Inclinada;
                default: return Continua;
            }
        }

        internal static int Grosor(XLBorderStyleValues estilo)
        {
            switch (estilo)
            {
                case XLBorderStyleValues.Hair: return Fino;
                case XLBorderStyleValues.Medium:
                case XLBorderStyleValues.MediumDashed:
                case XLBorderStyleValues.MediumDashDot:
                case XLBorderStyleValues.MediumDashDotDot:
                case XLBorderStyleValues.SlantDashDot: return Medio;
                case XLBorderStyleValues.Thick: return Grueso;
                default: return Delgado;
            }
        }
    }

    internal static class Colores
    {
        /// <summary>An OLE colour (0xBBGGRR, as ColorTranslator.ToOle and XlRgbColor give it), a
        /// System.Drawing.Color, or XlColorIndex.xlColorIndexAutomatic (black).</summary>
        internal static XLColor De(object valor)
        {
            if (valor is System.Drawing.Color color)
                return XLColor.FromArgb(color.R, color.G, color.B);
            if (valor is XlColorIndex indice)
                return indice == XlColorIndex.xlColorIndexAutomatic ? XLColor.Black : XLColor.FromIndex((int)indice);
            int ole = Convert.ToInt32(valor);
            return XLColor.FromArgb(ole & 0xFF, (ole >> 8) & 0xFF, (ole >> 16) & 0xFF);
        }

        internal static double Ole(XLColor color)
        {
            try
            {
                System.Drawing.Color c = color.Color;
                return c.R + c.G * 256 + c.B * 65536;
            }
            catch (Exception)
            {
                // A colour that cannot be read as RGB comes back as 0 (black) here, where Excel
                // reports the colour itself.
                return 0;
            }
        }
    }
}
