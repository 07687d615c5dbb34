using System;
using Hnc.Controls;
using HncBaseModule;
using Microsoft.Win32;

namespace Hwp.Dlg
{
    /// <summary>
    /// Open or save file dialog of the word processor's dialogs; ShowDialog is true when a path was chosen.
    /// </summary>
    public class FileDlg : IDisposable
    {
        FileDialog dialog;

        public FileDlg(Engine engine, ExplorerStyleFileDlg.DIALOG_TYPE type, string title, string filter)
        {
            if (type == ExplorerStyleFileDlg.DIALOG_TYPE.FILE_SAVE || type == ExplorerStyleFileDlg.DIALOG_TYPE.DIALOG_SAVE)
                dialog = new SaveFileDialog();
            else
                dialog = new OpenFileDialog();

            dialog.Title = title;
            // A filter is "text|pattern" pairs; a string table without one leaves all files shown.
            if (filter != null && filter.Contains("|"))
                dialog.Filter = filter;
        }

        public void SetFolder(string path)
        {
            dialog.InitialDirectory = path;
        }

        public void SetDefaultExtension(string extension)
        {
            dialog.DefaultExt = extension;
        }

        /// <summary>
        /// index counts from 0; the dialog's own index counts from 1.
        /// </summary>
        public void SetFilterIndex(int index)
        {
            dialog.FilterIndex = index + 1;
        }

        public bool ShowDialog(IntPtr owner)
        {
            return dialog.ShowDialog() == true;
        }

        public string GetPathName()
        {
            return dialog.FileName;
        }

        public void Dispose()
        {
        }
    }
}
