// Stand-in for the native recent-search-word store of the PelreRo dictionary module: keeps the rows it is given and writes/reads them as a tab-separated file.
using System;
using System.Collections.Generic;
using System.IO;

namespace PelreRoAppModule
{
    public class PelreRoRecentSearchWord
    {
        private class Item
        {
            public string Keyword;
            public string DicTitle;
            public int Hits;
            public int RecentTime;
        }

        private readonly List<Item> items = new List<Item>();

        /// <summary>Used when Read/Write get an empty path.</summary>
        public static string DefaultPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PelreRo"), "RecentSearchWord.txt");

        public void Clear() { items.Clear(); }

        public int GetCount() { return items.Count; }

        /// <summary>Seconds since 1970-01-01 UTC.</summary>
        public long GetCurTime()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        public string GetKeyword(int index) { return items[index].Keyword; }
        public string GetDicTitle(int index) { return items[index].DicTitle; }
        public int GetHits(int index) { return items[index].Hits; }
        public int GetRecentTime(int index) { return items[index].RecentTime; }

        public void SetRecentSearchWordInfo(string keyword, string dicTitle, int hits, int recentTime)
        {
            items.Add(new Item { Keyword = keyword, DicTitle = dicTitle, Hits = hits, RecentTime = recentTime });
        }

        public bool Write(string path)
        {
            path = string.IsNullOrEmpty(path) ? DefaultPath : path;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                List<string> lines = new List<string>();
                foreach (Item item in items)
                {
                    lines.Add(string.Join("\t", new string[] { item.Keyword, item.DicTitle, item.Hits.ToString(), item.RecentTime.ToString() }));
                }
                File.WriteAllLines(path, lines.ToArray());
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        public bool Read(string path)
        {
            path = string.IsNullOrEmpty(path) ? DefaultPath : path;
            if (!File.Exists(path))
                return false;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] fields = line.Split('\t');
                int hits, recentTime;
                if (fields.Length == 4 && int.TryParse(fields[2], out hits) && int.TryParse(fields[3], out recentTime))
                {
                    SetRecentSearchWordInfo(fields[0], fields[1], hits, recentTime);
                }
            }
            return true;
        }
    }
}
