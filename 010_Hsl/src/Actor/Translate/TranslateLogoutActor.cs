/*
 * Logs out of the translation session after the user confirms a warning message. Nothing happens
 * when no one is logged in. The run fails early if there is no frame or translate manager.
 */
using Hnc.Controls;
using Hsl.Actor.Tool;
using HncOfficeModule;
using HncParameterSetModule;

namespace Hsl.Actor.Translate
{
    class TranslateLogOutActor : HslActor
    {
        #region Protected Method
        protected override bool OnExecute(HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            var proxyUi = new HncTranslatorSessionUIProxy();
            if (proxyUi == null)
                return false;

            var translateManager = frame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return false;

            if (proxyUi.IsLogined())
            {
                // Only a warning result of 1 counts as confirmation. The logout and the framework
                // update with 4096 run only in that case.
                if (HslApp.Framework.WarningMessage(HslApp.StringManager.GetString("IDS_LogoutMsg", ContainerType.STATIC_TEXTBOX),
                    HslApp.ControlEngine.StringManager.AppName, 1) == 1)
                {
                    NetfficeUtil.LogoutNetffice();
                    HslApp.Framework.Update(4096);
                }
            }

            return true;
        }
        #endregion
    }
}
