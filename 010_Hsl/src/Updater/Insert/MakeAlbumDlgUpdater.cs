using Hnc.Controls.Widgets;
using Hnc.Controls;

namespace Hsl.Updater.Insert
{
    /// <summary>
    /// 스마트 앨범 만들기에 대한 Updater입니다.
    /// </summary>
    class MakeAlbumDlgUpdater : HslUpdater
    {
        #region Override

        /// <summary>
        /// 보이기 상태를 결정합니다.
        /// </summary>
        /// <param name="widget">Updater Widget</param>
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            // Hidden only when LightSize and TFOffice are both set.
            if ((widget.Engine.Framework.IsOption(OptionDef.LightSize) && widget.Engine.Framework.IsOption(OptionDef.TFOffice)))
            {
                widget.Visibility = BaseDef.Visibility.Collapsed;
            }
            else
            {
                widget.Visibility = BaseDef.Visibility.Visible;
            }
        }

        #endregion
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public MakeAlbumDlgUpdater()
            : base()
        {
        }
        #endregion
    }
}
