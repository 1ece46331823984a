// Stand-in for the Excel interop Worksheet, _Worksheet and PageSetup (Excel and COM do not exist
// under Mono). A sheet of the in-memory ClosedXML workbook; Range["A1"] / Range["A1", "W1"],
// get_Range, Cells and Columns give Range objects over it.
using System;
using ClosedXML.Excel;
using XRange = Microsoft.Office.Interop.Excel.Range;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        internal readonly _Workbook Libro;
        internal readonly IXLWorksheet Hoja;

        internal _Worksheet(_Workbook libro, IXLWorksheet hoja)
        {
            Libro = libro;
            Hoja = hoja;
            Range = new RangeIndexado(this);
            PageSetup = new PageSetup(hoja);
        }

        public string Name
        {
            get => Hoja.Name;
            set => Hoja.Name = value;
        }

        /// <summary>Range[Cell1] or Range[Cell1, Cell2], as the interop's indexed property.</summary>
        public RangeIndexado Range { get; }

        public XRange get_Range(object Cell1, object Cell2 = null) => Range[Cell1, Cell2];

        public XRange Cells => new XRange(this, 1, 1, XRange.MaxFilas, XRange.MaxColumnas, XRange.Tipo.Celdas);

        public XRange Columns => new XRange(this, 1, 1, XRange.MaxFilas, XRange.MaxColumnas, XRange.Tipo.Columnas);

        public PageSetup PageSetup { get; }

        public void Activate()
        {
            Libro.Activar((Worksheet)this);
            Hoja.SetTabActive();
        }

        public void Delete()
        {
            Libro.QuitarHoja((Worksheet)this);
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(_Workbook libro, IXLWorksheet hoja) : base(libro, hoja)
        {
        }
    }

    /// <summary>What Worksheet.Range gives: indexed by one address ("A1", "A1:B2", "A:A") or two
    /// corners (addresses or ranges).</summary>
    public sealed class RangeIndexado
    {
        private readonly _Worksheet hoja;

        internal RangeIndexado(_Worksheet hoja)
        {
            this.hoja = hoja;
        }

        public XRange this[object Cell1, object Cell2 = null]
        {
            get
            {
                XRange primero = Resolver(Cell1);
                if (XRange.Ausente(Cell2))
                    return primero;
                return XRange.Union(primero, Resolver(Cell2));
            }
        }

        private XRange Resolver(object celda)
        {
            if (celda is XRange rango)
                return rango;
            if (celda is string direccion)
                return XRange.DeDireccion(hoja, direccion);
            throw new ArgumentException("Dirección de rango no válida: " + celda);
        }
    }

    public class PageSetup
    {
        private readonly IXLWorksheet hoja;

        internal PageSetup(IXLWorksheet hoja)
        {
            this.hoja = hoja;
        }

        public XlPageOrientation Orientation
        {
            get => hoja.PageSetup.PageOrientation == XLPageOrientation.Landscape
                ? XlPageOrientation.xlLandscape : XlPageOrientation.xlPortrait;
            set => hoja.PageSetup.PageOrientation = value == XlPageOrientation.xlLandscape
                ? XLPageOrientation.Landscape : XLPageOrientation.Portrait;
        }
    }
}
