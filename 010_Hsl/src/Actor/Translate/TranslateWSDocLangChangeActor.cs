/*
 * Sends the document-language combo's selected index to the translate manager as the document
 * language code. It uses the static combo set by TranslateLanguageBaseActor.OnInit.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using HncOfficeModule;

namespace Hsl.Actor.Translate
{
    class TranslateWSDocLangChangeActor : TranslateLanguageBaseActor
    {
        #region Protected Method
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            if (frame.FrameProxy.GetTranslateManager() == null)
                return false;

            frame.FrameProxy.GetTranslateManager().SetDocumentLanguageCode(docLangCombo.SelectedIndex);

            return true;
        }
        #endregion
    }
}
