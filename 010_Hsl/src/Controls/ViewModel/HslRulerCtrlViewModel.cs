using System.Collections.Generic;
using System.Windows.Media;
using Hsl.Controls.Widget;

namespace Hsl.Controls.ViewModel
{
    /// <summary>
    /// What a ruler control draws: page and object extents, indents, tab stops and the cursor,
    /// in device units along the ruler.
    /// </summary>
    public class HslRulerCtrlViewModel
    {
        public HslRulerCtrlViewModel()
        {
            UserTabs = new List<HslUserTab>();
        }

        public RulerStyle RulerStyle { get; set; }
        public double RulerThickness { get; set; }
        public double ViewOffset { get; set; }
        public double ZeroPosition { get; set; }
        public double PageStart { get; set; }
        public double PageEnd { get; set; }
        public double PageSize { get; set; }
        public double PageSizeX { get; set; }
        public double PageSizeY { get; set; }
        public double ObjectStart { get; set; }
        public double ObjectEnd { get; set; }
        public double ObjectSize { get; set; }
        public double ObjectZeroPosition { get; set; }
        public double CursorPos { get; set; }
        public bool IsShowCursor { get; set; }
        public bool IsShowIndent { get; set; }
        public bool IsShowUserTab { get; set; }
        public bool IsVerticalTextBox { get; set; }
        public bool IsRevertState { get; set; }
        public bool IsAddUserTab { get; set; }
        public bool EditIndentSpace { get; set; }
        public double SpaceIndentPos { get; set; }
        public double SpaceIndentMovePos { get; set; }
        public double TabIndentPos { get; set; }
        public double TabIndentMovePos { get; set; }
        public double TabStandardMovePos { get; set; }
        public double NormalTabSize { get; set; }
        public double UserTabPos { get; set; }
        public int UserTabType { get; set; }
        public UserTabType ModifyUserTabType { get; set; }
        public int UserTabCount { get; set; }
        public List<HslUserTab> UserTabs { get; private set; }
        public ImageSource UserTabInactiveImage { get; set; }
        public ImageSource LeftUserTabInactiveImage { get; set; }
        public ImageSource CenterUserTabInactiveImage { get; set; }
        public ImageSource RightUserTabInactiveImage { get; set; }
        public ImageSource DecimalUserTabInactiveImage { get; set; }

        public void AddUserTab(UserTabType type, double position)
        {
            UserTabs.Add(new HslUserTab { Type = type, Position = position });
            UserTabCount = UserTabs.Count;
        }
    }
}
