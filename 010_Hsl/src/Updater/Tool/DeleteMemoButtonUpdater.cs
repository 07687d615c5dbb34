using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 메모삭제에 대한 Updater 입니다.
    /// </summary>
    internal class DeleteMemoButtonUpdater : HslUpdater
    {
        #region 메서드

        /// <summary>
        /// 버튼의 사용가능 유무를 결정합니다.
        /// </summary>
        /// <returns>버튼 사용 가능 유무</returns>
        protected override bool OnIsEnabled()
        {
            // The base check runs first, so a base-level disable always wins over the action check
            // below.
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                // No current frame means there is no memo to delete.
                return false;
            }

            // 메모를 수정/삭제할 수 있는 액션이 불가능한 상태일 경우에는
            // 메모를 삭제할 수 없다.
            return frame.IsEnabledAction(33508, true);
        }

        /// <summary>
        /// DRM 액션명을 반환합니다.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            // Used as the DRM action name, and must stay in step with the DRM configuration.
            return "DeleteMemoButton";
        }
        #endregion
    }
}
