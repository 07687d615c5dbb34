// Stand-in for the vendor framework's ListItemStyle (how a list draws its items).
namespace Hnc.Controls.Widgets
{
    public enum ListItemStyle
    {
        PropertyList,
    }
}
