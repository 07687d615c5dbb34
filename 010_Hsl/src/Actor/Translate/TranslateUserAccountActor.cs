/*
 * Runs the TranslateLogIn command through the actor manager, then refreshes the paid remaining
 * amount and updates the framework with 4096.
 */
using Hnc.Controls;
using HncParameterSetModule;

namespace Hsl.Actor.Translate
{
    class TranslateUserAccountActor  : HslActor
    {
        #region Protected Method
        protected override bool OnExecute(HncParameterSet set)
        {
            // The login command runs before the frame check, so it happens even when the method
            // then returns false.
            var command = HslApp.CommandManager.GetCommand("TranslateLogIn");
            HslApp.ActorManager.Run(command, null);

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            var translateManager = frame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return false;

            translateManager.RefreshPaidRemainAmount();
            HslApp.Framework.Update(4096);

            return true;
        }
        #endregion
    }
}
