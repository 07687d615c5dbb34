/*
 * Resets the translation state, then stores the translation-language combo's selected index as the
 * translation language code. It uses the static combo from TranslateLanguageBaseActor and fails
 * without a frame or translate manager.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using HncOfficeModule;

namespace Hsl.Actor.Translate
{
    class TranslateWSTranslateLangChangeActor : TranslateLanguageBaseActor
    {
        #region Protected Method
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            if (frame.FrameProxy.GetTranslateManager() == null)
                return false;

            frame.FrameProxy.GetTranslateManager().OnTranslateReset();
            frame.FrameProxy.GetTranslateManager().SetTranslateLanguageCode(translateLangCombo.SelectedIndex);

            return true;
        }
        #endregion
    }
}
