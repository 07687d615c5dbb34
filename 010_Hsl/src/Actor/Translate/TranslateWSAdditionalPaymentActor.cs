/*
 * Handles the request to pay for more translation. With a valid logged-in session, it opens the
 * payment page. With an invalid session, it warns, logs out and updates the framework. When no one
 * is logged in, it runs the TranslateLogIn command and refreshes the paid remaining amount.
 */
using Hnc.Controls;
using Hsl.Actor.Tool;
using HncOfficeModule;
using HncParameterSetModule;

namespace Hsl.Actor.Translate
{
    class TranslateWSAdditionalPaymentActor : HslActor
    {
        #region Protected Method
        protected override bool OnExecute(HncParameterSet set)
        {
            var proxyUi = new HncTranslatorSessionUIProxy();
            if (proxyUi != null)
            {
                // 로그인중이면 유료결제하기
                if (proxyUi.IsLogined()) 
                {
                    if (proxyUi.CheckValidSession())
                    {
                        TranslateUtil.ShellExecute(proxyUi.GetUserPaymentUrl());
                    }
                    else
                    {
                        HslApp.Framework.WarningMessage(HslApp.StringManager.GetString("IDS_TRANS_STATUS_INVALID_USER_TOKEN"), "");
                        NetfficeUtil.LogoutNetffice();
                        HslApp.Framework.Update(4096);
                    }
                }
                else // 로그인 하지 않았으면 로그인 실행
                {
                    var command = HslApp.CommandManager.GetCommand("TranslateLogIn");
                    HslApp.ActorManager.Run(command, null);

                    HslFrame frame = HslApp.Instance.Current;
                    if (frame != null && frame.FrameProxy.GetTranslateManager() != null)
                        frame.FrameProxy.GetTranslateManager().RefreshPaidRemainAmount();
                }
            }

            // This update with 4096 runs on every path, so the invalid-session path updates twice.
            HslApp.Framework.Update(4096);
            return true;
        }
        #endregion
    }
}
