// Stand-in for the vendor framework's CommonNetfficeFileDlg.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class CommonNetfficeFileDlg : Hnc.Controls.Views.Dialog
    {
        public enum NetfficeDlgType { Open, Save, SaveFile }
        public CommonNetfficeFileDlg(Hnc.Controls.Engine engine, NetfficeDlgType type) { ControlEngine = engine; Type = type; }
        public NetfficeDlgType Type { get; private set; }
        public virtual void OnInit() { }
        public virtual void OnSelectionChangedFileTypeCombo(object sender, EventArgs e) { }
        public virtual void OnChangedFileTypeComboIndex() { }
        public virtual void OnPasswordButton() { }
        public virtual void OnSaveOptionButton() { }
        protected Hnc.Controls.Widgets.Button passwordButton;
        protected Hnc.Controls.Widgets.Button saveOptionButton;
        protected int defaultFileTypeIndex;
        protected NetfficeDlgType netfficeType { get { return Type; } }
        protected bool IsRootDir { get; set; } = true;
        private int fileTypeComboSelectedIndex;
        protected void SetFileTypeComboSelectedIndex(int index) { fileTypeComboSelectedIndex = index; }
        protected int GetFileTypeComboSelectedIndex() { return fileTypeComboSelectedIndex; }
        private readonly List<string> filters = new List<string>();
        protected List<string> GetSupportedExtList() { return filters; }
        public void AddFilter(string filter) { filters.Add(filter); }
        public string DefaultFileName { get; private set; }
        public void SetDefaultFileName(string name) { DefaultFileName = name; }
        public string DefaultExt { get; private set; }
        public void SetDefaultExt(string ext) { DefaultExt = ext; }
        // The cloud drive is not reachable here, so no path is chosen.
        public string GetPathName() { return null; }
        public bool IsUsable() { return false; }
    }
}
