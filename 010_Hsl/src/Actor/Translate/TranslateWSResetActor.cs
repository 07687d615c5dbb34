/*
 * Resets the translation state through the translate manager, then updates the frame window with
 * 4096. It fails when there is no frame or no manager.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using HncParameterSetModule;

namespace Hsl.Actor.Translate
{
    class TranslateWSResetActor : HslActor
    {
        #region Protected Method
        protected override bool OnExecute(HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            var translateManager = frame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return false;

            translateManager.OnTranslateReset();
            frame.FrameWindow.Update(4096);

            return true;
        }
        #endregion
    }
}
