/*
 * Gives the check state of the view-layout menu items. Each subclass passes its own fixed
 * layout-type number to IsChecked, which compares it with the active layout type of the current
 * frame's layout manager. The result is false when there is no current frame or no layout manager.
 */
using Hsl.Layout;

namespace Hsl.Updater.View
{
    class ViewNormalShowUpdater : ViewLayoutTypeUpdater
    {
        protected override bool OnIsChecked()
        {
            return IsChecked(1);
        }
    }

    class ViewOutlineUpdater : ViewLayoutTypeUpdater
    {
        protected override bool OnIsChecked()
        {
            return IsChecked(8);
        }
    }

    class ViewSortUpdater : ViewLayoutTypeUpdater
    {
        protected override bool OnIsChecked()
        {
            return IsChecked(2);
        }
    }

    class ViewNoteUpdater : ViewLayoutTypeUpdater
    {
        protected override bool OnIsChecked()
        {
            return IsChecked(3);
        }
    }

    class ViewLayoutTypeUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// Reads the current frame anew on every call, so the result follows whichever frame is
        /// active when the state is queried.
        /// </summary>
        protected bool IsChecked(int viewType)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HslLayoutManager layoutManager = frame.LayoutManager;
            if (layoutManager == null)
            {
                return false;
            }

            int iLayoutType = layoutManager.GetActiveLayoutType();
            if (iLayoutType == viewType)
            {
                return true;
            }

            return false;
        }
    }
}
