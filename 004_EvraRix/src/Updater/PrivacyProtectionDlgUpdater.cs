/*
 * Sets the enabled state of dialog widgets from the shared privacyView of the EvraRixApp
 * singleton, which is read afresh on each Update call; flag is unused. The open actions need
 * exactly one checked item, deletion needs at least one checked item on any tab but index 5, and
 * the privacy dialog also defers to the privacy manager proxy.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
namespace EvraRix.Updater
{
    internal class PrivacyProtectionDlgUpdater : Hnc.Controls.IUpdater
    {
        public void Update(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            int curtableIndex = EvraRixApp.Instance.privacyView.mainTab.SelectedIndex;
            ListView CurListView = EvraRixApp.Instance.privacyView.listViewList[curtableIndex];

            // An empty CheckableIndexes on the current tab's list, or tab index 5, disables the
            // widget before any index conversion or proxy call.
            if (CurListView.CheckableIndexes.Count == 0 || curtableIndex == 5)
            {
                widget.IsEnabled = false;
                return;
            }
            List<int> indexes = new List<int>();
            // ToTotalIndexes fills indexes by ref from the current list view; a false return
            // disables the widget without asking the proxy.
            if (!EvraRixApp.Instance.privacyView.ToTotalIndexes(CurListView, ref indexes))
            {                
                    widget.IsEnabled = false;                
                return;
            }

            bool bEnable = EvraRixApp.Instance.PrivacyManagerProxy.IsEnablePIChecked(indexes);
            widget.IsEnabled = bEnable;

        }
    }

    internal class DeleteFileDlgUpdater : Hnc.Controls.IUpdater
    {    
        public void Update(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            int curtableIndex = EvraRixApp.Instance.privacyView.mainTab.SelectedIndex;

            // For example, two checked items on tab 0 enable the widget, while any count on tab 5
            // disables it.
            if (EvraRixApp.Instance.privacyView.GetCheckedCount() > 0 &&
                curtableIndex != 5)
            {
                widget.IsEnabled = true;
                return;
            }
            else
            {
                widget.IsEnabled = false;
            }
        }
    }

    internal class OpenDocUpdater : Hnc.Controls.IUpdater
    {
        public void Update(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            widget.IsEnabled = EvraRixApp.Instance.privacyView.GetCheckedCount() == 1;
        }
    }

    internal class OpenFolderUpdater : Hnc.Controls.IUpdater
    {
        public void Update(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            widget.IsEnabled = EvraRixApp.Instance.privacyView.GetCheckedCount() == 1;
        }
    }
}
