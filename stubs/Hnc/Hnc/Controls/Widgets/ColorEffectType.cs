// Stand-in for the vendor framework's ColorEffectType (a change applied on top of a colour).
namespace Hnc.Controls.Widgets
{
    public enum ColorEffectType
    {
        UNKNOWN,
        ceTransparency,
        ceTint,
        ceShade,
    }
}
