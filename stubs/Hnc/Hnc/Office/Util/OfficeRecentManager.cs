// Stand-in for the vendor framework's OfficeRecentManager.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public class OfficeRecentManager : Hnc.Controls.Manager.RecentManager
    {
        private readonly List<string> existingFiles = new List<string>();
        private readonly List<string> webAddresses = new List<string>();
        private readonly List<string> emailAddresses = new List<string>();
        public void AddExistingFilePath(string path) { existingFiles.Remove(path); existingFiles.Insert(0, path); }
        public List<string> GetExistingFileList() { return new List<string>(existingFiles); }
        public void AddWebAddress(string address) { webAddresses.Remove(address); webAddresses.Insert(0, address); }
        public List<string> GetWebAddressList() { return new List<string>(webAddresses); }
        public void AddEmailAddress(string address) { emailAddresses.Remove(address); emailAddresses.Insert(0, address); }
        public List<string> GetEmailAddressList() { return new List<string>(emailAddresses); }
        public void RemoveEmailAddressFromXml(string address) { emailAddresses.Remove(address); }
        public string GetTranslateLanguage(string arg0, string arg1) { return default(string); }
        public void SetTranslateLanguage(string arg0, string arg1, object text) { }
        // Kept as objects so that the recent manager loads where WPF does not (tests under Mono).
        private readonly List<object> recentColors = new List<object>();
        public void AddColor(string appName, Hnc.Controls.Widgets.ColorInfo color, int maxCount, object scheme) { if (color == null) return; recentColors.RemoveAll(c => ((Hnc.Controls.Widgets.ColorInfo)c).ArgbValue == color.ArgbValue); recentColors.Insert(0, color); if (maxCount < recentColors.Count) recentColors.RemoveRange(maxCount, recentColors.Count - maxCount); }
        public List<Hnc.Controls.Widgets.ColorInfo> GetColors(string appName, object scheme) { return recentColors.ConvertAll(c => (Hnc.Controls.Widgets.ColorInfo)c); }
        private readonly List<string> recentSymbols = new List<string>();
        public void AddRecentSymbol(string appName, List<string> symbols) { foreach (string symbol in symbols) { recentSymbols.Remove(symbol); recentSymbols.Insert(0, symbol); } }
        public List<string> GetRecentSymbols(string appName) { return new List<string>(recentSymbols); }
        private readonly Dictionary<string, List<KeyValuePair<int, int>>> recentShapes = new Dictionary<string, List<KeyValuePair<int, int>>>();
        public void AddShape(string appName, int groupIndex, int itemIndex) { List<KeyValuePair<int, int>> shapes; if (!recentShapes.TryGetValue(appName, out shapes)) recentShapes[appName] = shapes = new List<KeyValuePair<int, int>>(); KeyValuePair<int, int> shape = new KeyValuePair<int, int>(groupIndex, itemIndex); shapes.Remove(shape); shapes.Insert(0, shape); }
        public List<KeyValuePair<int, int>> GetShapes(string appName) { List<KeyValuePair<int, int>> shapes; return recentShapes.TryGetValue(appName, out shapes) ? new List<KeyValuePair<int, int>>(shapes) : new List<KeyValuePair<int, int>>(); }
        private bool isAutoFill;
        private int autoFillCount;
        public void SetAutoFillInfo(bool autoFill, int count) { isAutoFill = autoFill; autoFillCount = count; }
        public void GetAutoFillInfo(ref bool autoFill, ref int count) { autoFill = isAutoFill; count = autoFillCount; }
        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Hnc.Office.Controls.Manager.FontInfo>> recentFonts = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Hnc.Office.Controls.Manager.FontInfo>>();
        // The newest font goes first, each name once, at most maxCount per category.
        public void AddRecentFont(string appName, string category, Hnc.Office.Controls.Manager.FontInfo font, int maxCount)
        {
            System.Collections.Generic.List<Hnc.Office.Controls.Manager.FontInfo> list;
            if (!recentFonts.TryGetValue(category, out list))
                recentFonts[category] = list = new System.Collections.Generic.List<Hnc.Office.Controls.Manager.FontInfo>();
            list.RemoveAll(f => f.Name == font.Name);
            list.Insert(0, font);
            if (list.Count > maxCount)
                list.RemoveRange(maxCount, list.Count - maxCount);
        }
    }
}
