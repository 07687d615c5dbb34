// Stand-in for the vendor framework's RecentManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class RecentManager
    {
        public Hnc.Office.Util.IniManager IniManager { get; set; }
        public PathManager PathManager { get; set; }
        public virtual void AddLastFileList(Hnc.Office.Util.RecentFileData data) { }
        private readonly HashSet<string> launcherDontShowAgain = new HashSet<string>();
        public bool GetLauncherDontShowAgain(string appName) { return launcherDontShowAgain.Contains(appName); }
        public void SetLauncherDontShowAgain(string appName, bool value) { if (value) launcherDontShowAgain.Add(appName); else launcherDontShowAgain.Remove(appName); }
        private static readonly Dictionary<string, System.Windows.Rect> framePositions = new Dictionary<string, System.Windows.Rect>();
        public static bool GetFramePositionInfo(string appName, string versionName, ref System.Windows.Point location, ref System.Windows.Size size) { System.Windows.Rect rect; if (!framePositions.TryGetValue(appName, out rect)) return false; location = rect.Location; size = rect.Size; return true; }
        public void ClearFramePosition(string appName) { framePositions.Remove(appName); }
        public void ClearRecentFileList(string appName) { if (IniManager != null) IniManager.Clear(appName, null, null); }
        public void AddLauncherDontShowAgain(string appName, bool value) { SetLauncherDontShowAgain(appName, value); }
        // The app's recent files as its recent manager keeps them in the ini store (LastFileListInfos, newest first); asked for
        // every app's (null), the store holds this app's.
        public List<Hnc.Office.Util.RecentFileData> GetRecentFileListInfos(string appName)
        {
            List<Hnc.Office.Util.RecentFileData> files = new List<Hnc.Office.Util.RecentFileData>();
            string section = appName ?? (PathManager == null ? null : PathManager.AppName);
            List<string> elements = IniManager == null || section == null ? null : IniManager.GetElements(section, "LastFileListInfos", "LastFileListInfo", true);
            if (elements != null)
                foreach (string element in elements)
                {
                    System.Xml.Linq.XElement info = System.Xml.Linq.XElement.Parse(element);
                    files.Add(new Hnc.Office.Util.RecentFileData { PathName = (string)info.Attribute("PathName"), AppName = section, LastPageIndex = (int?)info.Attribute("LastPageIndex") ?? 0, LastWorkingTime = (string)info.Attribute("LastWorkingTime"), LastModifiedTime = (string)info.Attribute("LastModifiedTime") });
                }
            return files;
        }
        private readonly Dictionary<string, string> lastDirPaths = new Dictionary<string, string>();
        public void ClearTFCLastDirPath(string key) { lastDirPaths.Remove(key); }
        private readonly List<string> recentSymbols = new List<string>();
        // The newest symbols go first, each once.
        public void AddRecentSymbol(string appName, List<string> symbols) { foreach (string symbol in symbols) { recentSymbols.Remove(symbol); recentSymbols.Insert(0, symbol); } }
    }
}
