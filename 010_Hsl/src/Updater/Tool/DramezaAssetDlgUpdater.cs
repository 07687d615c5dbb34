using Hnc.Controls.Widgets;
using Hnc.Controls;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 에셋 첨부하기 버튼에 대한 Updater 입니다.
    /// </summary>
    class DramezaAssetDlgUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// 해당 위젯의 보이기 유무를 반환합니다.
        /// </summary>
        /// <param name="widget">위젯</param>
        /// <returns>보이기 유무</returns>
        public bool IsVisible(Widget widget)
        {
            // Hidden if either online services are disabled or TFOffice is set.
            if (widget.Engine.Framework.IsOption(OptionDef.DisableOnlineService) || widget.Engine.Framework.IsOption(OptionDef.TFOffice))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 버튼의 보이기 상태를 결정합니다.
        /// </summary>
        /// <param name="widget">Updater Widget</param>
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);
	        // The IsVisible result replaces whatever visibility the base set.
	        if(!IsVisible(widget))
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
