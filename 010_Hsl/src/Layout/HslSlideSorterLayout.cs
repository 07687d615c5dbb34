using HslAppModule;

namespace Hsl.Layout
{
    /// <summary>
    /// Slide sorter: the other-layout view without ruler or workspace panels.
    /// </summary>
    public class HslSlideSorterLayout : HslOtherLayout
    {
        public HslSlideSorterLayout(HslLayoutManager layoutManager)
            : base(layoutManager, false, null)
        {
        }

        /// <summary> Redraws the sorter after the document's pages changed. </summary>
        public void ResetLayout()
        {
            InvalidateView();
        }

        public override int GetViewStyle()
        {
            return (int)DocumentView.viewSlideSorter;
        }
    }
}
