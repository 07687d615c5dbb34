/*
 * Refreshes the paid remaining translation amount held by the current frame's translate manager,
 * and fails when there is no frame or no manager.
 */
using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace Hsl.Actor.Translate
{
    class TranslateRefreshActor : HslActor
    {
        #region Protected Method
        protected override bool OnExecute(HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            if (frame.FrameProxy.GetTranslateManager() == null)
                return false;

            frame.FrameProxy.GetTranslateManager().RefreshPaidRemainAmount();
            return true;
        }
        #endregion
    }
}
