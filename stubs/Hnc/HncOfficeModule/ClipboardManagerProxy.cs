// Stand-in for the native office module's ClipboardManagerProxy: the items of the clipboard panel.
using System.Collections.Generic;

namespace HncOfficeModule
{
    public class ClipboardManagerProxy
    {
        private static readonly ClipboardManagerProxy instance = new ClipboardManagerProxy();
        private readonly List<object> items = new List<object>();

        public static ClipboardManagerProxy GetInstance() { return instance; }

        public IList<object> Items { get { return items; } }
        public int OpenedItem { get; private set; } = -1;
        public int GetItemCount() { return items.Count; }
        public void OpenItem(int index) { OpenedItem = index; }
        public void DeleteAllItems() { items.Clear(); }
    }
}
