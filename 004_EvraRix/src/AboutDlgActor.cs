/*
 * Opens the about dialog modally on the control engine, disposes it once it closes, and always
 * reports success.
 */
using Hnc.Controls;
using EvraRix.Dlg;

namespace EvraRix
{
    internal class AboutDlgActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            AboutDlg dlg = new AboutDlg(EvraRixApp.ControlEngine);
            dlg.ShowDialog();
            dlg.Dispose();
            return true;
        }
    }
}
