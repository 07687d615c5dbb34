// Stand-in for the vendor framework's TreeViewItemStyle.
namespace Hnc.Controls.Widgets
{
    public enum TreeViewItemStyle
    {
        Text,
        Check,
        HasCheckBox = 2,
        CheckBox = 3,
        Root = 4,
    }
}
