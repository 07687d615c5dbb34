/*
 * Drives a checkable menu item. When the TFOffice option is set, it collapses both the item and a
 * separator found under its parent button; otherwise it makes both visible. The checked state is
 * read from the current frame's UI helper through IsAutoCorrect, and it falls back to unchecked
 * when no frame or helper is available.
 */
using Hnc.Controls.Widgets;
using HslAppModule;
using Hnc.Controls;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 화상 키보드 자동 표시 메뉴에 대한 Updater 입니다.
    /// </summary>
    class AutoHIMKeyboardUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// 보이기 상태를 결정합니다.
        /// </summary>
        /// <param name="widget">Updater Widget</param>
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            // The base visibility logic runs first, and the TFOffice branch below then overrides
            // whatever visibility it set.
            base.OnVisible(widget);

            // The separator is looked up through the parent, which is cast to Button.
            Button button = widget.Parent as Button;
            Separator separator = button.Find("IDC_HIMKeyboardSeparator", true) as Separator;

            // TF옵션일 때는 숨김
            if (widget.Engine.Framework.IsOption(OptionDef.TFOffice))
            {
                widget.Visibility = BaseDef.Visibility.Collapsed;
                // The separator is optional: if it is not found, only the widget's own visibility
                // changes.
                if (separator != null)
                {
                    separator.Visibility = BaseDef.Visibility.Collapsed;
                }
            }
            else
            {
                widget.Visibility = BaseDef.Visibility.Visible;
                if (separator != null)
                {
                    separator.Visibility = BaseDef.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// 버튼 체크 유무를 반환합니다.
        /// </summary>
        /// <returns>버튼의 체크 유무</returns>
        protected override bool OnIsChecked()
        {
            // Without a current frame there is no UI helper to ask, so the item shows as
            // unchecked.
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            // A frame without a UI helper also yields unchecked rather than an error.
            if (uiHelper == null)
            {
                return false;
            }

            return uiHelper.IsAutoCorrect();
        }
    }
}
