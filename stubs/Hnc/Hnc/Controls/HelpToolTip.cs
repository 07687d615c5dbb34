// Stand-in for the vendor framework's HelpToolTip (a tooltip with a caption and a description).
namespace Hnc.Controls
{
    public class HelpToolTip : System.Windows.Controls.ToolTip
    {
        public string Caption { get; set; }
        public string Description { get; set; }
    }
}
