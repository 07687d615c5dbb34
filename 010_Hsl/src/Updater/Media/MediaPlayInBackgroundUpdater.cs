/*
 * Checkable updater with only a parameterless constructor, so everything is inherited from
 * HslCheckableUpdater.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Media
{
    class MediaPlayInBackgroundUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public MediaPlayInBackgroundUpdater()
            : base()
        {
        }
    }
}
