/*
 * Launcher command for the online file-open body panel. It returns true from OnIsShowLauncher, and
 * the base OnRun runs the usability checks and builds the panel.
 */
using Hnc.Controls.Native;

namespace Hsl.Actor.Launcher
{
    /// <summary>
    /// 넷피스 자료 불러오기 - 랜처
    /// </summary>
    class LauncherNetfficeOpenActor : HslLauncherActor
    {
        public LauncherNetfficeOpenActor() { }
        public override LauncherBodyType GetBodyType()
        {
            return LauncherBodyType.NetfficeOpen;
        }
        protected override bool OnIsShowLauncher()
        {
            return true;
        }
    }
}
