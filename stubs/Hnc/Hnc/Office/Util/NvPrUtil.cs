// Stand-in for the vendor framework's NvPrUtil (reads flags of a shape's non-visual property set).
namespace Hnc.Office.Util
{
    public static class NvPrUtil
    {
        public static bool GetCheck(HncParameterSetModule.HncParameterSet set, int itemId)
        {
            return set != null && set.ItemExist(itemId) && set.GetInt(itemId) != 0;
        }
    }
}
