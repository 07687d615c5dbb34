// Stand-in for the vendor base module's explorer-style file dialog: the kinds of dialog it opens.
using System;
using System.Collections.Generic;

namespace HncBaseModule
{
    public class ExplorerStyleFileDlg
    {
        public enum DIALOG_TYPE
        {
            FILE_OPEN,
            FILE_SAVE,
            DIALOG_OPEN,
            DIALOG_SAVE,
            OPEN,
            SAVE,
        }
        public enum CTRL_STATE { NORMAL, DISABLE, INACTIVE }
        public ExplorerStyleFileDlg(DIALOG_TYPE type, Hnc.Controls.Framework framework) { Type = type; Framework = framework; }
        public DIALOG_TYPE Type { get; private set; }
        public Hnc.Controls.Framework Framework { get; private set; }
        public event TypeChangedHandler TypeChanged;
        public event ItemSelectedHandler ItemSelected;
        public event CheckChangedHandler CheckChanged;
        public event FileSelectionChangeHandler FileSelectionChange;
        public event FileOkClickHandler FileOkClick;
        private string title;
        private string folder;
        private string filter;
        private int filterIndex = 1;
        private string fileName;
        private string defaultExtension;
        private bool allowMultiSelect;
        private string[] fileNames = new string[0];
        private readonly Dictionary<uint, CTRL_STATE> controlStates = new Dictionary<uint, CTRL_STATE>();
        private readonly Dictionary<uint, bool> checks = new Dictionary<uint, bool>();
        private readonly Dictionary<uint, string> editTexts = new Dictionary<uint, string>();
        private readonly Dictionary<uint, List<uint>> controlItems = new Dictionary<uint, List<uint>>();
        private readonly Dictionary<uint, CTRL_STATE> controlItemStates = new Dictionary<uint, CTRL_STATE>();
        public void SetTitle(string value) { title = value; }
        public void SetFolder(string value) { folder = value; }
        public string GetFolder() { return folder; }
        public void SetFilter(string value) { filter = value; }
        public void SetFilterIndex(int value) { filterIndex = value; }
        public int GetFilterIndex() { return filterIndex; }
        public void SetFileName(string value) { fileName = value; }
        public string GetFileName() { return fileName; }
        public void SetDefaultExtension(string value) { defaultExtension = value; }
        public void SetAllowMultiSelect(bool value) { allowMultiSelect = value; }
        public bool IsMRUFolder { get; private set; }
        public void SetMRUFolder(bool value) { IsMRUFolder = value; }
        public int GetPathCount() { return fileNames.Length; }
        public string GetPathName(int index) { return fileNames[index]; }
        public string GetSelectedFileType() { if (string.IsNullOrEmpty(filter)) return ""; string[] parts = filter.Split('|'); int i = (filterIndex - 1) * 2 + 1; return i < parts.Length ? parts[i] : ""; }
        public bool IsOpenDropDown { get; private set; }
        public void EnableOpenDropDown() { IsOpenDropDown = true; }
        public uint SelectedOpenItem { get; set; }
        public bool GetReadOnlyPref() { return SelectedOpenItem != 0 && SelectedOpenItem == ReadOnlyItem; }
        public bool GetOpenAsCopyPref() { return SelectedOpenItem != 0 && SelectedOpenItem == CopyItem; }
        public uint ReadOnlyItem { get; set; }
        public uint CopyItem { get; set; }
        public void AddCheck(uint ctrlId, string text, bool check) { checks[ctrlId] = check; controlStates[ctrlId] = CTRL_STATE.NORMAL; }
        public bool GetCheckButtonState(uint ctrlId) { bool check; return checks.TryGetValue(ctrlId, out check) && check; }
        public void SetCheckButtonState(uint ctrlId, bool check) { checks[ctrlId] = check; if (CheckChanged != null) CheckChanged(this, ctrlId, check); }
        public void AddMenu(uint ctrlId, string text) { controlItems[ctrlId] = new List<uint>(); controlStates[ctrlId] = CTRL_STATE.NORMAL; }
        public void AddControlItem(uint ctrlId, uint itemId, string text) { List<uint> items; if (!controlItems.TryGetValue(ctrlId, out items)) controlItems[ctrlId] = items = new List<uint>(); items.Add(itemId); controlItemStates[itemId] = CTRL_STATE.NORMAL; }
        public void SetControlItemState(uint ctrlId, uint itemId, CTRL_STATE state) { controlItemStates[itemId] = state; }
        public void SetControlState(uint ctrlId, CTRL_STATE state) { controlStates[ctrlId] = state; }
        public CTRL_STATE GetControlState(uint ctrlId) { CTRL_STATE state; return controlStates.TryGetValue(ctrlId, out state) ? state : CTRL_STATE.DISABLE; }
        public void AddEditBox(uint ctrlId, string text) { editTexts[ctrlId] = text; controlStates[ctrlId] = CTRL_STATE.NORMAL; }
        public string GetEditBoxText(uint ctrlId) { string text; return editTexts.TryGetValue(ctrlId, out text) ? text : ""; }
        public uint VisualGroup { get; private set; }
        public void StartVisualGroup(uint ctrlId, string text) { VisualGroup = ctrlId; }
        public void EndVisualGroup() { VisualGroup = 0; }
        public uint ProminentControl { get; private set; }
        public void MakeProminent(uint ctrlId) { ProminentControl = ctrlId; }
        public void SelectItem(uint ctrlId, uint itemId) { if (ItemSelected != null) ItemSelected(this, ctrlId, itemId); }
        public void ChangeType(uint index) { filterIndex = (int)index; if (TypeChanged != null) TypeChanged(this, index); }
        public void Dispose() { }
        // Shows the system open or save dialog; FileOkClick may refuse the chosen file.
        public bool ShowDialog(IntPtr owner) { Microsoft.Win32.FileDialog dialog = Type == DIALOG_TYPE.OPEN || Type == DIALOG_TYPE.FILE_OPEN || Type == DIALOG_TYPE.DIALOG_OPEN ? (Microsoft.Win32.FileDialog)new Microsoft.Win32.OpenFileDialog { Multiselect = allowMultiSelect } : new Microsoft.Win32.SaveFileDialog(); dialog.Title = title; dialog.InitialDirectory = folder; if (!string.IsNullOrEmpty(filter)) dialog.Filter = filter; dialog.FilterIndex = filterIndex; dialog.FileName = fileName; dialog.DefaultExt = defaultExtension; dialog.FileOk += (sender, e) => { fileNames = dialog.FileNames; fileName = dialog.FileName; filterIndex = dialog.FilterIndex; if (FileSelectionChange != null) FileSelectionChange(this, fileName); if (FileOkClick != null && !FileOkClick(this)) e.Cancel = true; }; if (dialog.ShowDialog() != true) return false; folder = System.IO.Path.GetDirectoryName(dialog.FileName); return true; }
        public string GetPathName() { return fileNames.Length > 0 ? fileNames[0] : fileName; }
        public int GetFilterIndex(string extension, bool isSave) { if (string.IsNullOrEmpty(filter)) return 0; string[] parts = filter.Split('|'); for (int i = 1; i < parts.Length; i += 2) if (parts[i].IndexOf(extension, StringComparison.OrdinalIgnoreCase) >= 0) return i / 2; return 0; }
    }
}
