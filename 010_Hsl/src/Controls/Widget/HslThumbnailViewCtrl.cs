using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> Thumbnail list of the slides, by section, with its zoom, selection and insert cursor. </summary>
    public class HslThumbnailViewCtrl : Hnc.Controls.Widgets.Widget
    {
        /// <summary> The pane takes the pointer over its whole area, thumbnails or not. </summary>
        public HslThumbnailViewCtrl() { Background = System.Windows.Media.Brushes.Transparent; }
        /// <summary> A right click asks for the context menu of what the pane shows: its selected slides' when any are selected, else its own. </summary>
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonUp(e);
            if (ExecuteContextMenu != null)
                ExecuteContextMenu(this, new HslContextMenuEventArgs { ItemType = SelectedItems.Count > 0 ? SelectItemType.Item : SelectItemType.None });
            e.Handled = true;
        }
        public void AddItem(Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item) { Items.Add(item); }
        public System.Collections.Generic.List<HslSectionItem> Sections { get; } = new System.Collections.Generic.List<HslSectionItem>();
        public void AddSection(HslSectionItem section) { Sections.Add(section); }
        public void Clear(bool isAll) { Items.Clear(); SelectedItems.Clear(); }
        public void ClearSection(bool isAll) { Sections.Clear(); }
        public System.Windows.Point ClientToScreen(System.Windows.Point point) { return PresentationSource.FromVisual(this) == null ? point : PointToScreen(point); }
        public System.ComponentModel.ICollectionView CollectionView { get { return System.Windows.Data.CollectionViewSource.GetDefaultView(Items); } }
        public event HslThumbnailViewCtrlEvent.ActionHandler ExecuteAction;
        public event HslThumbnailViewCtrlEvent.AddSelectPageHandler ExecuteAddSelectPage;
        public event HslThumbnailViewCtrlEvent.ContextMenuHandler ExecuteContextMenu;
        public event HslThumbnailViewCtrlEvent.MoveItemHandler ExecuteCopyMoveItem;
        public event HslThumbnailViewCtrlEvent.InsertCursorHandler ExecuteInsertCursor;
        public event KeyEventHandler ExecuteKeyEvent;
        public event KeyEventHandler ExecuteKeyUpEvent;
        public event RoutedEventHandler ExecuteMouseDblClick;
        public event HslThumbnailViewCtrlEvent.MoveItemHandler ExecuteMoveItem;
        public event HslThumbnailViewCtrlEvent.MoveSectionItemHandler ExecuteMoveSectionItem;
        public event HslThumbnailViewCtrlEvent.PreviewAnimationHandler ExecutePreviewAnimation;
        public event HslThumbnailViewCtrlEvent.SectionExpandedHandler ExecuteSectionExpandedEvent;
        public event HslThumbnailViewCtrlEvent.SelectSlideSectionHandler ExecuteSelectSlideSection;
        public System.Collections.ObjectModel.ObservableCollection<Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem> Items { get; } = new System.Collections.ObjectModel.ObservableCollection<Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem>();
        public int GetCount() { return Items.Count; }
        public Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem GetItemAt(string id) { foreach (Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item in Items) if (item.PageGUID == id) return item; return null; }
        public Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem GetItemAt(int index) { return index >= 0 && index < Items.Count ? Items[index] : null; }
        public System.Windows.Size GetItemSize(int pageIndex) { return new System.Windows.Size(ZoomModel.BaseSize.Width * ZoomModel.Zoom, ZoomModel.BaseSize.Height * ZoomModel.Zoom); }
        public int GetPasteOption() { return default(int); }
        public HslSectionItem GetSectionItemAt(int sectionIndex) { return sectionIndex >= 0 && sectionIndex < Sections.Count ? Sections[sectionIndex] : null; }
        public int GetSectionStartIndex(int sectionIndex) { return default(int); }
        public object[] GetVisibleItems() { object[] items = new object[Items.Count]; for (int i = 0; i < Items.Count; i++) items[i] = Items[i]; return items; }
        public KeyValuePair<int, int> GetVisibleThumbnailIndex(bool isFull) { return new KeyValuePair<int, int>(-1, -1); }
        public System.Windows.Size GetZoomSize(float zoom) { return new System.Windows.Size(ZoomModel.BaseSize.Width * zoom, ZoomModel.BaseSize.Height * zoom); }
        public void HideSmartTag() { }
        public int IndexOf(Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item) { return Items.IndexOf(item); }
        public void InitPanel() { }
        public HslThumbnailInsertData InsertData { get; set; }
        public void InsertItem(Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item, int index) { Items.Insert(index, item); }
        public bool IsEnableDrag { get; set; }
        public bool IsEventLock { get; set; }
        public bool IsExistNewItem { get; set; }
        public bool IsStopMeasureVirtualPanel { get; set; }
        public enum ItemStyle { Normal, ItemOnly, PreviewShow, FullPage }
        public Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem MoveDummyItem { get; set; } = new Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem();
        public Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem NewItem { get; set; }
        public void RemoveItem(Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item) { Items.Remove(item); }
        public void ResetScroll() { }
        public void ResetScrollPos(int index, bool isTop, bool isForce) { }
        public void SelectAllSection(bool arg0) { }
        public void SelectSection(int sectionIndex) { }
        public System.Collections.Generic.List<Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem> SelectedItems { get; } = new System.Collections.Generic.List<Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem>();
        public void SetBaseSize(System.Windows.Size size) { ZoomModel.BaseSize = size; }
        public event RoutedEventHandler SetFocusEvent;
        public void SetItem(Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item, int index) { Items[index] = item; }
        public void SetSectionProperty(string id, string title, bool isExpand) { HslSectionItem section = Sections.Find(item => item.PageGUID == id); if (section != null) { section.Title = title; section.IsExpand = isExpand; } }
        public void SetSectionProperty(int sectionIndex, string title, bool isExpand) { HslSectionItem section = GetSectionItemAt(sectionIndex); if (section != null) { section.Title = title; section.IsExpand = isExpand; } }
        public void SetSelectedItemsIndex(int[] pageIndex) { }
        public void SetSmartTagData(int pasteOption, bool isContainText, bool isSupportImage) { }
        public void ShowSmartTag(int pageIndex) { }
        public ItemStyle ThumbnailItemStyle { get; set; }
        public int TotalPageNumber { get; set; }
        public void UpdateAdorner() { }
        public void UpdateGroupDescription() { }
        public event RoutedEventHandler ViewLoadedEvent;
        public IHslThumbnailViewCtrlSite ViewSite { get; set; }
        public HslThumbnailZoomModel ZoomModel { get; } = new HslThumbnailZoomModel();
        public enum InsertBarStyle { Line, UpArrow }
        /// <summary> How the insert position between thumbnails is drawn. </summary>
        public InsertBarStyle InsertBarType { get; set; }
        /// <summary> Whether several thumbnails can be selected at once. </summary>
        public bool IsSupportSelection { get; set; }
        /// <summary> Scrolls the thumbnails one page up (true) or down (false). </summary>
        public void ScrollPage(bool isUp) { System.Windows.Controls.ScrollViewer viewer = FindScrollViewer(this); if (viewer == null) return; if (isUp) viewer.PageUp(); else viewer.PageDown(); }
        private static System.Windows.Controls.ScrollViewer FindScrollViewer(System.Windows.DependencyObject parent) { for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent); i++) { System.Windows.DependencyObject child = System.Windows.Media.VisualTreeHelper.GetChild(parent, i); System.Windows.Controls.ScrollViewer viewer = child as System.Windows.Controls.ScrollViewer ?? FindScrollViewer(child); if (viewer != null) return viewer; } return null; }
    }
}
