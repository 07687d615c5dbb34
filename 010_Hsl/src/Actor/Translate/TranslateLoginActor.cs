/*
 * Logs in to the online service used for translation. If a session exists but fails its validity
 * check, it logs out first. It then attempts a login, and a successful login updates the framework
 * with 4096.
 */
using Hnc.Controls;
using Hsl.Actor.Tool;
using HncOfficeModule;
using HncParameterSetModule;

namespace Hsl.Actor.Translate
{
    class TranslateLogInActor : HslActor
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
            if (proxyUi.IsLogined())
            {
                // 인증서가 유효한지 체크(주기적으로 인증이 필요한 셋팅에서 동작)
                if (!proxyUi.CheckValidSession())
                    NetfficeUtil.LogoutNetffice();
            }
            // The login is attempted whether or not a valid session was already present.
            if (NetfficeUtil.LoginNetffice())
                HslApp.Framework.Update(4096);
            
            return true;
        }
        #endregion
    }
}
