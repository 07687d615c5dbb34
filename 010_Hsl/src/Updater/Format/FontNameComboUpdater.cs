/*
 * Keeps the font-name combo box in step with the text at the current position. While its drop-down
 * is closed, the box text is replaced by the current font face name. In every case, the type icon
 * is chosen from the box text and from whether that font is safe. The update stops quietly if
 * there is no current frame, if the widget is not a FontNameCombo, or if either helper is missing.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hsl;
using HslAppModule;

namespace Hsl.Updater.Format
{
    //======================================================================
    // 字符名称的组合框的更新器:
    //======================================================================
    internal class FontNameComboUpdater : HslUpdater
    {
        //
        // 定义字符名称的类型
        //
        private const int safeFontImageIndex = 6;
        private const int nonSafeFontImageIndex = 13;

        //------------------------------------------------------------
        // OnUpdate: 
        //------------------------------------------------------------
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return;

            Hnc.Office.Controls.Widgets.FontNameCombo fontCombo = widget as Hnc.Office.Controls.Widgets.FontNameCombo;
            if (null == fontCombo)
                return;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return;

            HslTextFontHelper textFontHelper = frame.GetTextFontHelper();
            if (null == textFontHelper)
                return;


            // The text is replaced only while the list is closed. With the list open the existing
            // text is kept, and the icon below is still refreshed from that text.
            if (false == fontCombo.IsDropDownOpen)
            {
                // 根据当前高亮处的文字内容，来设置编辑框的文本
                fontCombo.Text = uihelper.GetCurrentFontFaceName();
            }

            // 根据字符名称，设置字符的类型图标
            fontCombo.SetTypeIcon(textFontHelper.GetFontImageIndex(fontCombo.Text, textFontHelper.IsSafeFont(fontCombo.Text)));
        }
    }
}
