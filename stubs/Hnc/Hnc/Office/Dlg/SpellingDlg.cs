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
        public void Init(ISpellDlgSite site) { Site = site; }
        public int ResetCount { get; private set; }
        public void ResetSpellingDlg() { ResetCount++; }
        public object spellingSite;
    }
}
