/*
 * Runs frame action 36272 plus the selected row of the sending list; for example row 1 runs 36273.
 * It returns false when the frame, the List sender, its id or a non-negative selection is missing.
 */
using System.Windows.Threading;
using Hnc.Controls;

namespace Hsl.Actor.Animation
{
    class AnimationOptionFontSizeListActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            var list = args.Sender as Hnc.Controls.Widgets.List;
            if (list == null || list.Id == null)
            {
                return false;
            }
            int listIndex = list.SelectedIndex;
            if (listIndex < 0)
            {
                return false;
            }
            int actorIndex = 36272 + listIndex;

            return frame.ExecuteAction(actorIndex);
        }
    }
}
