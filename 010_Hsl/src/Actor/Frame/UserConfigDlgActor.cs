/*
 * Shows the user configuration dialog modally, disposes it afterwards and ignores its result.
 */
using Hnc.Controls;
using Hnc.Frame;

namespace Hsl.Actor.Frame
{
    class UserConfigDlgActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            using (var dlg = new UserConfigDlg(args.Engine, (FrameEngine)HslApp.Instance.FrameEngine))
            {
                dlg.ShowDialog();
            }

            return true;
        }
    }
}
