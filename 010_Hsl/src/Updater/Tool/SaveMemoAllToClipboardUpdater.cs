using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 모든 메모 클립보드로 저장에 대한 Updater 입니다.
    /// </summary>
    internal class SaveMemoAllToClipboardUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public SaveMemoAllToClipboardUpdater()
            : base()
        {
        }

        #endregion
    }
}
