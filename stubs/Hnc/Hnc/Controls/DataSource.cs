// Stand-in for the vendor framework's DataSource: the items and image strip a list widget shows.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public class DataSource : List<Data>
    {
        public DataSource(Engine engine) { Engine = engine; }

        public Engine Engine { get; }
        public string ImageSource { get; set; }
        public int ItemHeight { get; set; }
        public int ItemWidth { get; set; }
        public string Name { get; set; }
        public int RefCount { get; set; }
        public Data GetAt(int index) { return index >= 0 && index < Count ? this[index] : null; }
        public int GetIndex(Data data) { return IndexOf(data); }
        public void SortByCaption(bool ascending) { Sort((a, b) => ascending ? string.Compare(a.Caption, b.Caption, StringComparison.CurrentCulture) : string.Compare(b.Caption, a.Caption, StringComparison.CurrentCulture)); }
        public void Dispose() { Clear(); }
        // The index of the first item whose caption is caption, or -1.
        public int GetIndex(string caption) { return FindIndex(data => data.Caption == caption); }
        public void Add(string caption) { Add(new Data(caption)); }
        public void RemoveRef(int index) { RemoveAt(index); }
    }
}
