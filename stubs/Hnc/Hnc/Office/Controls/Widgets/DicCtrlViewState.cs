// Stand-in for the vendor framework's DicCtrlViewState (layout bits of the dictionary view).
namespace Hnc.Office.Controls.Widgets
{
    public static class DicCtrlViewState
    {
        public const int DIC_VIEW_STATE_NONE = 1;
        public const int DIC_VIEW_STATE_COL_FIRST = 2;
        public const int DIC_VIEW_STATE_ROW_EXPLAIN = 3;
        public const int DIC_VIEW_STATE_ROW_PRONUN = 4;
    }
}
