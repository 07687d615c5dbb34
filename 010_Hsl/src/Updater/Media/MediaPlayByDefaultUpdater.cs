using Hnc.Controls.Widgets;

namespace Hsl.Updater.Media
{
    /// <summary>
    /// 미디어 기본속성 자동재생에 대한 Updater 입니다.
    /// </summary>
    class MediaPlayByDefaultUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public MediaPlayByDefaultUpdater()
            : base()
        {
        }
    }
}
