/*
 * Launcher command for the contents-download body panel. It returns true from OnIsShowLauncher,
 * and the base OnRun builds or reuses the panel.
 */
using Hnc.Controls.Native;

namespace Hsl.Actor.Launcher
{
    /// <summary>
    /// 콘텐츠 다운로드
    /// </summary>
    class LauncherContentsDownloadActor : HslLauncherActor
    {
        public LauncherContentsDownloadActor() { }
        public override LauncherBodyType GetBodyType()
        {
            return LauncherBodyType.ContentsDownload;
        }
        protected override bool OnIsShowLauncher()
        {
            return true;
        }
    }
}
