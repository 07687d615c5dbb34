// Stand-in for the vendor office framework's SpellingDlg: the spell-check dialog working through its site.
using System.Collections.Generic;
namespace Hnc.Office.Dlg
{
    public class SpellingDlg : ParameterSetDlg
    {
        // What the spell-check dialog asks of the document being checked.
        public interface ISpellDlgSite
        {
            bool IsExistDirection();
            void OnSkip(bool isReStart);
            void OnSkipAll();
            void OnReplace(string replaceWord);
            void OnReplaceAll(string replaceWord);
            int GetCurState();
            void OnStartFromCeiling();
            void OnCheckOtherArea();
            bool OnInsertDic();
            string GetErrorAttr();
            string GetErrorWord();
            int GetErrorDepthType();
            bool IsErrorHelp();
            void SetSearchOrder(int order);
            int GetSearchOrder();
            bool IsSuggestionExist();
            IList<string> GetSuggestionWordList();
            void OnExit();
            int GetHelpInfo();
        }
        public SpellingDlg(Hnc.Frame.FrameEngine frameEngine) : base(frameEngine.ControlEngine, "common_spelling_dlg.xml") { }
        public ISpellDlgSite Site { get; private set; }
        public void Init(ISpellDlgSite site) { Site = site; spellingSite = site; }
        // The buttons act through the site, then the dialog shows the site's next error word and its suggestions.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            On("IDC_Skip", () => Site.OnSkip(false));
            On("IDC_SkipAll", () => Site.OnSkipAll());
            On("IDC_Replace", () => Site.OnReplace(ReplaceWord));
            On("IDC_ReplaceAll", () => Site.OnReplaceAll(ReplaceWord));
            On("IDC_AddDic", () => Site.OnInsertDic());
            Hnc.Controls.Widgets.List suggestions = Find("IDC_SuggestionList", true) as Hnc.Controls.Widgets.List;
            if (suggestions != null) suggestions.Commanding += (sender, e) => { if (suggestions.SelectedItem != null) ReplaceWordEdit.Text = suggestions.SelectedItem.Caption; };
            ShowError();
        }
        protected override void OnCancel() { if (Site != null) Site.OnExit(); base.OnCancel(); }
        private Hnc.Controls.Widgets.Edit ReplaceWordEdit { get { return Find("IDC_ReplaceWord", true) as Hnc.Controls.Widgets.Edit; } }
        private string ReplaceWord { get { return ReplaceWordEdit == null ? "" : ReplaceWordEdit.Text; } }
        private void On(string id, System.Action action)
        {
            Hnc.Controls.Widgets.Button button = Find(id, true) as Hnc.Controls.Widgets.Button;
            if (button != null) button.Commanding += (sender, e) => { if (Site != null) { action(); ShowError(); } };
        }
        private void ShowError()
        {
            if (Site == null) return;
            string word = Site.GetErrorWord() ?? "";
            Hnc.Controls.Widgets.Label error = Find("IDC_ErrorWord", true) as Hnc.Controls.Widgets.Label;
            if (error != null) error.Caption = word;
            Hnc.Controls.Widgets.List suggestions = Find("IDC_SuggestionList", true) as Hnc.Controls.Widgets.List;
            if (suggestions != null) { suggestions.RemoveAll(); if (Site.IsSuggestionExist()) foreach (string suggestion in Site.GetSuggestionWordList()) suggestions.AddItem(new Hnc.Controls.Data(suggestion)); }
            if (ReplaceWordEdit != null) ReplaceWordEdit.Text = suggestions != null && suggestions.ItemsCount > 0 ? suggestions.GetItemAt(0).Caption : word;
            // No error word left: the check is done and only closing remains.
            foreach (string id in new[] { "IDC_Skip", "IDC_SkipAll", "IDC_Replace", "IDC_ReplaceAll", "IDC_AddDic" })
                if (Find(id, true) is Hnc.Controls.Widgets.Widget button) button.IsEnabled = word.Length > 0;
        }
        public int ResetCount { get; private set; }
        public void ResetSpellingDlg() { ResetCount++; }
        public object spellingSite;
    }
}
