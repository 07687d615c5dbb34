/*
 * Collapses the widget when the TFOffice option is set and shows it otherwise, applying this after
 * the base visibility logic so it takes precedence.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls;

namespace Hsl.Updater.Tool
{
    /// <summary>
    ///  번체/간체 변환에 대한 Updater 입니다.
    /// </summary>
    class ToggleKoreanChineseUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            if (widget.Engine.Framework.IsOption(OptionDef.TFOffice))
            {
                widget.Visibility = BaseDef.Visibility.Collapsed;
            }
            else
            {
                widget.Visibility = BaseDef.Visibility.Visible;
            }
        }
    }
}
