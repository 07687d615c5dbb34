// Stand-in for the native engine module's HslDrawTemplateMgr: the clip-art catalog, read here as folders (categories) of picture files (items).
using System;
using System.Collections.Generic;
using System.IO;

namespace HslAppModule
{
    public class HslDrawTemplateMgr : IDisposable
    {
        private readonly Dictionary<string, string> sectionPaths = new Dictionary<string, string>();
        private readonly Dictionary<string, string[]> categories = new Dictionary<string, string[]>();
        private readonly Dictionary<string, string[]> items = new Dictionary<string, string[]>();
        private string sysPath, userPath;

        // The folders may name the framework's data folders (${SharedData}, ...).
        public void SetPath(string sysPath, string userPath) { this.sysPath = Hnc.Office.Util.PathUtil.PathToAbsolute(sysPath); this.userPath = Hnc.Office.Util.PathUtil.PathToAbsolute(userPath); }
        public void SetSectionName(string sysSection, string userSection) { sectionPaths[sysSection] = sysPath; sectionPaths[userSection] = userPath; }

        public bool LoadCategory()
        {
            categories.Clear();
            foreach (KeyValuePair<string, string> section in sectionPaths)
                categories[section.Key] = Directory.Exists(section.Value) ? Directory.GetDirectories(section.Value) : new string[0];
            return categories.Count > 0;
        }

        public int GetCategoryIdCount(string section) { return categories.ContainsKey(section) ? categories[section].Length : 0; }
        public string GetCategoryIdStr(string section, int index) { return Path.GetFileName(categories[section][index]); }
        public string GetCategoryValueStr(string section, int index) { return categories[section][index]; }

        public bool LoadItem(string category, int itemType)
        {
            items.Clear();
            foreach (KeyValuePair<string, string> section in sectionPaths)
            {
                string dir = Path.Combine(section.Value ?? string.Empty, category);
                items[section.Key] = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
            }
            return true;
        }

        public int GetItemIdCount(string section) { return items.ContainsKey(section) ? items[section].Length : 0; }
        public string GetItemIdStr(string section, int index) { return Path.GetFileNameWithoutExtension(items[section][index]); }
        public string GetItemValueStr(string section, int index) { return items[section][index]; }

        public void Dispose() { }
    }
}
