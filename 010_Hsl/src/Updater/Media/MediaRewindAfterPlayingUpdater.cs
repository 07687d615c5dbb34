using Hnc.Controls.Widgets;

namespace Hsl.Updater.Media
{
    /// <summary>
    /// 미디어 끝까지 재생 후 처음으로 돌아가기에 대한 Updater 입니다.
    /// </summary>
    class MediaRewindAfterPlayingUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public MediaRewindAfterPlayingUpdater()
            : base()
        {
        }
    }
}
