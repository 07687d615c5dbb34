namespace Hsl.Controls.Widget
{
    /// <summary> A slide section of a thumbnail list. </summary>
    public class HslSectionItem : HslThumbnailItemBase
    {
        public HslSectionItem(string guid, string title, bool isExpand)
        {
            PageGUID = guid;
            Title = title;
            IsExpand = isExpand;
        }

        public string Title { get; set; }
        public bool IsExpand { get; set; }
    }
}
