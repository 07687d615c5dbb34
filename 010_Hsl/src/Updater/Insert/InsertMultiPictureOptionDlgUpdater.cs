using Hnc.Controls.Widgets;

namespace Hsl.Updater.Insert
{
    /// <summary>
    /// 여러 그림 넣기 옵션에 대한 Updater
    /// </summary>
    class InsertMultiPictureOptionDlgUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public InsertMultiPictureOptionDlgUpdater()
            : base()
        {
        }
        #endregion
    }
}
