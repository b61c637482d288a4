// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that can't run here): the
// enum members InstrumentLink uses, with Excel's values.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlBordersIndex
    {
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
    }

    public enum XlLineStyle
    {
        xlDouble = -4119,
    }

    public enum XlBorderWeight
    {
        xlThick = 4,
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
    }

    public enum XlFileFormat
    {
        xlCSV = 6,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
    }
}
