using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 한글 설정에 대한 Updater 입니다.
    /// </summary>
    internal class ConfigDlgUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public ConfigDlgUpdater()
            : base()
        {
        }
        #endregion
    }
}
