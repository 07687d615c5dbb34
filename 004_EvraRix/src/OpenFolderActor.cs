/*
 * Opens the folder of the first checked row in the selected tab's list through the shell, using
 * the system's default handler for that path.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using System.Data;
using System.Diagnostics;

namespace EvraRix
{
    internal class OpenFolderActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            int tabIndex = EvraRixApp.Instance.privacyView.mainTab.SelectedIndex;
            ListView listView = EvraRixApp.Instance.privacyView.listViewList[tabIndex];
            // The row comes from the first checked index in the list view of the currently
            // selected tab.
            System.Data.DataRow dr = listView.dataTable.Rows[listView.CheckableIndexes[0]];

            // 0:Data, 1: Folder
            object objectFolder = dr[1];
            string folder = objectFolder as string;
            // A missing, non-string or blank folder value ends the action with false, so
            // Process.Start is never given an empty name.
            if (string.IsNullOrWhiteSpace(folder))
                return false;

            Process p = new Process();
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.FileName = folder;
            p.Start();

            return true;
        }
    }
}
