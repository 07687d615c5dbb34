/*
 * Shows the password configuration dialog modally, disposes it afterwards, and returns true
 * however it was closed.
 */
using Hnc.Controls;
using EvraRix.Dlg;

namespace EvraRix
{
    internal class ManagePasswdDlgActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            ConfigPasswordDlg dlg = new ConfigPasswordDlg(EvraRixApp.ControlEngine);
            dlg.ShowDialog();
            dlg.Dispose();

            return true;
        }
    }
}
