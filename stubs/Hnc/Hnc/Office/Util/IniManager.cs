// Stand-in for the vendor framework's IniManager: elements kept by section/key/item; an app's section (named after
// the app) is saved to <folder>/<appName>/RecentInfo.xml and read back on its first use, when made with a folder.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public class IniManager
    {
        public IniManager() { }
        public IniManager(string path, bool load) { Path = path; isLoading = load; }
        public string Path { get; private set; }
        public bool IsCachedCompleted { get; set; } = true;
        private readonly object sync = new object();
        private readonly Dictionary<string, List<string>> elements = new Dictionary<string, List<string>>();
        private readonly bool isLoading;
        private readonly HashSet<string> loadedSections = new HashSet<string>();
        public void Lock() { System.Threading.Monitor.Enter(sync); }
        public void Unlock() { System.Threading.Monitor.Exit(sync); }
        private static string Key(string section, string key, string item) { return section + "/" + key + "/" + item; }
        public List<string> GetElements(string section, string key, string item, bool isCopy) { Load(section); List<string> list; if (!elements.TryGetValue(Key(section, key, item), out list)) return null; return isCopy ? new List<string>(list) : list; }
        public void Clear(string section, string key, string item, bool save = false) { Load(section); List<string> remove = new List<string>(); foreach (string k in elements.Keys) if (k.StartsWith(section + "/") && (key == null || k.StartsWith(section + "/" + key + "/")) && (item == null || k == Key(section, key, item))) remove.Add(k); foreach (string k in remove) elements.Remove(k); if (save) Save(section); }
        public void AddDatas(string section, string key, List<string> datas, bool save) { Load(section); string item = null; foreach (string data in datas) { item = System.Xml.Linq.XElement.Parse(data).Name.LocalName; List<string> list; if (!elements.TryGetValue(Key(section, key, item), out list)) elements[Key(section, key, item)] = list = new List<string>(); list.Add(data); } if (save) Save(section); }

        private string FileOf(string appName) { return string.IsNullOrEmpty(Path) || string.IsNullOrEmpty(appName) ? null : System.IO.Path.Combine(Path, appName, "RecentInfo.xml"); }

        // Writes the app's section, one element per stored XML text.
        public void Save(string appName)
        {
            string file = FileOf(appName);
            if (file == null)
                return;
            System.Xml.Linq.XElement root = new System.Xml.Linq.XElement("Ini");
            foreach (KeyValuePair<string, List<string>> pair in elements)
                if (pair.Key.StartsWith(appName + "/"))
                    foreach (string data in pair.Value)
                        root.Add(new System.Xml.Linq.XElement("Element", new System.Xml.Linq.XAttribute("Key", pair.Key), data));
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            root.Save(file);
        }

        private void Load(string section)
        {
            string file = FileOf(section);
            if (!isLoading || file == null || !loadedSections.Add(section) || !System.IO.File.Exists(file))
                return;
            foreach (System.Xml.Linq.XElement element in System.Xml.Linq.XElement.Load(file).Elements("Element"))
            {
                string key = (string)element.Attribute("Key");
                List<string> list;
                if (!elements.TryGetValue(key, out list))
                    elements[key] = list = new List<string>();
                list.Add(element.Value);
            }
        }
    }
}
