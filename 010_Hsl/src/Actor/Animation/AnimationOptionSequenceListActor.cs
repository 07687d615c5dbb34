/*
 * Runs one of frame actions 36283, 36284 or 36285 for rows 0, 1 and 2 of the sending list. The
 * initial value makes any higher row run 36283 as well. A missing frame, a non-List sender, a null
 * id or no selection returns false without running anything.
 */
using System.Windows.Threading;
using Hnc.Controls;


namespace Hsl.Actor.Animation
{
    class AnimationOptionSequenceListActor : HslFrameActor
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
            int actorIndex = 36283;
            if (listIndex == 0)
            {
                actorIndex = 36283;
            }
            else if(1 == listIndex)
            {
                actorIndex = 36284;
            }
            else if(2 == listIndex)
            {
                actorIndex = 36285;
            }

            return frame.ExecuteAction(actorIndex);
        }
    }
}
