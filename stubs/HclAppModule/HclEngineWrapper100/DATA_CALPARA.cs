// Stand-in for the spreadsheet engine's DATA_CALPARA enum (values only keep the members distinct).
namespace HclEngineWrapper100
{
    public enum DATA_CALPARA
    {
        ICPID_DataSortDlgSortDirection = 0,
        ICPID_DataSortDlgPopupType = 1,
        ICPID_DataSortDlgActiveA1Row = 2,
        ICPID_DataSortDlgActiveA1Col = 3,
        ICPID_DataSortDlgOption = 4,
        ICPID_DataSortDlgTitleRowNumber = 5,
        ICPID_DataSortDlgTitleColNumber = 6,
        ICPID_DataSortDlgA1Row = 7,
        ICPID_DataSortDlgB1Row = 8,
        ICPID_DataSortDlgA1Col = 9,
        ICPID_DataSortDlgB1Col = 10,
        ICPID_DataSortDlgTitleBkColor = 11,
        ICPID_DataSortDlgTitleFontColor = 12,
        ICPID_DataSortDlgFirstColItemFirstRow = 13,
        ICPID_DataSortDlgFirstRowItemFirstCol = 14,
        ICPID_DataSortDlgRowItemArray = 15,
        ICPID_DataSortDlgColItemArray = 16,
        ICPID_DataSortDlgColSelDataArray = 17,
        ICPID_DataSortDlgColSortTypeArray = 18,
        ICPID_DataSortDlgPopupType_UsedSort = 19,
        ICPID_DataSortDlgA1ColIsCol = 20,
        ICPID_DataSortDlgB1ColIsCol = 21,
    }
}
