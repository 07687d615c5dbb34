/*
 * Sends the repeat choice of the sending list to the current frame as set action 36264, with the
 * effect number in item 16384 of a 707 set. Rows 0, 1 and 2 map to 101, 100 and 102, so the first
 * row is not the lowest number. Any higher row keeps the initial 0.
 */
using Hnc.Controls;

namespace Hsl.Actor.Animation
{
    class AnimationOptionRepeatListActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            int nSetId = 36264;
            int nAnimation = 0;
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

            if (listIndex == 0)
            {
                nAnimation = 101;
            }
            else if (listIndex == 1)
            {
                nAnimation = 100;
            }
            else if (listIndex == 2)
            {
                nAnimation = 102;
            }

            var HncPSA = new HncParameterSetModule.HncParameterSet(707);
            HncPSA.SetUInt(16384, 9, nAnimation);
            HncPSA.SetUInt(16385, 6, 0);
            // The action's result is returned after the set is disposed.
            bool ret = frame.ExecuteSetAction(nSetId, HncPSA);
            HncPSA.Dispose();
            HncPSA = null;
            return ret;
        }
    }
}
