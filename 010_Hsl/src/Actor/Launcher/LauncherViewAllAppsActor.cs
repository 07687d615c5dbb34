/*
 * Launcher actor that always reports the AllApps body type and always asks for the launcher to be
 * shown.
 */
using HncParameterSetModule;
using Hnc.Controls.Native;


namespace Hsl.Actor.Launcher
{
    internal class LauncherViewAllAppsActor : HslLauncherActor
    {
        public override LauncherBodyType GetBodyType()
        {
            return LauncherBodyType.AllApps;
        }
        protected override bool OnIsShowLauncher()
        {
            return true;
        }
    }
}
