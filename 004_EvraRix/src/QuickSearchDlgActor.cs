/*
 * Starts a quick search unless one is already running, first clearing the all-files list so
 * earlier results do not mix with new ones; it returns true either way.
 */
using Hnc.Controls;
using Hnc.Controls.Views;

namespace EvraRix
{
    internal class QuickSearchDlgActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (!EvraRixApp.Instance.PrivacyManagerProxy.IsSearchStart())
            {
                EvraRixApp.Instance.privacyView.RemoveAllListViewItem(EvraRixView.ViewType.AllFiles);
                EvraRixApp.Instance.PrivacyManagerProxy.SearchQuick();
            }

            return true;
        }
    }
}
