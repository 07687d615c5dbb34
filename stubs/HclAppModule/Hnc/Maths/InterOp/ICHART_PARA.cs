// Stand-in for the spreadsheet engine's ICHART_PARA enum (values only keep the members distinct).
namespace Hnc.Maths.InterOp
{
    public enum ICHART_PARA
    {
        ICPID_InputValue = 0,
        ICPID_InputLineIndex = 1,
        ICPID_OutputLineIndex = 2,
        ICPID_PlusOrder = 3,
        ICPID_InputLine = 4,
        ICPID_InputArrayNumber = 5,
        ICPID_SourceDataRange = 6,
        ICPID_RangeDirection = 7,
        ICPID_NSeriesIndex = 8,
        ICPID_ItemArray_Category = 9,
        ICPID_ItemArray_SeriesName = 10,
        ICPID_SeriesNumber = 11,
        ICPID_ItemArray_Series = 12,
        ICPID_ItemArray_Xvalue = 13,
        ICPID_ItemArray_Yvalue = 14,
        ICPID_ErrInputLine = 15,
        ICPID_ItemArray_Bubblesize = 16,
    }
}
