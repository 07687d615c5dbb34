using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 모든 메모 보이기/감추기에 대한 Updater 입니다.
    /// </summary>
    internal class MemoShowAllUpdater : HslCheckableUpdater
    {
        #region Override

        /// <summary>
        /// 업데이트 시에 동작시켜야 할지 검사합니다.
        /// </summary>
        /// <returns>Update 기능을 사용하지 않습니다.</returns>
        protected override bool IsDisableUpdate()
        {
            // Returning true opts this item out of periodic updates, so its checked state is not
            // refreshed here.
            return true;
        }

        #endregion
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public MemoShowAllUpdater()
            : base()
        {
        }
        #endregion
    }
}
