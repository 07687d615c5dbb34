/*
 * Shows the custom search dialog modally, disposes it after it closes, and returns true whatever
 * the dialog's result was.
 */
using Hnc.Controls;
using EvraRix.Dlg;

namespace EvraRix
{
    internal class CustomSearchDlgActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            CustomSearchDlg dlg = new CustomSearchDlg(EvraRixApp.ControlEngine);
            dlg.ShowDialog();
            dlg.Dispose();

            return true;
        }
    }
}
