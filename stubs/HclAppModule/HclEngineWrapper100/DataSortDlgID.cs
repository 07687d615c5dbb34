// Stand-in for the spreadsheet engine's DataSortDlgID enum: the items of the sort dialog's set, valued as the dialog
// (Hcl.Dialog.DataSortDlg.ItemId) reads and writes them; items the dialog has no slot for follow after its last one.
namespace HclEngineWrapper100
{
    public enum DataSortDlgID
    {
        DSDID_SortDirection = 0,        // IDC_SortByRows
        DSDID_Option = 1,               // IDC_CaseSensitive
        DSDID_ActiveA1Row = 3,          // ID_ActiveRow
        DSDID_ActiveA1Col = 4,          // ID_ActiveCol
        DSDID_TitleRowNumber = 5,       // ID_FirstRowHeight
        DSDID_TitleColNumber = 6,       // ID_FirstColWidth
        DSDID_A1Row = 7,                // ID_RangeRow_1
        DSDID_B1Row = 8,                // ID_RangeRow_2
        DSDID_A1Col = 9,                // ID_RangeCol_1
        DSDID_B1Col = 10,               // ID_RangeCol_2
        DSDID_FirstColItemFirstRow = 13, // ID_HasHeaderRow
        DSDID_FirstRowItemFirstCol = 14, // ID_HasHeaderCol
        DSDID_RowTitleText = 15,        // ID_RowStand
        DSDID_RowTitleString = 16,      // ID_RowStandUseHeader
        DSDID_ColTitleText = 17,        // ID_ColStand
        DSDID_ColTitleString = 18,      // ID_ColStandUseHeader
        DSDID_ItemArray_Row = 19,       // ID_RowHeaderString
        DSDID_ItemArray_Col = 20,       // ID_ColHeaderString
        DSDID_ColSel = 21,              // ID_KeyColumns
        DSDID_ColSortTypeArray = 22,    // ID_KeyStrings
        DSDID_PopupType = 23,           // ID_IsSmartTable
        DSDID_PopupType_UsedSort = 25,  // ID_IsAutoFilter
        DSDID_ColTitleBkColor = 27,
        DSDID_ColTitleFontColor = 28,
        DSDID_A1ColIsCol = 29,
        DSDID_B1ColIsCol = 30,
        DSDID_ActiveColIsCol = 31,
    }
}
