using Hnc.Controls.Widgets;

namespace Hsl.Updater.Insert
{
    /// <summary>
    /// 그림 넣기에 대한 Updater
    /// </summary>
    class InsertPictureDlgUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public InsertPictureDlgUpdater()
            : base()
        {
        }
        #endregion
    }
}
