using System.Windows.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 번역 언어 선택하기 버튼에 대한 Updater 입니다.
    /// </summary>
    internal class SelectTranslationLanguageUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public SelectTranslationLanguageUpdater()
            : base()
        {
        }
        #endregion
    }
}
