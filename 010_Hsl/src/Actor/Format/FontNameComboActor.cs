/*
 * Applies the font picked in a font-name combo to the current frame and, on success, records it in
 * the recent-font list for the combo's category.
 */
using Hnc.Controls;
using Hnc.Office.Controls.Widgets;
using Hnc.Office.Controls.Manager;
using Hnc.Office.Controls;
using HncParameterSetModule;
using Hsl.Define;
using HslAppModule;
using Hnc.Office.Util;

namespace Hsl.Actor.Format
{
	/// <summary>
	/// 字体名称下拉Actor
	/// </summary>
	class FontNameComboActor : HslFrameActor
	{
        private const int maxCount = 5;

        protected override bool OnRun(RunEventArgs args)
		{
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return false;

            FontNameCombo control = args.Sender as FontNameCombo;
            // BindTag is required because its text is used both for the theme/user category test
            // and as the category passed to AddRecentFont.
            if (control == null || control.SelectedItem == null || control.BindTag == null)
                return false;

            Hnc.Office.Controls.FontData fontData = control.SelectedItem;

            HncParameterSet set = uiHelper.GetTextFontFaceNameSet(fontData.Caption);
            bool ret = false;
            ret = frame.ExecuteSetAction(this.ActionId, set);
            if (ret)
            {
                set.Dispose();
                set = null;

                // Fonts from theme or user categories are not added to the recent list. Other
                // fonts are added with the caption, font type and current language index, passing
                // maxCount (5).
                if (!(HslApp.ControlEngine as OfficeControlEngine).FontListInfoManager.IsThemeOrUserCategory(control.BindTag.ToString()))
                    HslApp.RecentManager.AddRecentFont(HslApp.PathManager.AppName, control.BindTag.ToString(), new FontInfo(fontData.Caption, fontData.FontType, (HslApp.ControlEngine as OfficeControlEngine).FontListInfoManager.LanguageIndex), maxCount);
            }
            else
                return false;

            return true;
        }
	}
}
