/*
 * Shows the search results report dialog modally, disposes it when it closes, and always returns
 * true.
 */
using Hnc.Controls;
using EvraRix.Dlg;

namespace EvraRix
{
    internal class ResultReportActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            SearchResultsReportDlg dlg = new SearchResultsReportDlg(EvraRixApp.ControlEngine);
            dlg.ShowDialog();
            dlg.Dispose();

            return true;
        }
    }
}
