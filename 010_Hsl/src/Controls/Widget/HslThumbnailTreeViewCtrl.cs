using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> Thumbnail tree of the slide masters and their layouts. </summary>
    public class HslThumbnailTreeViewCtrl : Hnc.Controls.Widgets.Widget
    {
        public List<HslThumbnailTreeItem> Items { get; } = new List<HslThumbnailTreeItem>();
        public void AddItem(HslThumbnailTreeItem masterItem) { Items.Add(masterItem); }
        public void Clear(bool isAll) { Items.Clear(); }
        public void ClearSelectedItems() { }
        public Point ClientToScreen(Point point) { return PresentationSource.FromVisual(this) == null ? point : PointToScreen(point); }
        public event HslThumbnailViewCtrlEvent.ActionHandler ExecuteAction;
        public event HslThumbnailViewCtrlEvent.AddSelectPageHandler ExecuteAddSelectPage;
        public event HslThumbnailViewCtrlEvent.ContextMenuHandler ExecuteContextMenu;
        public event HslThumbnailViewCtrlEvent.MoveItemHandler ExecuteCopyMoveItem;
        public event HslThumbnailViewCtrlEvent.InsertCursorHandler ExecuteInsertCursor;
        public event KeyEventHandler ExecuteKeyEvent;
        public event HslThumbnailViewCtrlEvent.MoveItemHandler ExecuteMoveItem;
        public event HslThumbnailViewCtrlEvent.PreviewAnimationHandler ExecutePreviewAnimation;
        public int GetCount() { return Items.Count; }
        public HslThumbnailTreeItem GetItemAt(int index) { return index >= 0 && index < Items.Count ? Items[index] : null; }
        public HslThumbnailTreeItem GetItemAt(string id) { return Items.Find(item => item.PageGUID == id); }
        public Size GetItemSize(int pageIndex) { return new Size(ZoomModel.BaseSize.Width * ZoomModel.Zoom, ZoomModel.BaseSize.Height * ZoomModel.Zoom); }
        public List<HslThumbnailItemBase> GetVisibleItems() { List<HslThumbnailItemBase> items = new List<HslThumbnailItemBase>(); foreach (HslThumbnailTreeItem item in Items) { items.Add(item); items.AddRange(item.Layouts); } return items; }
        public Size GetZoomSize(float zoom) { return new Size(ZoomModel.BaseSize.Width * zoom, ZoomModel.BaseSize.Height * zoom); }
        public HslThumbnailInsertData InsertData { get; set; }
        public void InsertItem(HslThumbnailTreeItem item, int index) { Items.Insert(index, item); }
        public bool IsEventLock { get; set; }
        public void RemoveItem(string id) { Items.RemoveAll(item => item.PageGUID == id); }
        public void ResetScrollPos(int index, bool arg1, bool arg2) { }
        public void SetBaseSize(Size size) { ZoomModel.BaseSize = size; }
        public event RoutedEventHandler SetFocusEvent;
        public void SetItem(HslThumbnailTreeItem item, int index) { Items[index] = item; }
        public void SetSelectedItemsIndex(int[] index) { }
        public void UpdateAdorner() { }
        public event RoutedEventHandler ViewLoadedEvent;
        public IHslThumbnailTreeViewCtrlSite ViewSite { get; set; }
        public HslThumbnailZoomModel ZoomModel { get; } = new HslThumbnailZoomModel();
    }
}
