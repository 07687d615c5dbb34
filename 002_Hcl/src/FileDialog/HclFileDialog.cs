using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HclAppModule;

namespace Hcl.FileDialog
{
    /// <summary>
    /// Common part of the open and save dialogs: the settings are kept until ShowDialog hands
    /// them to the system file dialog, and its answers are kept for the Get methods.
    /// </summary>
    public abstract class HclFileDialog : IDisposable
    {
        protected readonly List<string> paths = new List<string>();
        protected string title;
        protected string filter;
        protected int filterIndex = 1;
        protected string folder;
        protected string fileName;
        protected string defaultExtension;

        protected HclFileDialog(HclMarker marker)
        {
            Marker = marker;
        }

        public HclMarker Marker { get; private set; }

        public void SetTitle(string title) { this.title = title; }
        public void SetFilter(string filter) { this.filter = filter; }
        public void SetFilterIndex(int filterIndex) { this.filterIndex = filterIndex; }
        public void SetFolder(string folder) { this.folder = folder; }
        public void SetFileName(string fileName) { this.fileName = fileName; }
        public void SetDefaultExtension(string extension) { this.defaultExtension = extension; }

        public int GetPathCount() { return paths.Count; }
        public string GetPathName(int index) { return paths[index]; }
        public string GetPathName() { return paths.Count > 0 ? paths[0] : null; }
        public int GetFilterIndex() { return filterIndex; }

        /// <summary>
        /// The open and save options of the system dialog have no read-only, copy, sheet-only or
        /// save-and-open check box, so these stay off.
        /// </summary>
        public bool GetReadOnlyPref() { return false; }
        public bool GetOpenAsCopyPref() { return false; }

        /// <summary>
        /// Shows the dialog owned by hWnd; false when the user cancels.
        /// </summary>
        public bool ShowDialog(IntPtr hWnd)
        {
            using (System.Windows.Forms.FileDialog dialog = CreateDialog())
            {
                dialog.Title = title;
                dialog.Filter = filter;
                dialog.FilterIndex = filterIndex;
                dialog.InitialDirectory = folder;
                dialog.FileName = fileName;
                dialog.DefaultExt = defaultExtension;
                if (dialog.ShowDialog(hWnd == IntPtr.Zero ? null : new Win32Window(hWnd)) != DialogResult.OK)
                {
                    return false;
                }
                paths.Clear();
                paths.AddRange(dialog.FileNames);
                filterIndex = dialog.FilterIndex;
                return true;
            }
        }

        protected abstract System.Windows.Forms.FileDialog CreateDialog();

        public void Dispose()
        {
            paths.Clear();
        }

        private sealed class Win32Window : IWin32Window
        {
            public Win32Window(IntPtr handle) { Handle = handle; }
            public IntPtr Handle { get; private set; }
        }
    }
}
