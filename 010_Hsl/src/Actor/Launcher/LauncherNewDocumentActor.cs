/*
 * New-document launcher command. A plain Run creates a document directly, while any other command
 * type falls back to the base class, which shows the NewDocument body panel.
 */
using Hnc.Controls;
using Hsl.Dlg;
using Hnc.Controls.Native;
using Hnc.Controls.Views;

namespace Hsl.Actor.Launcher
{
    /// <summary>
    /// 새 문서 - 랜처
    /// </summary>
    class LauncherNewDocumentActor : HslLauncherActor
    {
        public LauncherNewDocumentActor() { }
        public override LauncherBodyType GetBodyType()
        {
            return LauncherBodyType.NewDocument;
        }
        protected override bool OnIsShowLauncher()
        {
            return true;
        }
        protected override bool OnRun(RunEventArgs args)
        {
            if (args.CommandType == CommandType.Run)
            {
                var mainFrame = HslApp.ControlEngine.FrameSite.CurrentFrame;

                // When the app is not still loading, the launcher closes before the document is
                // created. During loading, it closes only afterwards.
                if (HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher?.IsAppLoading == false
                    && mainFrame.Launcher != null)
                    mainFrame.Launcher.Close();

                // IsDefaultNewDocument is false only for the duration of this NewDocument call and
                // is set back to true after it.
                HslApp.Instance.IsDefaultNewDocument = false;
                HslFileManager.Instance.NewDocument(true);
                HslApp.Instance.IsDefaultNewDocument = true;

                if (HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher?.IsAppLoading == true
                    && mainFrame.Launcher != null)
                    mainFrame.Launcher.Close();

                return true;
            }

            // Any other command type takes the base panel path.
            return base.OnRun(args);
        }
    }
}
