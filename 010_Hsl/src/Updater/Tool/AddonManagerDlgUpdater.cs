using Hnc.Office.Util;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 추가기능 관리자 버튼에 대한 업데이터입니다.
    /// </summary>
    class AddonManagerDlgUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public AddonManagerDlgUpdater()
            : base()
        {
        }
        #endregion
    }
}
