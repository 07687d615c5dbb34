using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 화상 키보드 설정에 대한 Updater 입니다.
    /// </summary>
    internal class HIMKeyboardDlgUpdater : HslUpdater
    {
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public HIMKeyboardDlgUpdater()
            : base()
        {
        }
    }
}
