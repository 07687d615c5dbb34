// Stand-in for the vendor framework's ItemsAlignType (how a list lays out its items, as bits).
namespace Hnc.Controls.Native
{
    [System.Flags]
    public enum ItemsAlignType
    {
        None = 0,
        Center = 0x1,
        Stretch = 0x2,
    }
}
