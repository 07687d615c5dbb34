using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 화상 키보드 입력 언어 설정 메뉴에 대한 Updater입니다.
    /// </summary>
    internal class HIMKeyboardLangOptionDlgUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public HIMKeyboardLangOptionDlgUpdater()
            : base()
        {
        }
        #endregion
    }
}
