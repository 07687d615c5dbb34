/*
 * Opens the expert translation page by passing the URL from a new session UI proxy to
 * TranslateUtil.ShellExecute, then returns true.
 */
using HncOfficeModule;
using HncParameterSetModule;

namespace Hsl.Actor.Translate
{
    class TranslateExpertActor : HslActor
    {
        #region Protected Method
        protected override bool OnExecute(HncParameterSet set)
        {
            var proxyUi = new HncTranslatorSessionUIProxy();
            if (proxyUi == null)
                return false;

            TranslateUtil.ShellExecute(proxyUi.GetExpertTranslationUrl());

            return true;
        }
        #endregion
    }
}
