using Hnc.Controls.Widgets;
using Hnc.Controls;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 문서 찾기에 대한 Updater 입니다.
    /// </summary>
    class FileFinderDlgUpdater : HslUpdater
    {
        #region Override

        /// <summary>
        /// 보이기 상태를 결정합니다.
        /// </summary>
        /// <param name="widget">Updater Widget</param>
        protected override void OnVisible(Widget widget)
        {
            // The base visibility is set first and then overridden by the TFOffice check, so
            // TFOffice alone decides.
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

        #endregion
    }
}
