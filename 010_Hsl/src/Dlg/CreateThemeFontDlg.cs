/*
 * Runs a dialog for picking the title and body fonts of a theme for three script groups (east
 * Asian, Latin, complex), with one preview widget per group. Setup fills the font combos from the
 * current frame's text font helper and binds each combo to the Set item whose number is its ItemId
 * value. Outside the Korean locale, the first pair of combos gets Latin fonts and the second pair
 * gets east Asian ones, and their captions and preview types are swapped to match. Every combo
 * change, by command or by typed text, redraws the preview for its group. The preview reads the
 * chosen names back from the Set, not from the combos.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls;
using AttrType = Hnc.Controls.AttrType;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls;
using Hnc.Office.Dlg;
using HslAppModule;

namespace Hsl.Dlg
{
    /// <summary>
    /// Dialog whose whole state lives in the inherited Set; controls are found by the ItemId member
    /// name and Set items are reached by the ItemId number.
    /// </summary>
    sealed class CreateThemeFontDlg : ParameterSetDlg
    {
        public CreateThemeFontDlg(Engine engine) : base(engine, "hshow_theme_font_dlg.xml")
        {
            
        }

        #region Event Method

        /// <summary>
        /// Order matters: InitFontFaceNameCtrl fills and binds the combos and may swap preview
        /// Types, so it must run before the three DrawPreview calls, which pick their Set items
        /// from those Types.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            InitFontFaceNameCtrl();
            
            // In any other locale, the group with id IDC_KoreanFont is collapsed; this test goes
            // through Engine.Framework, while InitFontFaceNameCtrl uses HslApp.Framework.
            if (Engine.Framework.IsKoKR() == false)
            {
                var control = Find("IDC_KoreanFont", true) as GroupBox;
                if (control != null) control.Visibility = AttrType.Visibility.Collapsed;
            }

            InitCommanding();

            // The number passed here is SetId.Main, which is 0, the same value as IDC_UserCustom.
            Binder.BindEdit(Find(ItemId.IDC_UserCustom.ToString(), true) as ITextEditable, Set, (int)SetId.Main,
                false);

            // Each preview is drawn once from the values the Set holds right after binding, before
            // the user changes anything.
            DrawPreviewEaFont();
            DrawPreviewLatinFont();
            DrawPreviewComplexFont();

            var edit = Find(ItemId.IDC_UserCustom.ToString(), true) as Edit;
            if (edit != null) edit.Focus();
        }

        /// <summary>
        /// Each Commanding and TextChanged handler only redraws the preview of its group: Ea
        /// handlers are wired to the Korean-named combos, Latin handlers to the English-named ones,
        /// and Complex handlers to the complex ones.
        /// </summary>
        private void EaMajorCombo_Commanding(object sender, EventArgs e)
        {
            DrawPreviewEaFont();
        }

        private void EaMinorCombo_Commanding(object sender, EventArgs e)
        {
            DrawPreviewEaFont();
        }

        private void LatinMajorCombo_Commanding(object sender, EventArgs e)
        {
            DrawPreviewLatinFont();
        }

        private void LatinMinorCombo_Commanding(object sender, EventArgs e)
        {
            DrawPreviewLatinFont();
        }

        private void ComplexMajorCombo_Commanding(object sender, EventArgs e)
        {
            DrawPreviewComplexFont();
        }

        private void ComplexMinorCombo_Commanding(object sender, EventArgs e)
        {
            DrawPreviewComplexFont();
        }

        /// <summary>
        /// The TextChanged handlers redraw on typed text as well, so the preview also follows a
        /// name that is typed instead of chosen.
        /// </summary>
        private void EaMajorCombo_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            DrawPreviewEaFont();
        }

        private void EaMinorCombo_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            DrawPreviewEaFont();
        }

        private void LatinMajorCombo_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            DrawPreviewLatinFont();
        }

        private void LatinMinorCombo_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            DrawPreviewLatinFont();
        }

        private void ComplexMajorCombo_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            DrawPreviewComplexFont();
        }

        private void ComplexMinorCombo_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            DrawPreviewComplexFont();
        }

        #endregion

        #region InitDialog Method

        /// <summary>
        /// Fills the six font combos. If the frame, the helper, or any of the four Korean- or
        /// English-named combos is missing, it returns before filling any combo, the complex ones
        /// included. The two complex combos are then filled separately, each only when found.
        /// </summary>
        private void InitFontFaceNameCtrl()
        {
            var frame = HslApp.Instance.Current;
            if (frame == null) return;

            var textFontHelper = frame.GetTextFontHelper();
            if (textFontHelper == null) return;

            var toKoreanTitleCombo = Find(ItemId.IDC_KoreanTitleFont.ToString(), true) as Combo;
            if (toKoreanTitleCombo == null) return;

            var toKoreanBodyCombo = Find(ItemId.IDC_KoreanBodyFont.ToString(), true) as Combo;
            if (toKoreanBodyCombo == null) return;

            var toEnglishTitleCombo = Find(ItemId.IDC_EnglishTitleFont.ToString(), true) as Combo;
            if (toEnglishTitleCombo == null) return;

            var toEnglishBodyCombo = Find(ItemId.IDC_EnglishBodyFont.ToString(), true) as Combo;
            if (toEnglishBodyCombo == null) return;

            // In the Korean locale, each combo gets the font list its name suggests and binds to
            // the item with the same name.
            if (HslApp.Framework.IsKoKR())
            {
                InitFontNameCtrl(toKoreanTitleCombo, textFontHelper.GetEastAsianFonts(), (int) ItemId.IDC_KoreanTitleFont);
                InitFontNameCtrl(toKoreanBodyCombo, textFontHelper.GetEastAsianFonts(), (int) ItemId.IDC_KoreanBodyFont);
                InitFontNameCtrl(toEnglishTitleCombo, textFontHelper.GetLatinFonts(), (int) ItemId.IDC_EnglishTitleFont);
                InitFontNameCtrl(toEnglishBodyCombo, textFontHelper.GetLatinFonts(), (int) ItemId.IDC_EnglishBodyFont);
            }
            else
            {
                // In other locales, the Korean-named group shows the English-font caption and the
                // English-named group shows the Korean one; this happens only if both groups are
                // found.
                var koreanFontGroup = Find("IDC_KoreanFontGroup", true) as GroupBox;
                var englishFontGroup = Find("IDC_EnglishFontGroup", true) as GroupBox;
                if (koreanFontGroup != null && englishFontGroup != null)
                {
                    koreanFontGroup.Caption = HslApp.StringManager.GetString("IDS_EnglishFont", false);
                    englishFontGroup.Caption = HslApp.StringManager.GetString("IDS_KoreanFont", false);
                }

                // The preview Types swap as well, so DrawPreviewEaFont reads the English items and
                // DrawPreviewLatinFont reads the Korean ones.
                var toPreviewEa = Find(ItemId.IDC_PreviewEaFont.ToString(), true) as Controls.Widget.HslPreviewThemeFontWidget;
                var toPreviewLatin = Find(ItemId.IDC_PreviewLatinFont.ToString(), true) as Controls.Widget.HslPreviewThemeFontWidget;
                if (toPreviewEa != null && toPreviewLatin != null)
                {
                    toPreviewEa.Type = Controls.Widget.HslPreviewThemeFontWidget.LanguageType.LATIN;
                    toPreviewLatin.Type = Controls.Widget.HslPreviewThemeFontWidget.LanguageType.EA;
                }

                // Trace: the combo with id IDC_KoreanTitleFont gets Latin fonts and binds to item
                // 3 (IDC_EnglishTitleFont); the preview with id IDC_PreviewEaFont, now typed
                // LATIN, reads item 3, so it shows the font chosen in that first combo.
                InitFontNameCtrl(toKoreanTitleCombo, textFontHelper.GetLatinFonts(), (int) ItemId.IDC_EnglishTitleFont);
                InitFontNameCtrl(toKoreanBodyCombo, textFontHelper.GetLatinFonts(), (int) ItemId.IDC_EnglishBodyFont);
                InitFontNameCtrl(toEnglishTitleCombo, textFontHelper.GetEastAsianFonts(), (int) ItemId.IDC_KoreanTitleFont);
                InitFontNameCtrl(toEnglishBodyCombo, textFontHelper.GetEastAsianFonts(), (int) ItemId.IDC_KoreanBodyFont);
            }

            // The complex combos get complex fonts in every locale, bound to items 5 and 6.
            var toComplexTitleFonts = Find(ItemId.IDC_ComplexTitleFont.ToString(), true) as Combo;
            if (toComplexTitleFonts != null)
            {
                InitFontNameCtrl(toComplexTitleFonts, textFontHelper.GetComplexFonts(), (int) ItemId.IDC_ComplexTitleFont);
            }

            var toComplexBodyFonts = Find(ItemId.IDC_ComplexBodyFont.ToString(), true) as Combo;
            if (toComplexBodyFonts != null)
            {
                InitFontNameCtrl(toComplexBodyFonts, textFontHelper.GetComplexFonts(), (int) ItemId.IDC_ComplexBodyFont);
            }
        }

        /// <summary>
        /// Adds one entry per font, with an icon that the font list manager gives for the image
        /// index the helper derives from the name and its bool flag, then binds the combo to Set
        /// item itemID. A missing frame, helper, OfficeControlEngine or manager makes it return
        /// with the combo untouched. A null font list leaves the combo empty and unbound.
        /// </summary>
        private void InitFontNameCtrl(Combo combo, List<KeyValuePair<string, bool>> fontNames, int itemID)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null) return;

            var textFontHelper = frame.GetTextFontHelper();
            if (textFontHelper == null) return;

            var officeControlEngine = HslApp.ControlEngine as OfficeControlEngine;
            if (officeControlEngine == null) return;

            var fontListInfoManager = officeControlEngine.FontListInfoManager;
            if (fontListInfoManager == null) return;

            if (combo == null) return;

            if (fontNames != null)
            {
                foreach (var fontName in fontNames)
                {
                    // The entry carries the font name as its text and the icon as its image; the
                    // third argument is null.
                    var data = new Data(fontName.Key,
                        fontListInfoManager.GetFontTypeImage(textFontHelper.GetFontImageIndex(fontName.Key, fontName.Value)), null);
                    combo.AddItem(data);
                }
                // Binding runs once per combo, after all of its items have been added.
                Binder.BindEdit(combo, Set, itemID, false);
            }
        }

        #endregion

        #region Register Handler

        /// <summary>
        /// Hooks both Commanding and TextChanged on each combo that is found. The Korean-named
        /// combos always go to the Ea handlers, so after the non-Korean swap they hold Latin fonts
        /// but still redraw the preview with id IDC_PreviewEaFont, which is then typed LATIN.
        /// </summary>
        private void InitCommanding()
        {
            var eaMajorCombo = Find(ItemId.IDC_KoreanTitleFont.ToString(), true) as Combo;
            if (eaMajorCombo != null)
            {
                eaMajorCombo.Commanding += EaMajorCombo_Commanding;
                eaMajorCombo.TextChanged += EaMajorCombo_TextChanged;
            }

            var eaMinorCombo = Find(ItemId.IDC_KoreanBodyFont.ToString(), true) as Combo;
            if (eaMinorCombo != null)
            {
                eaMinorCombo.Commanding += EaMinorCombo_Commanding;
                eaMinorCombo.TextChanged += EaMinorCombo_TextChanged;
            }

            var latinMajorCombo = Find(ItemId.IDC_EnglishTitleFont.ToString(), true) as Combo;
            if (latinMajorCombo != null)
            {
                latinMajorCombo.Commanding += LatinMajorCombo_Commanding;
                latinMajorCombo.TextChanged += LatinMajorCombo_TextChanged;
            }

            var latinMinorCombo = Find(ItemId.IDC_EnglishBodyFont.ToString(), true) as Combo;
            if (latinMinorCombo != null)
            {
                latinMinorCombo.Commanding += LatinMinorCombo_Commanding;
                latinMinorCombo.TextChanged += LatinMinorCombo_TextChanged;
            }

            var complexMajorCombo = Find(ItemId.IDC_ComplexTitleFont.ToString(), true) as Combo;
            if (complexMajorCombo != null)
            {
                complexMajorCombo.Commanding += ComplexMajorCombo_Commanding;
                complexMajorCombo.TextChanged += ComplexMajorCombo_TextChanged;
            }

            var complexMinorCombo = Find(ItemId.IDC_ComplexBodyFont.ToString(), true) as Combo;
            if (complexMinorCombo != null)
            {
                complexMinorCombo.Commanding += ComplexMinorCombo_Commanding;
                complexMinorCombo.TextChanged += ComplexMinorCombo_TextChanged;
            }
        }

        #endregion

        #region Preview

        /// <summary>
        /// Picks the Set items from the widget's Type, not from its id: the Korean items by
        /// default, the English items when Type is LATIN. The widget keeps both names, and
        /// InvalidateVisual asks for a redraw.
        /// </summary>
        private void DrawPreviewEaFont()
        {
            var preview = Find(ItemId.IDC_PreviewEaFont.ToString(), true) as Controls.Widget.HslPreviewThemeFontWidget;
            if (preview != null)
            {
                int nSetIdMajorFont = (int) ItemId.IDC_KoreanTitleFont;
                int nSetIdMinorFont = (int) ItemId.IDC_KoreanBodyFont;
                if (preview.Type == Controls.Widget.HslPreviewThemeFontWidget.LanguageType.LATIN)
                {
                    nSetIdMajorFont = (int) ItemId.IDC_EnglishTitleFont;
                    nSetIdMinorFont = (int) ItemId.IDC_EnglishBodyFont;
                }

                preview.MajorFontName = Set.GetString(nSetIdMajorFont);
                preview.MinorFontName = Set.GetString(nSetIdMinorFont);
                preview.InvalidateVisual();
            }
        }

        /// <summary>
        /// Mirror of DrawPreviewEaFont: the English items by default, the Korean items when Type is
        /// EA.
        /// </summary>
        private void DrawPreviewLatinFont()
        {
            var preview = Find(ItemId.IDC_PreviewLatinFont.ToString(), true) as Controls.Widget.HslPreviewThemeFontWidget;
            if (preview != null)
            {
                int nSetIdMajorFont = (int) ItemId.IDC_EnglishTitleFont;
                int nSetIdMinorFont = (int) ItemId.IDC_EnglishBodyFont;
                if (preview.Type == Controls.Widget.HslPreviewThemeFontWidget.LanguageType.EA)
                {
                    nSetIdMajorFont = (int) ItemId.IDC_KoreanTitleFont;
                    nSetIdMinorFont = (int) ItemId.IDC_KoreanBodyFont;
                }

                preview.MajorFontName = Set.GetString(nSetIdMajorFont);
                preview.MinorFontName = Set.GetString(nSetIdMinorFont);
                preview.InvalidateVisual();
            }
        }

        /// <summary>
        /// Complex fonts are never swapped, so this preview always reads items 5 and 6.
        /// </summary>
        private void DrawPreviewComplexFont()
        {
            var preview = Find(ItemId.IDC_PreviewComplexFont.ToString(), true) as Controls.Widget.HslPreviewThemeFontWidget;
            if (preview != null)
            {
                int nSetIdMajorFont = (int) ItemId.IDC_ComplexTitleFont;
                int nSetIdMinorFont = (int) ItemId.IDC_ComplexBodyFont;
                
                preview.MajorFontName = Set.GetString(nSetIdMajorFont);
                preview.MinorFontName = Set.GetString(nSetIdMinorFont);
                preview.InvalidateVisual();
            }
        }
        #endregion

        public enum SetId
        {
            Main
        }

        /// <summary>
        /// Member names act as control ids through ToString, and their values act as Set item
        /// numbers through the int cast, so renaming or reordering members changes what Find and
        /// the Set calls reach; values run from -1 (None) to 9.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            IDC_UserCustom,
            IDC_KoreanTitleFont,
            IDC_KoreanBodyFont,
            IDC_EnglishTitleFont,
            IDC_EnglishBodyFont,
            IDC_ComplexTitleFont,
            IDC_ComplexBodyFont,
            IDC_PreviewEaFont,
            IDC_PreviewLatinFont,
            IDC_PreviewComplexFont
        }
    }
}
