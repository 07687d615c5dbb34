using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 모든 메모 삭제에 대한 Updater 입니다.
    /// </summary>
    internal class DeleteMemoAllUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public DeleteMemoAllUpdater()
            : base()
        {
        }

        #endregion
    }
}
