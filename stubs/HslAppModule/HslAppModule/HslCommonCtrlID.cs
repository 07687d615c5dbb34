// Stand-in for the native engine module's HslCommonCtrlID (control ids of the property panes).
namespace HslAppModule
{
    public static class HslCommonCtrlID
    {
        public const string Button_IDC_TileLeftTop = "Button_IDC_TileLeftTop";
        public const string Button_IDC_TileTop = "Button_IDC_TileTop";
        public const string Button_IDC_TileRightTop = "Button_IDC_TileRightTop";
        public const string Button_IDC_TileLeft = "Button_IDC_TileLeft";
        public const string Button_IDC_TileCenter = "Button_IDC_TileCenter";
        public const string Button_IDC_TileRight = "Button_IDC_TileRight";
        public const string Button_IDC_TileLeftBottom = "Button_IDC_TileLeftBottom";
        public const string Button_IDC_TileBottom = "Button_IDC_TileBottom";
        public const string Button_IDC_TileRightBottom = "Button_IDC_TileRightBottom";
        public const string Spin_TileOffsetX = "Spin_TileOffsetX";
        public const string Spin_TileOffsetY = "Spin_TileOffsetY";
        public const string Spin_TileScaleX = "Spin_TileScaleX";
        public const string Spin_TileScaleY = "Spin_TileScaleY";
        public const string Button_IDC_TileSymmetryNo = "Button_IDC_TileSymmetryNo";
        public const string Button_IDC_TileSymmetryHoriz = "Button_IDC_TileSymmetryHoriz";
        public const string Button_IDC_TileSymmetryVert = "Button_IDC_TileSymmetryVert";
        public const string Button_IDC_TileSymmetryAll = "Button_IDC_TileSymmetryAll";
        public const string Spin_StretchLeft = "Spin_StretchLeft";
        public const string Spin_StretchRight = "Spin_StretchRight";
        public const string Spin_StretchTop = "Spin_StretchTop";
        public const string Spin_StretchBottom = "Spin_StretchBottom";
    }
}
