// Stand-in for the vendor framework's ListViewItemStyle (how a list view column shows its cells).
namespace Hnc.Controls.Native
{
    public enum ListViewItemStyle
    {
        TextBlock,
        Left,
        TextCenter,
        Check,
        Image
    }
}
