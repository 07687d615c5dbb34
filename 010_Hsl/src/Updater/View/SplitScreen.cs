/*
 * Checkable updaters for the split screen modes. SplitScreenTypeUpdater.IsChecked compares the
 * normal view's split type from the layout manager with a given type. It returns false when the
 * frame, layout manager or normal view property is missing. Each of the four subclasses passes one
 * split type, so only the item matching the current split type reads as checked.
 */
using Hsl.Define;
using Hsl.Layout;

namespace Hsl.Updater.View
{
    class SplitScreenTypeUpdater : HslCheckableUpdater
    {
        protected bool IsChecked(HslDef.HslSplitScreenType type)
        {
            var frm = HslApp.Instance.Current;
            if (frm == null)
                return false;

            HslLayoutManager layoutMgr = frm.LayoutManager;
            if (layoutMgr == null)
                return false;

            HslNormalViewProperty normalViewProp = layoutMgr.NormalViewProperty;
            if (normalViewProp == null)
                return false;

            // A split type that matches none of the four members leaves every item unchecked.
            if (normalViewProp.SplitScreenType == type)
                return true;
            return false;
        }
    }
    class SplitScreenNoneUpdater : SplitScreenTypeUpdater
    {
        protected override bool OnIsChecked()
        {
            return IsChecked(HslDef.HslSplitScreenType.eScreenTypeSplitNone);
        }
    }
    class SplitScreenHorizUpdater : SplitScreenTypeUpdater
    {
        protected override bool OnIsChecked()
        {
            return IsChecked(HslDef.HslSplitScreenType.eScreenTypeSplitHoriz);
        }
    }
    class SplitScreenVertUpdater : SplitScreenTypeUpdater
    {
        protected override bool OnIsChecked()
        {
            return IsChecked(HslDef.HslSplitScreenType.eScreenTypeSplitVert);
        }
    }
    class SplitScreenAllUpdater : SplitScreenTypeUpdater
    {
        protected override bool OnIsChecked()
        {
            return IsChecked(HslDef.HslSplitScreenType.eScreenTypeSplitAll);
        }
    }
}
