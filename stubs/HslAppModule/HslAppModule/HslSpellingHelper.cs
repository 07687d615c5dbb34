// Stand-in for the native HslAppModule's HslSpellingHelper: the slide text spell checker (no dictionary here, so it finds no error).
using System;
using System.Collections.Generic;

namespace HslAppModule
{
    public class HslSpellingHelper : IDisposable
    {
        public int SearchOrder { get; set; }
        public HslSpellingHelper(HslFrameProxy frameProxy) { }
        public void SetSearchOrder(int order) { SearchOrder = order; }
        public int GetSearchOrder() { return SearchOrder; }
        public bool Exited { get; private set; }

        public void OnSkip(bool isReStart) { }
        public void OnSkipAll() { }
        public void OnReplace(string replaceWord) { }
        public void OnReplaceAll(string replaceWord) { }
        public int GetCurState() { return 0; }
        public void OnStartFromCeiling() { }
        public void OnCheckOtherArea() { }
        public bool OnInsertDic() { return false; }
        public string GetErrorAttr() { return ""; }
        public string GetErrorWord() { return ""; }
        public int GetErrorDepthType() { return 0; }
        public int GetSuggestionCount() { return 0; }
        public IList<string> GetSuggestionWordList() { return new List<string>(); }
        public void OnExit() { Exited = true; }
        public bool IsErrorHelp() { return false; }
        public int GetHelpInfo() { return 0; }
        public void Dispose() { }
    }
}
