using Hnc.Controls;
using Hnc.Controls.Native;

namespace Hsl.Actor.Launcher
{
    /// <summary>
    /// Recent files - launcher: shows the launcher's recent panel; a file chosen there (the FilePath argument) opens as a document.
    /// </summary>
    internal class RecentFileActor : HslLauncherActor
    {
        public override LauncherBodyType GetBodyType()
        {
            return LauncherBodyType.Recent;
        }
        protected override bool OnIsShowLauncher()
        {
            return true;
        }
        protected override bool OnRun(RunEventArgs args)
        {
            string filePath;
            if (args.ArgDic != null && args.ArgDic.TryGetValue("FilePath", out filePath))
                return HslFileManager.Instance.OpenDocument(filePath, true, false, false, false);

            return base.OnRun(args);
        }
    }
}
