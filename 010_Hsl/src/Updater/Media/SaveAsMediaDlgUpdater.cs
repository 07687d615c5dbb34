/*
 * Updater for this dialog command that adds only a parameterless constructor, so all behaviour
 * comes from HslUpdater.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Media
{
    internal class SaveAsMediaDlgUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public SaveAsMediaDlgUpdater()
            : base()
        {
        }
        #endregion
    }
}
