
/*
 * Runs the base execution first, so the memo info refresh requested on the frame window follows
 * it. The refresh is skipped without a frame or window, and the base result is returned unchanged.
 */
using HncParameterSetModule;

namespace Hsl.Actor.SlideShow
{
    class RemoveRecordTimeCurrentPageActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            bool ret = base.OnExecute(set);
            HslFrame frame = HslApp.Instance.Current;
            if (null != frame && null != frame.FrameWindow)
            {
                frame.FrameWindow.Update((int)HslUpdateType.UpdateMemoInfo);
            }
            return ret;
        }
    }
}
