// Stand-in for the vendor framework's ApplicationDataType (how a bound value is stored).
namespace Hnc.Controls
{
    public enum ApplicationDataType
    {
        HncUint,
        HncEnum,
    }
}
