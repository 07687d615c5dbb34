// Stand-in for the vendor framework's FontListInfoManager.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls
{
    public class FontListInfoManager
    {
        public object FontListInfo { get; private set; }
        public void SetFontListInfo(object fontListInfo) { FontListInfo = fontListInfo; }
        public bool IsInitialized { get; private set; }
        public void Init() { IsInitialized = true; }
        // The fonts of each category of the font list, as the engine gives them.
        public List<List<FontData>> FontLists { get; } = new List<List<FontData>>();
        public int GetFontListCount(int categoryIndex) { return categoryIndex >= 0 && categoryIndex < FontLists.Count ? FontLists[categoryIndex].Count : 0; }
        public FontData GetFontData(int categoryIndex, int index) { return index < GetFontListCount(categoryIndex) ? FontLists[categoryIndex][index] : null; }
    }
}
