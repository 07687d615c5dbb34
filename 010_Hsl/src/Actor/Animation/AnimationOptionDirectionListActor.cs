/*
 * Runs the frame action whose ID is 36272 plus the selected row of the sending list, so row 0 runs
 * 36272 and row 3 runs 36275. Nothing runs, and false is returned, when there is no current frame,
 * no List sender with an id, or no selection.
 */
using System.Windows;
using System.Windows.Threading;

using Hslwid = Hnc.Controls.Widgets;
using Hnc.Controls;
using Hnc.Frame;

using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Animation
{
    class AnimationOptionDirectionListActor : HslFrameActor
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
