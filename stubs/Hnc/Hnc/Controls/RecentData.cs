// Stand-in for the vendor framework's RecentData (an item of a recent-items list that remembers its gallery position).
namespace Hnc.Controls
{
    public class RecentData : Data
    {
        public RecentData(string caption, Image image, int groupIndex, int itemIndex) : base(caption, image)
        {
            GroupIndex = groupIndex;
            ItemIndex = itemIndex;
        }

        public int GroupIndex { get; set; }
        public int ItemIndex { get; set; }
    }
}
