// Stand-in for the vendor framework's ListItemStyle (how a list draws its items).
namespace Hnc.Controls.Widgets
{
    public enum ListItemStyle
    {
        PropertyList,
        NoneBorderStatic,
        BorderBottom = 3,
        IconText = 4,
        General = 5,
        CaptionBottom = 6,
    }
}
