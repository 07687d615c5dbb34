/*
 * Shows the configuration dialog modally, disposes it after it closes, and always reports success.
 */
using Hnc.Controls;
using EvraRix.Dlg;

namespace EvraRix
{
    internal class SetConfigDlgActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            ConfigDlg dlg = new ConfigDlg(EvraRixApp.ControlEngine);
            dlg.ShowDialog();
            dlg.Dispose();
            return true;
        }
    }
}
