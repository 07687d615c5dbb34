// Stand-in for the spreadsheet engine's IActionID enum (values only keep the members distinct).
namespace Hnc.Maths.InterOp
{
    public enum IActionID
    {
        ICA_ChangeBubbleSize = 0,
        ICA_ChangeName = 1,
        ICA_ChangeXvalue = 2,
        ICA_ChangeOrderSeries = 3,
        ICA_ChangeDelSeries = 4,
        ICA_ChangeAddSeries = 5,
        ICA_ChangeInputLine = 6,
        ICA_ChangeDataRange = 7,
        ICA_ChangeRange = 8,
    }
}
