/*
 * Runs frame action 36272 plus an index taken from the event instead of the list's SelectedIndex.
 * The event must carry exactly one added data item, which is cast to int, so an added item of 2
 * runs 36274. Otherwise it returns false.
 */
using System.Windows.Threading;
using Hnc.Controls;

namespace Hsl.Actor.Animation
{
    class AnimationOptionFontStyleListActor : HslFrameActor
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
            if (args.AddedDatas.Count != 1)
            {
                return false;
            }
            int listIndex = (int)args.AddedDatas[0];
            if (listIndex < 0)
            {
                return false;
            }
            int actorIndex = 36272 + listIndex;

            return frame.ExecuteAction(actorIndex);
        }
    }
}
