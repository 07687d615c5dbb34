using Hnc.Controls;
using Hsl.Controls.Widget;

namespace Hsl.Controls.ViewModel
{
    /// <summary> A slide in a thumbnail list, in the section it belongs to. </summary>
    public class HslThumbnailViewCtrlItem : HslThumbnailItemBase
    {
        public HslThumbnailViewCtrlItem()
        {
        }

        public HslThumbnailViewCtrlItem(Engine engine, string pageGUID, int pageNumber, bool isSorter, bool isNew)
        {
            Engine = engine;
            PageGUID = pageGUID;
            PageNumber = pageNumber;
            IsSorter = isSorter;
            IsNew = isNew;
        }

        public Engine Engine { get; private set; }
        public bool IsSorter { get; private set; }
        public bool IsNew { get; private set; }
        public HslSectionItem Section { get; set; }
    }
}
