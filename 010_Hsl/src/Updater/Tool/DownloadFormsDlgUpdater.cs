using HslAppModule;
using Hnc.Controls.Widgets;
using Hnc.Controls;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 서식마당 다운로드하기에 대한 Updater 입니다.
    /// </summary>
    class DownloadFormsDlgUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public DownloadFormsDlgUpdater()
            : base()
        {
        }

        #endregion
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
