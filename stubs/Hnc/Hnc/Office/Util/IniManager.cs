// Stand-in for the vendor framework's IniManager.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public class IniManager
    {
        public IniManager() { }
        public IniManager(string path, bool load) { Path = path; }
        public string Path { get; private set; }
        public bool IsCachedCompleted { get; set; } = true;
        private readonly object sync = new object();
        private readonly Dictionary<string, List<string>> elements = new Dictionary<string, List<string>>();
        public void Lock() { System.Threading.Monitor.Enter(sync); }
        public void Unlock() { System.Threading.Monitor.Exit(sync); }
        private static string Key(string section, string key, string item) { return section + "/" + key + "/" + item; }
        public List<string> GetElements(string section, string key, string item, bool isCopy) { List<string> list; if (!elements.TryGetValue(Key(section, key, item), out list)) return null; return isCopy ? new List<string>(list) : list; }
        public void Clear(string section, string key, string item, bool save = false) { List<string> remove = new List<string>(); foreach (string k in elements.Keys) if (k.StartsWith(section + "/") && (key == null || k.StartsWith(section + "/" + key + "/")) && (item == null || k == Key(section, key, item))) remove.Add(k); foreach (string k in remove) elements.Remove(k); }
        public void AddDatas(string section, string key, List<string> datas, bool save) { string item = null; foreach (string data in datas) { item = System.Xml.Linq.XElement.Parse(data).Name.LocalName; List<string> list; if (!elements.TryGetValue(Key(section, key, item), out list)) elements[Key(section, key, item)] = list = new List<string>(); list.Add(data); } }
        public void Save(string appName) { }
    }
}
