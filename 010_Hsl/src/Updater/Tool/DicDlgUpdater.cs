using Hnc.Controls.Widgets;
using HslAppModule;
using Hnc.Controls;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// [네이버 국어사전] 표시 여부 관리 Updater
    /// </summary>
    class DicDlgUpdater : HslUpdater
    {
        #region 메서드

        /// <summary>
        /// 보이기 상태를 결정합니다.
        /// </summary>
        /// <param name="widget">Updater Widget</param>
        protected override void OnVisible(Widget widget)
        {
            // The base visibility is set first and then overridden, so the TFOffice option always
            // decides the final state.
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

        /// <summary>
        /// 버튼 활성화 여부를 결정합니다.
        /// </summary>
        /// <returns>버튼의 활성화 여부</returns>
        protected override bool OnIsEnabled()
        {
            // 네이버 사전이 없고 Light 버전이 아닐 때는 비 활성화.
            if (!HslActionUtil.IsExistPelreRo() && !HslApp.Framework.IsOption(OptionDef.LightSize))
            {
                // The button is disabled only when the dictionary is missing and the build is not
                // LightSize; a LightSize build keeps it enabled even without the dictionary.
                return false;
            }

            // The base OnIsEnabled is not consulted here, so base-level conditions do not disable
            // this button.
            return true;
        }

        #endregion
    }
}
