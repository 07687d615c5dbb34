// Stand-in for the vendor framework's TreeViewItemStyle.
namespace Hnc.Controls.Widgets
{
    public enum TreeViewItemStyle
    {
        Text,
        Check
    }
}
