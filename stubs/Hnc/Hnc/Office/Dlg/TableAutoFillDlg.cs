// Stand-in for the vendor office framework's TableAutoFillDlg: picks an auto-fill entry from the config files the app hands it.
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;

namespace Hnc.Office.Dlg
{
    public class TableAutoFillDlg : ParameterSetDlg
    {
        // The items of its set: the config files (an array of file sets: path and header line), then the file chosen and the
        // entry chosen in it, numbered as the app reads them back.
        public enum DlgSet
        {
            ConfigFiles = 0,
            ConfigType = 9,
            Selection = 10,
        }

        public TableAutoFillDlg(Engine engine) : base(engine, "common_table_auto_fill_dlg.xml") { }
        private Combo configType;
        private List entries;

        // The layout's IDC_ConfigType lists the config files; IDC_AutoFillList the entries of the chosen one.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            configType = Find("IDC_ConfigType", true) as Combo;
            entries = Find("IDC_AutoFillList", true) as List;
            HncParameterArray files = Set.GetItemArray((int)DlgSet.ConfigFiles);
            if (configType == null || entries == null || files == null)
                return;
            for (int i = 0; i < files.GetCount(); i++)
                configType.AddItem(new Data(files.GetItemSet(i).GetString(CoreDefine.ParameterSetItemId.FilePath)));
            Binder.BindSelect(entries, Set, (int)DlgSet.Selection, 8);
            configType.Commanding += (sender, e) => FillEntries(files.GetItemSet(configType.SelectedIndex));
            Binder.BindSelect(configType, Set, (int)DlgSet.ConfigType, 8);
            // With no file chosen yet, the first file that exists is shown.
            int first = 0;
            while (first < files.GetCount() - 1 && !System.IO.File.Exists(files.GetItemSet(first).GetString(CoreDefine.ParameterSetItemId.FilePath)))
                first++;
            if (!Set.ItemExist((int)DlgSet.ConfigType))
                configType.SelectedIndex = first;
        }

        // An entry is a line of the file after its header line, other than blank and comment (';') lines; the first is chosen.
        private void FillEntries(HncParameterSet file)
        {
            entries.RemoveAll();
            string path = file == null ? null : file.GetString(CoreDefine.ParameterSetItemId.FilePath);
            if (path == null || !System.IO.File.Exists(path))
                return;
            string[] lines = System.IO.File.ReadAllLines(path);
            if (lines.Length == 0 || lines[0].Trim() != file.GetString(CoreDefine.ParameterSetItemId.ParameterName))
                return;
            for (int i = 1; i < lines.Length; i++)
                if (lines[i].Trim().Length > 0 && !lines[i].TrimStart().StartsWith(";"))
                    entries.AddItem(new Data(lines[i].Trim()));
            if (entries.ItemsCount > 0)
                entries.SelectedIndex = 0;
        }
    }
}
