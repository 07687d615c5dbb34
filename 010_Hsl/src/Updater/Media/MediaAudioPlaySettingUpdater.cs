/*
 * Updater for this widget that adds only a parameterless constructor, so all behaviour comes from
 * HslUpdater.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Media
{
    internal class MediaAudioPlaySettingUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public MediaAudioPlaySettingUpdater()
            : base()
        {
        }
        #endregion
    }
}
