// Stand-in for the vendor framework's ItemSizeStyle (whether list items keep one size).
namespace Hnc.Controls.Widgets
{
    public enum ItemSizeStyle
    {
        Auto,
        Fixed,
        SameSizeAccordToRangeMainAxis,
    }
}
