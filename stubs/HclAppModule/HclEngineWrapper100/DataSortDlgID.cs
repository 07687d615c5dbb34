// Stand-in for the spreadsheet engine's DataSortDlgID enum (values only keep the members distinct).
namespace HclEngineWrapper100
{
    public enum DataSortDlgID
    {
        DSDID_PopupType_UsedSort = 0,
        DSDID_A1Row = 1,
        DSDID_B1Row = 2,
        DSDID_A1Col = 3,
        DSDID_B1Col = 4,
        DSDID_SortDirection = 5,
        DSDID_ColSel = 6,
        DSDID_TitleRowNumber = 7,
        DSDID_TitleColNumber = 8,
        DSDID_FirstColItemFirstRow = 9,
        DSDID_FirstRowItemFirstCol = 10,
        DSDID_ItemArray_Row = 11,
        DSDID_ItemArray_Col = 12,
        DSDID_ColTitleString = 13,
        DSDID_ColTitleText = 14,
        DSDID_RowTitleString = 15,
        DSDID_RowTitleText = 16,
        DSDID_PopupType = 17,
        DSDID_ActiveA1Row = 18,
        DSDID_ActiveA1Col = 19,
        DSDID_Option = 20,
        DSDID_ColTitleBkColor = 21,
        DSDID_ColTitleFontColor = 22,
        DSDID_ColSortTypeArray = 23,
        DSDID_A1ColIsCol = 24,
        DSDID_B1ColIsCol = 25,
        DSDID_ActiveColIsCol = 26,
    }
}
