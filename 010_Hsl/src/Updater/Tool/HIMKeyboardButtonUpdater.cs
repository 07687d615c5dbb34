using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 화상 키보드 표시/숨기기 메뉴에 대한 Updater 입니다.
    /// </summary>
    internal class HIMKeyboardButtonUpdater : HslUpdater, IOptionalVisibility
    {        /// <summary>
        /// 해당 위젯의 보이기 유무를 반환합니다.
        /// </summary>
        /// <param name="widget">위젯</param>
        /// <returns>보이기 유무</returns>
        public bool IsVisible(Widget widget)
        {
            // In TFOffice the keyboard button is hidden, and its separator is hidden along with
            // it.
            if (widget.Engine.Framework.IsOption(OptionDef.TFOffice))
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

            // The separator is searched only in the direct parent (non-recursive) and may be
            // absent; the null checks below allow for that.
            Hnc.Controls.IView viewSeparator = widget.Parent.Find("IDC_HIMKeyboardButtonSeparator", false);

            if (!IsVisible(widget))
            {
                widget.Visibility = BaseDef.Visibility.Collapsed;

                if (viewSeparator != null)
                {
                    viewSeparator.Visibility = BaseDef.Visibility.Collapsed;
                }
            }
            else
            {
                widget.Visibility = BaseDef.Visibility.Visible;

                if (viewSeparator != null)
                {
                    viewSeparator.Visibility = BaseDef.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// 버튼의 활성화 상태를 결정합니다.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            // Enabled state follows whether action 53374 is enabled on the frame.
            return frame.IsEnabledAction(53374, true);            
        }

        /// <summary>
        /// DRM 액션명을 반환합니다.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            // Used as the DRM action name, and must stay in step with the DRM configuration.
            return "HIMKeyboardButton";
        }
    }
}
