using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Insert
{
    /// <summary>
    /// 화면 캡처 메뉴(화면 캡처 입력 Menu, Toolbar 버튼)에 대한 Updater 입니다.
    /// </summary>
    class InsertScreenShotButtonUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// 해당 위젯의 보이기 유무를 반환합니다.
        /// </summary>
        /// <param name="widget">위젯</param>
        /// <returns>보이기 유무</returns>
        public bool IsVisible(Widget widget)
        {
            // The DisableScreenshot option hides both the menu item and the toolbar button.
            if (HslApp.Framework.IsOption(OptionDef.DisableScreenshot))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 버튼의 보이기 상태를 결정합니다.
        /// </summary>
		protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
		{
            // The base OnVisible is not called, so the option alone decides visibility.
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
