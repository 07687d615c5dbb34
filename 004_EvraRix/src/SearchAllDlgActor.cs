/*
 * Starts a full search when none is running: it disables the frame's toolbox panel and menu bar
 * and clears the all-files list before calling SearchAll. It returns true even when a search was
 * already in progress and nothing was started.
 */
using Hnc.Controls;
using Hnc.Controls.Views;

namespace EvraRix
{
    internal class SearchAllDlgActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (!EvraRixApp.Instance.PrivacyManagerProxy.IsSearchStart())
            {
                EvraRixApp.FrameManager.CurrentFrame.ToolBoxPanel.IsEnabled = false;
                EvraRixApp.FrameManager.CurrentFrame.MenuBar.IsEnabled = false;
                EvraRixApp.Instance.privacyView.RemoveAllListViewItem(EvraRixView.ViewType.AllFiles);
                EvraRixApp.Instance.PrivacyManagerProxy.SearchAll();
            }

            return true;
        }
    }
}
