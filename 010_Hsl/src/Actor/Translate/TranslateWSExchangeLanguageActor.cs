/*
 * Swaps the source and target languages. The old translation language text is selected in the
 * document combo. The translation combo is then refilled with the languages the manager offers for
 * that source, and the old document language is selected there if present. Combo indices, not
 * text, are sent to the manager as both language codes.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HncOfficeModule;

namespace Hsl.Actor.Translate
{
    class TranslateWSExchangeLanguageActor : TranslateLanguageBaseActor
    {
        #region Protected Method
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            var translateManager = frame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return false;

            string orgDocLangStr = docLangCombo.Text;
            string orgTranLangStr = translateLangCombo.Text;            
            // Empty text in either combo stops the swap before anything changes.
            if (string.IsNullOrEmpty(orgDocLangStr) || string.IsNullOrEmpty(orgTranLangStr))
                return false;

            // The old target becomes the new source. FindString can return -1 when it is not
            // found, and then nothing is changed.
            int index = docLangCombo.FindString(orgTranLangStr);
            if (index == -1)
                return false;
            docLangCombo.SelectedIndex = index;
            translateManager.SetDocumentLanguageCode(index);

            // The target list depends on the new source, so it is rebuilt before matching. For
            // example, swapping source A and target B selects B as the source, loads B's targets,
            // then selects A if that list contains it.
            string[] translateLanguage = translateManager.GetTranslateLanguage(index);
            translateLangCombo.RemoveAll();
            foreach (string lang in translateLanguage)            
                translateLangCombo.AddItem(new Data(lang, (Image)null, (object)null));

            int tranIdx = translateLangCombo.FindString(orgDocLangStr);
            if (tranIdx != -1)
                translateLangCombo.SelectedIndex = tranIdx;
            else 
            {
                // When the old source is not a valid target, index 0 is selected and that index is
                // still sent to the manager.
                tranIdx = 0; // 'Select Language'
                translateLangCombo.SelectedIndex = tranIdx;
            }
            translateManager.SetTranslateLanguageCode(tranIdx);

            return true;
        }
        #endregion
    }
}
