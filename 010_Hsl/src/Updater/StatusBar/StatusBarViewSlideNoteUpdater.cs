/*
 * Shows the slide-note view button only in the Slide and Slide_Picture layouts when the slide-note
 * menu option is on. The button is checked when that option is on and the layout manager reports
 * that the note text view is showing.
 */
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class StatusBarViewSlideNoteUpdater : HslCheckableUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            // Every other layout type, Empty included, collapses the button regardless of the menu
            // flag.
            switch (frame.LayoutManager.GetActiveLayoutType())
            {
                case (int)HslLayoutType.Slide:
                case (int)HslLayoutType.Slide_Picture:
                    if (frame.StatusBarState.IsStatusBarSlideNoteMenu)
                    {
                        widget.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        widget.Visibility = Visibility.Collapsed;
                    }
                    break;
                default:
                    widget.Visibility = Visibility.Collapsed;
                    break;
            }
        }


        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            // Both conditions must hold: with the option off the result is false, even while the
            // note text view is showing.
            if (frame.StatusBarState.IsStatusBarSlideNoteMenu)
            {
                var lm = frame.LayoutManager;
                // A missing layout manager reports unchecked instead of querying the note view.
                if (lm == null)
                {
                    return false;
                }

                return lm.IsShowSlideNoteTextView();
            }

            return false;
        }
    }
}
