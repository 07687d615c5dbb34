using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 네트워크 폴더에 대한 Updater입니다.
    /// </summary>
    class ConfigInternetFolderDlgUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public ConfigInternetFolderDlgUpdater()
            : base()
        {
        }
        #endregion
    }
}
