/*
 * Controls a translate menu button. The button is hidden when DisableOnlineService is set. A
 * nearby separator is shown only when the translate manager reports payment flag 4 and TFOffice is
 * off. The button is enabled only when the base check passes, a current frame exists and is
 * loaded, it has a layout manager, and the active layout type belongs to a fixed set.
 */
using HslAppModule;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hnc.Controls.AttrType;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 번역 버튼에 대한 Updater 입니다.
    /// </summary>
    internal class TranslateButtonUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// 해당 위젯의 보이기 유무를 반환합니다.
        /// </summary>
        /// <param name="widget">위젯</param>
        /// <returns>보이기 유무</returns>
        public bool IsVisible(Widget widget)
        {
            // Only DisableOnlineService affects the button's own visibility; TFOffice is applied
            // to the separator alone.
            if (widget.Engine.Framework.IsOption(OptionDef.DisableOnlineService))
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
            base.OnVisible(widget);

	        if(!IsVisible(widget))
	        {
		        widget.Visibility = BaseDef.Visibility.Collapsed;
	        }
            else
            {
                widget.Visibility = BaseDef.Visibility.Visible;
            }

            // Separator handling is skipped when there is no current frame or the parent is not a
            // MenuItemBase, but the widget's visibility has already been set above.
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            MenuItemBase parentItem = widget.Parent as MenuItemBase;
            if (parentItem == null)
            {
                return;
            }

            Separator separator = parentItem.Find("separator_TranslateExpert", true) as Separator;

            // With flag 4 set, the separator follows TFOffice: it is collapsed when TFOffice is on
            // and visible otherwise. Without the flag it is always collapsed.
            if (frame.FrameProxy.GetTranslateManager().GetIsPaymentFlag(4))
            {
                if (separator != null)
                {
                    separator.Visibility = widget.Engine.Framework.IsOption(OptionDef.TFOffice) ? BaseDef.Visibility.Collapsed : BaseDef.Visibility.Visible;
                }
            }
            else
            {
                if (separator != null)
                {
                    separator.Visibility = BaseDef.Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 버튼의 사용가능 유무를 결정합니다.
        /// </summary>
        /// <returns>버튼 사용 가능 유무</returns>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            // Each missing precondition (frame, loaded state, layout manager) disables the button
            // instead of throwing.
            if (frame == null)
            {
                return false;
            }

            // 프레임이 미로드 상태일 때에는 업데이트하지 않는다.
            if (!frame.IsLoaded)
            {
                return false;
            }

            // 화면 보기 형태별 활성화 여부 결정
            if (frame.LayoutManager == null)
            {
                return false;
            }

            // Layout types 1, 3, 4, 5, 6 and 8 enable the button; any other value, such as 2 or 7,
            // disables it.
            switch (frame.LayoutManager.GetActiveLayoutType())
            {
                case 1:
                case 3:
                case 4:
                case 5:
                case 6:
                case 8:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// DRM 액션명을 반환합니다.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            // Name under which the DRM check identifies this command.
            return "TranslateButton";
        }   
   }
}
