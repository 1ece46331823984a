// Stand-in for the Excel interop enumerations (Excel and COM do not exist under Mono): the members
// the callers use, with Excel's values.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    public enum XlVAlign
    {
        xlVAlignCenter = -4108
    }

    public enum XlColorIndex
    {
        xlColorIndexAutomatic = -4105
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlSlantDashDot = 13,
        xlLineStyleNone = -4142
    }

    public enum XlBorderWeight
    {
        xlThin = 2,
        xlThick = 4
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public enum XlPageOrientation
    {
        xlPortrait = 1,
        xlLandscape = 2
    }

    public enum XlWindowState
    {
        xlMaximized = -4137,
        xlNormal = -4143
    }

    /// <summary>OLE colours (0xBBGGRR).</summary>
    public enum XlRgbColor
    {
        rgbBlack = 0,
        rgbWhite = 16777215,
        rgbGray = 8421504,
        rgbLightGray = 13882323,
        rgbWhiteSmoke = 16119285,
        rgbOrangeRed = 17919,
        rgbDarkGreen = 25600
    }
}
