using System.Collections.Generic;
using Hnc.Controls;

namespace Hsl.Controls.Widget
{
    /// <summary> A slide master with its layouts, or one layout, in the master thumbnail tree. </summary>
    public class HslThumbnailTreeItem : HslThumbnailItemBase
    {
        public HslThumbnailTreeItem(Engine engine, string pageGUID, int pageNumber, bool isLayout)
        {
            Engine = engine;
            PageGUID = pageGUID;
            PageNumber = pageNumber;
            IsLayout = isLayout;
            Layouts = new List<HslThumbnailTreeItem>();
        }

        public Engine Engine { get; private set; }
        public bool IsLayout { get; set; }
        public HslThumbnailTreeItem MasterItem { get; set; }
        public List<HslThumbnailTreeItem> Layouts { get; private set; }

        public void AddItem(HslThumbnailTreeItem layoutItem)
        {
            layoutItem.MasterItem = this;
            Layouts.Add(layoutItem);
        }

        public void InsertItem(HslThumbnailTreeItem item, int index)
        {
            item.MasterItem = this;
            Layouts.Insert(index, item);
        }

        public HslThumbnailTreeItem GetItemAt(int index)
        {
            return index >= 0 && index < Layouts.Count ? Layouts[index] : null;
        }

        public HslThumbnailTreeItem GetItemAt(string id)
        {
            return Layouts.Find(item => item.PageGUID == id);
        }

        public void RemoveItem(string id)
        {
            Layouts.RemoveAll(item => item.PageGUID == id);
        }

        public void Clear()
        {
            Layouts.Clear();
        }
    }
}
