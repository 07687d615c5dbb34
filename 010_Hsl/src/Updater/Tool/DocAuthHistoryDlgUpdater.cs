using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 문서확인하기에 대한 Updater 입니다.
    /// </summary>
    class DocAuthHistoryDlgUpdater : HslUpdater
    {
        /// <summary>
        /// Adds nothing beyond HslUpdater.
        /// </summary>
        public DocAuthHistoryDlgUpdater()
            : base()
        {
        }
    }
}
