/*
 * Opens the translator account's user-info page by passing the URL from a new session UI proxy to
 * TranslateUtil.ShellExecute, then returns true.
 */
using HncOfficeModule;
using HncParameterSetModule;

namespace Hsl.Actor.Translate
{
    class TranslateAccountManagementActor : HslActor
    {
        #region Protected Method
        protected override bool OnExecute(HncParameterSet set)
        {
            var proxyUi = new HncTranslatorSessionUIProxy();
            if (proxyUi == null)
                return false;

            TranslateUtil.ShellExecute(proxyUi.GetUserInfoUrl());

            return true;
        }
        #endregion
    }
}
