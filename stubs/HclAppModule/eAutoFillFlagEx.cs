// Stand-in for the spreadsheet engine's eAutoFillFlagEx flags (one bit per member).
public enum eAutoFillFlagEx
{
    AUTOFILL_ONLY_ONE_CELL = 0x1,
    AUTOFILL_VERTICAL = 0x2,
    AUTOFILL_WEEK = 0x4,
    AUTOFILL_MONTH = 0x8,
}
