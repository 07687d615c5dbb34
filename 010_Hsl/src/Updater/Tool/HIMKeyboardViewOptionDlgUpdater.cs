using HslAppModule;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 화상 키보드 설정 메뉴에 대한 업데이터
    /// </summary>
    internal class HIMKeyboardViewOptionDlgUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// 버튼의 체크 유무를 반환합니다.
        /// </summary>
        /// <returns>버튼의 체크 유무</returns>
        protected override bool OnIsChecked()
        {
            // A missing frame or UI helper shows the item unchecked rather than throwing.
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return false;
            }

            // Checked reflects whether the on-screen keyboard is currently visible.
            return uiHelper.IsViewSoftKeyboard();
        }

        #region 생성자, 소멸자 입니다.

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public HIMKeyboardViewOptionDlgUpdater()
            : base()
        {
        }

        #endregion
    }
}
