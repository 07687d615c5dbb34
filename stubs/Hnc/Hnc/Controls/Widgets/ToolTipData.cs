// Stand-in for the vendor framework's ToolTipData (an item with a tool tip).
namespace Hnc.Controls.Widgets
{
    public class ToolTipData : Data
    {
        public ToolTipData(string toolTip, string caption, Hnc.Controls.Image image, object tag) : base(caption, image, tag) { ToolTip = toolTip; }
        public string ToolTip { get; set; }
    }
}
