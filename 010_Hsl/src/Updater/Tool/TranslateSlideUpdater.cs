using HslAppModule;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hnc.Controls.AttrType;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 슬라이드 번역 버튼에 대한 Updater 입니다.
    /// </summary>
    internal class TranslateSlideUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public TranslateSlideUpdater()
            : base()
        {
        }
        #endregion
    }
}
