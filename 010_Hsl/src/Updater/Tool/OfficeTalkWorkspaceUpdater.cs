using Hnc.Controls.Widgets;
using Hnc.Controls;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// IsVisible always returns false, so this item is always collapsed.
    /// </summary>
    class OfficeTalkWorkspaceUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// 해당 위젯의 보이기 유무를 반환합니다.
        /// </summary>
        /// <param name="widget">위젯</param>
        /// <returns>보이기 유무</returns>
        public bool IsVisible(Widget widget)
        {
            return false;
        }

        /// <summary>
        /// 버튼의 보이기 상태를 결정합니다.
        /// </summary>
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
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

        /// <summary>
        /// 버튼의 활성 유무를 결정합니다.
        /// </summary>
        /// <returns>비버튼의 활성 유무</returns>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            // Disabled in OLE server mode; the null check lets a missing framework fall through to
            // enabled.
            if (HslApp.Framework != null && HslApp.Framework.IsOleServerMode())
            {
                return false;
            }

            return true;
        }
    }
}
