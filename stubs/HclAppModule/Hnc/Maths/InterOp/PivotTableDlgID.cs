// Stand-in for the spreadsheet engine's PivotTableDlgID enum (values only keep the members distinct).
namespace Hnc.Maths.InterOp
{
    public enum PivotTableDlgID
    {
        PTD_DataType = 0,
        PTD_DataRange = 1,
        PTD_PositionSource = 2,
        PTD_PositionDest = 3,
        PTD_PositionCommon = 4,
        PTD_AddFlag = 5,
        PTD_Status = 6,
        PTD_AutoFormat = 7,
        PTD_AutoFormatApply = 8,
        PTD_AddFlagItem = 9,
        PTD_ReferType = 10,
        PTD_RowDataArray = 11,
        PTD_ColDataArray = 12,
        PTD_PageDataArray = 13,
        PTD_SetDataArray = 14,
        PTD_PageRefer = 15,
        PTD_StatisType = 16,
    }
}
