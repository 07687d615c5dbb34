// Stand-in for the vendor framework's List (list box of Data items).
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class List : Widget
    {
        private readonly List<Data> items = new List<Data>();
        private readonly List<int> selectedIndexes = new List<int>();

        public List() { }
        public List(Hnc.Controls.Engine engine) : base(engine) { }

        public event EventHandler Commanding;

        public int ItemsCount { get { return items.Count; } }

        public Data GetItemAt(int index) { return index >= 0 && index < items.Count ? items[index] : null; }

        public void AddItem(Data data) { items.Add(data); }

        public void InsertItem(int index, Data data) { items.Insert(index, data); }

        public void RemoveAll()
        {
            items.Clear();
            selectedIndexes.Clear();
        }

        public Data SelectedItem { get { return GetItemAt(SelectedIndex); } }

        public void RemoveItemAt(int index)
        {
            items.RemoveAt(index);
            SelectedIndex = Math.Min(SelectedIndex, items.Count - 1);
        }

        public int SelectedIndex
        {
            get { return selectedIndexes.Count > 0 ? selectedIndexes[0] : -1; }
            set
            {
                selectedIndexes.Clear();
                if (value >= 0 && value < items.Count)
                    selectedIndexes.Add(value);
                if (Commanding != null)
                    Commanding(this, EventArgs.Empty);
            }
        }

        public IList<int> SelectedIndexes { get { return selectedIndexes; } }
    }
}
