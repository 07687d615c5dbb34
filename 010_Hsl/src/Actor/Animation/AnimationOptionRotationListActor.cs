/*
 * Runs frame action 36272 plus the list's selected row plus a fixed offset of 2, so row 0 runs
 * 36274 and row 1 runs 36275. It returns false for a missing frame, a non-List sender, a null id
 * or no selection.
 */
using System.Windows.Threading;
using Hnc.Controls;

namespace Hsl.Actor.Animation
{
    class AnimationOptionRotationListActor : HslFrameActor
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

            int tempListIndex = 2;
            return frame.ExecuteAction(36272 + listIndex + tempListIndex);
        }
    }
}
