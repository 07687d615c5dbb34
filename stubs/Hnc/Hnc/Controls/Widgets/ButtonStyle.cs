// Stand-in for the vendor framework's ButtonStyle (how a button draws its background).
namespace Hnc.Controls.Widgets
{
    public enum ButtonStyle
    {
        Normal,
        NoBkgnd,
    }
}
