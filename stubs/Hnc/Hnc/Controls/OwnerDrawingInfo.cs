// Stand-in for the vendor framework's OwnerDrawingInfo (which item of which group an owner-drawn image is for).
namespace Hnc.Controls
{
    public class OwnerDrawingInfo
    {
        public int GroupIndex { get; private set; }
        public Data Data { get; internal set; }

        public OwnerDrawingInfo(int groupIndex, Data data)
        {
            GroupIndex = groupIndex;
            Data = data;
        }
    }
}
