using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 사용자 설정하기 버튼에 대한 Updater 입니다.
    /// </summary>
    class UserConfigDlgUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public UserConfigDlgUpdater()
            : base()
        {
        }
        #endregion
    }
}
