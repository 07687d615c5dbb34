// Stand-in for the vendor dictionary engine behind DicCtrl: keeps the keyword, view filters and open dictionary; no dictionary data is installed here, so searches find nothing.
using System.Collections.Generic;
using System.IO;
using System.Windows.Documents;

namespace Hnc.Office.Controls.Widgets
{
    public class DicManager
    {
        private readonly List<string> dicPaths = new List<string>();
        private string keyword = string.Empty;
        private int checkState;
        private string openPath;

        public bool NearlySearch { get; private set; }
        public string LastWebSearch { get; private set; }

        public string[] GetDicList() { return dicPaths.ConvertAll(p => Path.GetFileNameWithoutExtension(p)).ToArray(); }
        public int GetDicCount() { return dicPaths.Count; }
        public string GetDicPath(int index) { return dicPaths[index]; }
        public string GetDicPath(string title) { return dicPaths.Find(p => Path.GetFileNameWithoutExtension(p) == title); }
        public bool OpenDIC(string path) { openPath = File.Exists(path) ? path : null; return openPath != null; }
        public void CloseDIC() { openPath = null; }
        public void SetNearlySearch(bool nearly) { NearlySearch = nearly; }
        public bool SearchKeyword(string word) { keyword = word ?? string.Empty; return false; }
        public void SearchWebDic(string word) { LastWebSearch = word; }
        public void SetKeyword(string word) { keyword = word ?? string.Empty; }
        public string GetKeyword() { return keyword; }
        public string GetCurrentKeyword() { return keyword; }
        public int GetCheckState() { return checkState; }
        public void SetCheckState(int state) { checkState = state; }
        public FlowDocument ToFlowDocument(object style, object font, object color, bool isSimple) { return new FlowDocument(); }
        public void SetCheckState(DicCtrlViewStyle state) { checkState = (int)state; }
        public int GetEnableState() { return 0; }
    }
}
