// Stand-in for the vendor framework's Parameter item-type codes (VARIANT type numbers) passed with set items.
namespace Hnc.Controls
{
    public enum Parameter
    {
        VT_i4 = 3,
        VT_r4 = 4,
        VT_ui1 = 17,
        VT_ui2 = 18,
    }
}
