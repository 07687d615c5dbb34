/*
 * Maps the selected row of the sending list to a frame action ID and runs it: row n runs action
 * 36288 + n, so row 2 runs 36290. It returns false without a current frame, with a non-List sender
 * or a null list id, or when nothing is selected.
 */
using System.Windows.Threading;
using Hnc.Controls;

namespace Hsl.Actor.Animation
{
    class AnimationOpacityOptionPropertyListActor : HslFrameActor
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
            int actorIndex = 36288 + listIndex;

            return frame.ExecuteAction(actorIndex);
        }
    }
}
