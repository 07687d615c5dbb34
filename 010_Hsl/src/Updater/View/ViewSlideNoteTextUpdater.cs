/*
 * Reports checked only when a current frame and its layout manager both exist and the manager says
 * the slide note text view is shown. A missing frame or manager makes the item unchecked.
 */
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Layout;

namespace Hsl.Updater.View
{
    class ViewSlideNoteTextUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame currFrame = HslApp.Instance.Current;

            if (currFrame == null)
            {
                return false;
            }

            HslLayoutManager manager = currFrame.LayoutManager;

            if (manager == null)
            {
                return false;
            }

            return manager.IsShowSlideNoteTextView();
        }
    }
}
