/*
 * Base class for the language-combo commands. OnInit finds the document-language and
 * translation-language combos in the current frame's workspace and keeps them in static fields.
 * Initialization fails if either combo is missing.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Translate
{
    class TranslateLanguageBaseActor : HslFrameActor
    {
        #region Fields
        /// <summary>
        /// These fields are static, so every derived actor shares the combos found by the most
        /// recent OnInit. Subclasses read them in OnRun without a null check.
        /// </summary>
        protected static Combo docLangCombo;
        protected static Combo translateLangCombo;
        #endregion

        #region Constructor
        public TranslateLanguageBaseActor() { }
        #endregion

        #region Protected Method
        protected override bool OnInit(HslCommand command)
        {
            if (!base.OnInit(command))
                return false;

            docLangCombo = TranslateUtil.FindControl("IDC_DOCUMENT_LANGUAGE", true) as Combo;
            if (docLangCombo == null)
                return false;

            translateLangCombo = TranslateUtil.FindControl("IDC_TRANSLATE_LANGUAGE", true) as Combo;
            if (translateLangCombo == null)
                return false;

            return true;
        }
        #endregion
    }
}
