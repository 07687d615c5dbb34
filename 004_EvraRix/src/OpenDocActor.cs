/*
 * Opens the first checked document of the current tab's list with the program the shell associates
 * with it.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using System.Data;
using System.Diagnostics;
namespace EvraRix 
{
    internal class OpenDocActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            int tabIndex = EvraRixApp.Instance.privacyView.mainTab.SelectedIndex;
            ListView listView = EvraRixApp.Instance.privacyView.listViewList[tabIndex];
            // The row is the first of the checked indexes in the list view that belongs to the
            // currently selected tab.
            System.Data.DataRow dr = listView.dataTable.Rows[listView.CheckableIndexes[0]];

            // 0:Data, 1: Folder
            Data data = dr[0] as Data;
            string folder = dr[1] as string;
            // A row without a Data item or without a non-blank folder ends the action with false
            // before any process starts.
            if (null == data || string.IsNullOrWhiteSpace(folder))
                return false;

            Process p = new Process();
            p.StartInfo.UseShellExecute = true;
            // The full path joins the folder and the caption, e.g. folder C:\Docs and caption
            // a.txt give C:\Docs\a.txt on Windows; UseShellExecute lets the shell pick the
            // program.
            p.StartInfo.FileName = folder + System.IO.Path.DirectorySeparatorChar + data.Caption; 
            p.Start();

            return true;
        }
    }
}
