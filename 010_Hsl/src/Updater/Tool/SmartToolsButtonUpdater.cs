/*
 * Hides the smart tools button when the LightSize and TFOffice options are both set, or when
 * DisableOnlineService is set; in every other case it shows the button.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 스마트도구 버튼에 대한 Updater 입니다.
    /// </summary>
    class SmartToolsButtonUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// 해당 위젯의 보이기 유무를 반환합니다.
        /// </summary>
        /// <param name="widget">위젯</param>
        /// <returns>보이기 유무</returns>
        public bool IsVisible(Widget widget)
        {
            // For example, LightSize alone keeps the button visible, LightSize with TFOffice hides
            // it, and DisableOnlineService by itself also hides it.
            if ((widget.Engine.Framework.IsOption(OptionDef.LightSize) && widget.Engine.Framework.IsOption(OptionDef.TFOffice))
                || widget.Engine.Framework.IsOption(OptionDef.DisableOnlineService))
            {
                return false;
            }

            return true;
        }

        protected override void OnVisible(Widget widget)
        {
            // The base visibility logic runs first, and the IsVisible result then overrides it.
            base.OnVisible(widget);

            if (!IsVisible(widget))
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
