/*
 * Launcher command for the online file-save body panel. It returns true from OnIsShowLauncher, and
 * the base OnRun runs the usability checks and builds the panel.
 */
using Hnc.Controls.Native;

namespace Hsl.Actor.Launcher
{
    /// <summary>
    /// 넷피스 자료 저장하기 - 랜처
    /// </summary>
    class LauncherNetfficeSaveActor : HslLauncherActor
    {
        public LauncherNetfficeSaveActor() { }
        public override LauncherBodyType GetBodyType()
        {
            return LauncherBodyType.NetfficeSave;
        }
        protected override bool OnIsShowLauncher()
        {
            return true;
        }
    }
}
