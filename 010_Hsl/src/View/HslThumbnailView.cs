/*
 * Connects a WPF thumbnail list control to a page-rendering view proxy and to the application
 * frame, and keeps the two in step. The constructor builds the control, hands this object to a new
 * HslViewProxy as its update, zoom, scroll and property-change site, and creates an
 * HslUpdateThumbnail worker bound to the control's dispatcher. User input flows in through the
 * View_* handlers, which forward to the proxy or run frame actions. Proxy callbacks flow out
 * through the interface methods, which rebuild or patch items, sections, selection and scroll
 * position. Items are looked up first in a bounded cache keyed by page GUID, then in the control,
 * and only then created; isInitView holds back incremental updates until UpdateResetPage has
 * filled the list once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Input;
using System.Windows.Controls;

using Hsl.Controls.Widget;
using Hsl.Controls.ViewModel;
using Hsl.Define;

using HslAppModule;

using HncParameterSetModule;

namespace Hsl.View
{
    /// <summary>
    /// Serves as the site for both the proxy and the control. The virtual hooks IsUseZoom, IsSorter
    /// and PreExecuteKeyEvent let a subclass turn on zoom, sorter-mode menus and double click, and
    /// key pre-handling; here each of them returns false.
    /// </summary>
    public class HslThumbnailView : IHslViewSiteCli, IHslViewUpdateCli, IHslViewZoomSiteCli, IHslViewScrollSiteCli, Hsl.Controls.Widget.IHslThumbnailViewCtrlSite, IHslSmartTagView, IHslNotifyPropertyChangedCli, IDisposable
    {
        /// <summary>
        /// Refresh scheduler for thumbnail images; items reach it through UpdateData, AddItem,
        /// AddItems, InsertItem and UpdateDirect. UpdateResetPage and NotifyChangeProperty copy the
        /// proxy's start page into its StartPageIndex.
        /// </summary>
        protected HslUpdateThumbnail UpdateThumbnail { get; set; }
        /// <summary>
        /// Resolved to an HslFrame through HslApp.Instance.GetFrame on each use; a handler that
        /// gets null from that lookup returns without doing anything.
        /// </summary>
        private HslFrameProxy frameProxy;
        /// <summary>
        /// FIFO queue of recently used items keyed by page GUID. AddCacheItem drops the oldest
        /// entry once MaxCacheItemCount is reached, and GetCacheItem searches it linearly. A page
        /// therefore keeps the same item object across rebuilds while its entry survives.
        /// </summary>
        private Queue<HslThumbnailViewItemCache> m_CacheItem;
        /// <summary>
        /// Set to true at the end of UpdateResetPage and back to false by ResetView. While it is
        /// false, page and section notifications are ignored and UpdateResetPage adds every item to
        /// the control; once it is true, UpdateResetPage only refreshes items that are already
        /// present.
        /// </summary>
        private bool isInitView;
        /// <summary>
        /// Lets Dispose run its release steps once; later calls return at once.
        /// </summary>
        private bool disposed = false;

        public HslThumbnailViewCtrl View { get; private set; }
        private HslViewProxy ViewProxy { get; set; }
        /// <summary>
        /// Outer site that is told about drag start and end, thumbnail size and the size range; it
        /// may be null, so each use checks it first.
        /// </summary>
        private IHslThumbnailViewSite NotifyView { get; set; }
        public int ViewStyle { get; private set; }
        /// <summary>
        /// Reports false once the control has been released by Dispose.
        /// </summary>
        public bool IsFocused
        {
            get
            {
                if (View == null) return false;
                return View.IsFocused;
            }
        }

        /// <summary>
        /// Order matters: the control is created first because the proxy takes this object as its
        /// site and UpdateThumbnail needs View.Dispatcher. Control events are attached last, after
        /// every collaborator exists.
        /// </summary>
        public HslThumbnailView(HslFrameProxy frame, int viewStyle, IHslThumbnailViewSite notifyView)
        {
            this.NotifyView = notifyView;

            this.frameProxy = frame;
            m_CacheItem = new Queue<HslThumbnailViewItemCache>();
            this.View = new HslThumbnailViewCtrl();
            // The control calls back through this site for cursors, tooltips, drag notices, layout
            // changes and the working page and section indexes.
            this.View.ViewSite = this;
            // The proxy is tied to the frame's marker and to the view style, which is also stored
            // in ViewStyle.
            this.ViewProxy = new HslViewProxy(frame.GetMarker(), viewStyle, this);
            this.ViewStyle = viewStyle;
            this.ViewProxy.SetViewUpdate(this);
            this.ViewProxy.SetViewZoomSite(this);
            this.ViewProxy.SetViewScroll(this);
            this.ViewProxy.SetNotifyPropertyChanged(this);

            // Binding the worker to the control's dispatcher lets it marshal image updates onto
            // the UI thread.
            this.UpdateThumbnail = new HslUpdateThumbnail(View.Dispatcher, ViewProxy);
            this.RegisterEvent();
        }


        #region Event
        /// <summary>
        /// Performs the first full build. UpdateResetPage returns early while the control is not
        /// yet loaded, so calls made before this point do not fill the list.
        /// </summary>
        private void View_ViewLoadedEvent(object sender, RoutedEventArgs e)
        {
            if (this.View == null || this.ViewProxy == null) return;
            this.UpdateResetPage(false, false);
        }
        private void View_ExecuteAddSelectPage(object sender, HslAddSelectPageEventArgs args)
        {
            if (this.ViewProxy == null) return;
            // The request's type enum is passed to the proxy as a plain int together with the page
            // GUID.
            this.ViewProxy.AddSelectPage((int)args.Type, args.PageGuid);
        }
        /// <summary>
        /// Gives the subclass hook the first chance, then the frame's shortcut table in viewer
        /// mode. The key reaches the proxy only if no shortcut matched; a matched shortcut marks
        /// the event handled.
        /// </summary>
        private void View_ExecuteKeyEvent(object sender, KeyEventArgs e)
        {
            if (PreExecuteKeyEvent(e)) return;

            if (frameProxy == null) return;
            HslFrame frame = HslApp.Instance.GetFrame(frameProxy);
            if (frame == null) return;

            if (frame.FrameWindow.ProcessShortCut(e, Hnc.Controls.ShortCutMode.Viewer, true) == null)
            {
                ModifierKeys modifiers = e.KeyboardDevice.Modifiers;
                Key key = e.Key;
                // Alt combinations report Key.System with the real key in SystemKey, and keys
                // consumed by the input method report ImeProcessed with the real key in
                // ImeProcessedKey. Unwrapping them gives the proxy the actual virtual key.
                if (key == Key.System)
                {
                    key = e.SystemKey;
                }
                else if (key == Key.ImeProcessed)
                {
                    key = e.ImeProcessedKey;
                }

                // The shift and control flags are true only when that modifier is the sole one
                // held. For example, Ctrl+Shift+Down sends false for both, because each test
                // compares the whole modifier set for equality.
                e.Handled = this.ViewProxy.OnKeyEvent(KeyInterop.VirtualKeyFromKey(key), (modifiers == ModifierKeys.Shift), (modifiers == ModifierKeys.Control));
            }
            else e.Handled = true;
        }
        /// <summary>
        /// Key-up skips the shortcut table and the frame lookup and goes straight to the proxy once
        /// the subclass hook declines the event.
        /// </summary>
        private void View_ExecuteKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (PreExecuteKeyEvent(e)) return;

            ModifierKeys modifiers = e.KeyboardDevice.Modifiers;
            Key key = e.Key;
            e.Handled = this.ViewProxy.OnKeyUpEvent(KeyInterop.VirtualKeyFromKey(key));
        }
        private void View_SetFocusEvent(object sender, RoutedEventArgs e)
        {
            if (this.ViewProxy == null) return;
            this.ViewProxy.SetFocus();
        }
        private void View_ExecuteSelectSlideSection(object sender, HslSelectSlideSectionEventArgs args)
        {
            if (this.ViewProxy == null) return;
            this.ViewProxy.SelectSlideSection(args.SectionIndex);
        }
        /// <summary>
        /// Chooses a menu resource by what was clicked; for an item the choice depends on sorter
        /// mode. Any other item type leaves menuId null, and no menu opens.
        /// </summary>
        private void View_ExecuteContextMenu(object sender, HslContextMenuEventArgs args)
        {
            String menuId = null;
            switch (args.ItemType)
            {
                case SelectItemType.None:
                    menuId = "IDC_SlidePageThumnailDefaultMenu";
                    break;
                case SelectItemType.Item:
                    if (this.IsSorter())
                        menuId = "IDC_SlidePageSorterViewThumnailMenu";
                    else menuId = "IDC_SlidePageThumnailMenu";
                    break;
                case SelectItemType.OutsideSection:
                    menuId = "IDC_SlidePageThumnailSlideZoneMenu";
                    break;
            }
            if (String.IsNullOrEmpty(menuId)) return;
            HslApp.ContextMenuManager.Open(menuId);
        }
        private void View_ExecuteSectionExpandedEvent(object sender, HslSectionExpandedEventArgs args)
        {
            if (this.ViewProxy == null) return;
            this.ViewProxy.SetSlideSectionExpanded(args.SectionIndex, args.IsExpanded);
        }
        private void View_ExecuteInsertCursor(object sender, HslInsertCursorEventArgs args)
        {
            if (this.ViewProxy == null) return;
            this.ViewProxy.SetInsertCursor(args.SectionIndex, args.ThumbnailIndex, args.IsValid);
        }
        /// <summary>
        /// Packs the move index and the target section index into a parameter set and runs it as a
        /// set action on the frame. The numeric set id, item ids and action id are passed through
        /// unchanged, and the set is disposed after the call.
        /// </summary>
        private void View_ExecuteMoveItem(object sender, HslMoveItemEventArgs args)
        {
            if (frameProxy == null) return;
            HslFrame frame = HslApp.Instance.GetFrame(frameProxy);
            if (frame == null) return;

            HncParameterSet para = new HncParameterSet(586);
            para.SetUInt(16384, 8, args.MoveIndex);
            para.SetUInt(16388, 8, args.SectionIndex);
            para.SetUInt(16387, 6, 1);

            frame.ExecuteSetAction(34170, para);
            para.Dispose();
        }
        /// <summary>
        /// Unlike a plain move, this creates the action, lets it fill its defaults into the set,
        /// and executes it only when GetDefault succeeds. Both the set and the action are released
        /// afterwards.
        /// </summary>
        private void View_ExecuteCopyMoveItem(object sender, HslMoveItemEventArgs args)
        {
            if (frameProxy == null) return;
            HslFrame frame = HslApp.Instance.GetFrame(frameProxy);
            if (frame == null) return;
            HncAction action = frame.CreateAction(34067);
            if (action == null) return;

            HncParameterSet para = new HncParameterSet(590);
            para.SetUInt(16384, 8, args.MoveIndex);

            if (action.GetDefault(para))
                action.Execute(para);
            para.Dispose();
            action.Dispose();
        }
        /// <summary>
        /// Same pattern as a page move, but the section index and the move index go into a
        /// different parameter set for the section-move action.
        /// </summary>
        private void View_ExecuteMoveSectionItem(object sender, HslMoveItemEventArgs args)
        {
            if (frameProxy == null) return;
            HslFrame frame = HslApp.Instance.GetFrame(frameProxy);
            if (frame == null) return;

            HncParameterSet para = new HncParameterSet(599);
            para.SetUInt(16384, 8, args.SectionIndex);
            para.SetUInt(16385, 8, args.MoveIndex);

            frame.ExecuteSetAction(34186, para);
            para.Dispose();


        }
        /// <summary>
        /// Looks up the named command and runs it with no parameter. An empty name or an unknown
        /// command does nothing.
        /// </summary>
        private void View_ExecuteAction(object sender, HslActionEventArgs args)
        {
            if (String.IsNullOrEmpty(args.Command)) return;

            Hnc.Controls.Command command = HslApp.CommandManager.GetCommand(args.Command);
            if (command != null)
                HslApp.ActorManager.Run(command, null);
        }
        private void View_ExecutePreviewAnimation(object sender, HslPreviewAnimationEventArgs e)
        {
            if (this.ViewProxy != null)
                this.ViewProxy.ExecuteAnimationIcon(e.PageIndex);
        }
        /// <summary>
        /// Only sorter mode reacts to a double click, by running a frame action; in the base class,
        /// where IsSorter returns false, the event is ignored.
        /// </summary>
        private void View_ExecuteMouseDblClick(object sender, RoutedEventArgs e)
        {
            if (IsSorter())
            {
                if (frameProxy == null) return;
                HslFrame frame = HslApp.Instance.GetFrame(frameProxy);
                if (frame == null) return;
                frame.ExecuteAction(53315);
            }
            return;
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Focus is requested only when the control has neither logical nor keyboard focus, so
        /// repeated calls do not re-trigger focus changes.
        /// </summary>
        public void SetFocusView()
        {
            if (View == null) return;
            if (!View.IsFocused && !View.IsKeyboardFocused)
            {
                View.Focus();
            }
        }
        #endregion

        #region IHslViewSiteCli
        /// <summary>
        /// The explicit interface member forwards to the public overload, which returns a boxed
        /// Size, or an empty Size after disposal.
        /// </summary>
        System.ValueType IHslViewSiteCli.GetItemSize(int e)
        {
            return GetItemSize(e);
        }
        public ValueType GetItemSize(int pageIndex)
        {
            if (View == null) return new Size();
            return View.GetItemSize(pageIndex);
        }

        /// <summary>
        /// The incoming boxed value is unboxed as a Point. When the control is gone, an empty Rect
        /// is returned instead.
        /// </summary>
        System.ValueType IHslViewSiteCli.ClientToScreen(System.ValueType e)
        {
            return ClientToScreen(e);
        }
        public ValueType ClientToScreen(ValueType point)
        {
            if (View == null) return new Rect();
            return View.ClientToScreen((Point)point);
        }
        /// <summary>
        /// Goes through the frame, so it does nothing if the frame can no longer be resolved.
        /// </summary>
        public void UpdateAnimationDlg()
        {
            if (frameProxy == null) return;
            HslFrame frame = HslApp.Instance.GetFrame(frameProxy);
            if (frame == null) return;
            frame.UpdateAnimationDlg();
        }
        public void CloseLastWorkingPopup()
        {
            if (frameProxy == null) return;
            HslFrame frame = HslApp.Instance.GetFrame(frameProxy);
            if (frame == null) return;
            frame.CloseLastWorkingPopup();
        }
        /// <summary>
        /// Returns IntPtr.Zero when no frame proxy is held.
        /// </summary>
        public IntPtr GetFrameSite()
        {
            if (frameProxy == null) return IntPtr.Zero;
            return frameProxy.GetFrameSite();
        }
        /// <summary>
        /// This view has no OLE view handle to offer, so zero is returned.
        /// </summary>
        public IntPtr GetHncOleView() { return IntPtr.Zero; }
        public void ResetTranslateData() { }
        #endregion

        #region IHslViewUpdateCli

        /// <summary>
        /// Only VUS_INVALIDATERECT is acted on, and every other state is ignored. The repaint is
        /// posted to the control's dispatcher at Send priority, so callers on any thread return at
        /// once and Invalidate runs later on the UI thread.
        /// </summary>
        public void Update(ViewUpdateState state, int left, int top, int width, int height, bool isErase)
        {
            switch (state)
            {
                case ViewUpdateState.VUS_INVALIDATERECT:
                    this.View.Dispatcher.BeginInvoke(new Action(delegate { this.Invalidate(left, top, width, height, isErase); }), System.Windows.Threading.DispatcherPriority.Send, null);
                    break;
            }
        }

        /// <summary>
        /// Full rebuild of sections and items from the proxy. It returns early until the control is
        /// loaded, and the View_ViewLoadedEvent handler calls it once loading completes.
        /// </summary>
        public void UpdateResetPage(bool isAsync, bool isNotInvalidate)
        {
            if (this.View == null || this.ViewProxy == null) return;
            if (!View.IsLoaded) return;

            // Event lock keeps the control from raising selection or section events back into the
            // proxy while the content is being replaced.
            View.IsEventLock = true;
            View.SetBaseSize((Size)this.ViewProxy.GetRenderThumbnailSize());
            View.ClearSection(false);

            // Each section's first page index is collected here for GetSectionIndex; the entry of
            // a section the proxy returns as null stays 0.
            int count = this.ViewProxy.GetSlideSectionCount();
            int[] sectionStartIndex = new int[count];
            for (int i = 0; i < count; i++)
            {
                HslSlideSection section = this.ViewProxy.GetSlideSection(i);
                if (section == null) continue;

                View.AddSection(new HslSectionItem(section.GetGuid(), section.GetTitle(), section.IsExpand()));
                sectionStartIndex[i] = section.GetStartIndex();
            }

            double aspectRatio = this.ViewProxy.GetPageSizeRatio();
            int startPage = this.ViewProxy.GetStartPageIndex();
            int totalPage = this.ViewProxy.GetPageCount();
            if (UpdateThumbnail != null)
                UpdateThumbnail.StartPageIndex = startPage;

            // Each page's item comes from the cache, then from the control, and is created only if
            // neither has one. Newly found items are cached so later lookups by GUID skip the
            // control.
            for (int i = 0; i < totalPage; i++)
            {
                String pageGUID = this.ViewProxy.GetPageGUID(i);
                Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item = this.GetCacheItem(pageGUID);
                if (item == null)
                {
                    item = View.GetItemAt(pageGUID);
                    if (item == null)
                    {
                        item = new Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem(HslApp.ControlEngine, pageGUID, 0, IsSorter(), false);
                    }
                    this.AddCacheItem(item);
                }

                item.PageAspectRatio = aspectRatio;
                item.ViewZoom = View.ZoomModel.Zoom;
                item.BaseSizeWidth = View.ZoomModel.BaseSize.Width;
                item.IsUseZoom = this.IsUseZoom();
                item.IsDirty = true;
                // Numbers are offset by the proxy's start page. For example, with startPage 1 and
                // totalPage 10, pages get numbers 1 to 10 and TotalPageNumber 10.
                item.PageNumber = startPage + i;
                item.TotalPageNumber = startPage + (totalPage - 1);
                item.IsMouseHover = false;

                // A page outside every section gets a null Section.
                int sectionIndex = GetSectionIndex(sectionStartIndex, i);
                if (sectionIndex > -1)
                    item.Section = View.GetSectionItemAt(sectionIndex);
                else item.Section = null;

                // Pushes the refreshed data to the worker. The item is added to the control only
                // on the first build; later rebuilds reuse the items that are already present.
                UpdateThumbnail.UpdateData(item);
                if (!isInitView) View.AddItem(item);
            }

            this.View.TotalPageNumber = startPage + (totalPage - 1);
            this.View.InitPanel();
            this.View.UpdateGroupDescription();
            // The drag placeholder and any pending new item get the same aspect ratio, so they
            // match the real thumbnails.
            this.View.MoveDummyItem.PageAspectRatio = aspectRatio;
            if (this.View.IsExistNewItem)
                ((HslThumbnailItemBase)this.View.NewItem).PageAspectRatio = aspectRatio;

            this.View.IsEventLock = false;

            // The repaint and the scroll reset are both posted to the dispatcher, so they run
            // after the lock is released and the panel is initialised.
            this.Update(ViewUpdateState.VUS_INVALIDATERECT, 0, 0, 0, 0, false);
            this.ResetScrollPos();

            isInitView = true;
        }

        /// <summary>
        /// Lighter than UpdateResetPage: the item list stays as it is, and only a repaint and a
        /// scroll reset are posted.
        /// </summary>
        public void UpdateChangePage(bool isReDraw)
        {
            if (this.View == null || this.ViewProxy == null) return;
            if (!View.IsLoaded) return;

            this.Update(ViewUpdateState.VUS_INVALIDATERECT, 0, 0, 0, 0, false);
            this.ResetScrollPos();
        }

        public void UpdateLivePreview() { }

        /// <summary>
        /// Marks the item at this index dirty and hands it to the worker through InsertItem; an
        /// index with no item is ignored.
        /// </summary>
        public void UpdateThumbnailPage(int index)
        {
            if (this.View == null) return;
            if (!View.IsLoaded) return;
            Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item = View.GetItemAt(index);
            if (item != null)
            {
                item.IsDirty = true;
                UpdateThumbnail.InsertItem(item);
            }
        }
        /// <summary>
        /// Reports 1.0 once the control is gone.
        /// </summary>
        public float GetZoom()
        {
            if (View == null) return 1.0f;
            return (float)View.ZoomModel.Zoom;
        }
        public float GetFitZoom()
        {
            if (View == null) return 1.0f;
            return (float)View.ZoomModel.Zoom;
        }

        /// <summary>
        /// The control and NotifyView are updated only when the value actually changes, and the
        /// outer site receives the size the control computes for the new zoom.
        /// </summary>
        public void SetRatioZoom(float zoom)
        {
            if (View != null && View.ZoomModel.Zoom != zoom)
            {
                View.ZoomModel.Zoom = zoom;
                if (NotifyView != null)
                {
                    System.Windows.Size zoomSize = GetZoomSize(zoom);
                    NotifyView.SetThumbnailSize(zoomSize);
                }
            }
        }

        public System.Windows.Size GetZoomSize(float zoom)
        {
            if (View == null) return new System.Windows.Size(0, 0);
            return View.GetZoomSize(zoom);
        }
        #endregion
        #region IHslViewScrollSiteCli
        /// <summary>
        /// The control scrolls itself, so the proxy's scroll-size calls are accepted and ignored.
        /// </summary>
        public void SetScrollSize(int totalX, int totalY, int pageX, int pageY)
        {
            return;
        }
        public void ResetScrollSize(int totalX, int totalY, int pageX, int pageY)
        {
            return;
        }
        /// <summary>
        /// Posted at Send priority. If a slide section is selected, the view scrolls to that
        /// section's first item; otherwise it scrolls to the proxy's working page. Visible
        /// thumbnails are queued for refresh afterwards.
        /// </summary>
        public void ResetScrollPos()
        {
            View.Dispatcher.BeginInvoke(new Action(delegate
            {
                if (this.View == null || this.ViewProxy == null) return;
                int sectionIndex = this.GetSelectSlideSectionIndex();
                if (sectionIndex != -1)
                    this.View.ResetScrollPos(this.View.GetSectionStartIndex(sectionIndex), true, true);
                else this.View.ResetScrollPos(this.ViewProxy.GetWorkingPageIndex(), false, true);
                UpdateVisibleThumbnail();
            }), System.Windows.Threading.DispatcherPriority.Send, null);
        }
        /// <summary>
        /// Same as the parameterless overload, but without a selected section the view scrolls to
        /// the given index instead of the working page.
        /// </summary>
        public void ResetScrollPos(int index)
        {
            View.Dispatcher.BeginInvoke(new Action(delegate
            {
                if (this.View == null || this.ViewProxy == null) return;
                int sectionIndex = this.GetSelectSlideSectionIndex();
                if (sectionIndex != -1)
                    this.View.ResetScrollPos(this.View.GetSectionStartIndex(sectionIndex), true, true);
                else this.View.ResetScrollPos(index, false, true);
                UpdateVisibleThumbnail();
            }), System.Windows.Threading.DispatcherPriority.Send, null);
        }
        /// <summary>
        /// The scroll queries return neutral values because scroll state lives in the control, not
        /// in the proxy.
        /// </summary>
        public int GetScrollLimit(int bar) { return 0; }
        public int GetScrollMin(int bar) { return 0; }
        public int GetViewportSize(int bar) { return 0; }
        public bool IsEnableScrollbar(int bar) { return false; }
        public void SetScrollPos(int bar, int pos) { return; }
        public int GetScrollPos(int bar) { return 0; }
        public bool IsVisibleScrollbar(int bar) { return false; }
        public Size GetScrollSize(int bar) { return new Size(); }
        public bool IsAlwaysShowScrollBar(int bar) { return false; }
        public int GetTrackPos(int bar) { return 0; }
        #endregion

        #region IHslThumbnailViewCtrlSite
        public System.Windows.Input.Cursor GetCursor(int type)
        {
            // The int from the control is cast straight to the cursor enum.
            return HslThumbnailViewCursor.GetCursor((HslThumbnailViewCursor.CursorType)type);
        }


        /// <summary>
        /// Returns an empty tooltip after disposal and for pages the proxy reports as delay-loaded,
        /// which avoids asking it for text about a page that is not loaded.
        /// </summary>
        public string GetTooltip(string pageGUID)
        {
            if (this.ViewProxy == null)
                return "";

            int pageIndex = this.ViewProxy.GetPageIndex(pageGUID);
            if (this.ViewProxy.IsDelayLoad(pageIndex))
                return "";

            return this.ViewProxy.GetThumbnailTooltip(pageIndex);
        }

        public void NotifyStartDrag()
        {
            if (NotifyView != null)
                NotifyView.NotifyStartDrag();
        }

        public void NotifyEndDrag()
        {
            if (NotifyView != null)
                NotifyView.NotifyEndDrag();
        }

        /// <summary>
        /// The outer site receives the largest width at zoom 1.5 and the smallest at zoom 0.1 as
        /// the allowed thumbnail size range.
        /// </summary>
        public void NotifyUpdateViewLayout()
        {
            if (NotifyView != null)
                NotifyView.SetThumbnailMaxMinSize(this.GetZoomSize(1.5f).Width, this.GetZoomSize(0.1f).Width);
        }


        /// <summary>
        /// Returns -1 once the proxy has been released.
        /// </summary>
        public int GetWorkingPageIndex()
        {
            if (this.ViewProxy != null)
                return this.ViewProxy.GetWorkingPageIndex();

            return -1;
        }

        /// <summary>
        /// -1 means that no section is selected, which is what ResetScrollPos tests for.
        /// </summary>
        public int GetSelectSlideSectionIndex()
        {
            if (this.ViewProxy != null)
                return this.ViewProxy.GetSelectSlideSectionIndex();

            return -1;
        }

        public void NotifyUpdateThumbnail()
        {
            UpdateVisibleThumbnail();
        }

        #endregion

        #region IHslSmartTagView
        /// <summary>
        /// Show and Update by page both display the smart tag at that page; the overloads that take
        /// a rectangle do nothing.
        /// </summary>
        public void Show(int pageIndex)
        {
            if (this.View == null) return;
            this.View.ShowSmartTag(pageIndex);
        }
        public void Show(Rect rect) { }

        public void Update(int pageIndex)
        {
            if (this.View == null) return;
            this.View.ShowSmartTag(pageIndex);
        }
        public void Update(Rect rect) { }

        public void Hide()
        {
            if (this.View == null) return;
            this.View.HideSmartTag();
        }

        public void SetSmartTagData(int pasteOption, bool isContainText, bool isSupportImage)
        {
            if (this.View == null) return;
            this.View.SetSmartTagData(pasteOption, isContainText, isSupportImage);
        }

        /// <summary>
        /// Returns 1 when the control is gone.
        /// </summary>
        public int GetPasteOption()
        {
            if (this.View == null) return 1;
            return this.View.GetPasteOption();
        }

        #endregion

        #region IHslNotifyPropertyChangedCli
        /// <summary>
        /// Ignored until the first full build. Only type 2 is acted on: pages are renumbered from
        /// the proxy's current start page and count, and the control is asked to measure again.
        /// </summary>
        public void NotifyChangeProperty(int type)
        {
            if (ViewProxy == null || View == null) return;
            if (!isInitView) return;

            if (type == 2)
            {
                int startPageIndex = this.ViewProxy.GetStartPageIndex();
                int pageCount = this.ViewProxy.GetPageCount();
                if (UpdateThumbnail != null)
                    UpdateThumbnail.StartPageIndex = startPageIndex;

                this.UpdateItems(startPageIndex, pageCount);
                View.InvalidateMeasure();
            }
        }

        /// <summary>
        /// Checks the cache first and falls back to a linear scan of the control; only the first
        /// item with the GUID is marked dirty and queued for a redraw.
        /// </summary>
        public void NotifyChangePageProperty(String id, int type)
        {
            if (View == null) return;
            if (!isInitView) return;

            Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item;
            item = GetCacheItem(id);
            if (item != null)
            {
                item.IsDirty = true;
                UpdateThumbnailItem(item);
                return;
            }

            int count = View.GetCount();
            for (int i = 0; i < count; i++)
            {
                item = View.GetItemAt(i);
                if (item != null && item.PageGUID == id)
                {
                    item.IsDirty = true;
                    UpdateThumbnailItem(item);
                    break;
                }
            }
        }

        /// <summary>
        /// Appends a page item. Its number is computed from the control's count before the add; for
        /// example, with startPage 1 and four items it gets number 5. UpdateItems then renumbers
        /// every item, and UpdateSection assigns the new item's section and refreshes the grouping.
        /// </summary>
        public void AddSlidePage(String id)
        {
            if (ViewProxy == null || View == null) return;
            if (!isInitView) return;

            Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item;
            item = GetCacheItem(id);
            if (item == null)
            {
                item = View.GetItemAt(id);
                if (item == null)
                {
                    item = new Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem(HslApp.ControlEngine, id, 0, IsSorter(), false);
                }
                this.AddCacheItem(item);
            }

            double aspectRatio = this.ViewProxy.GetPageSizeRatio();
            int startPage = this.ViewProxy.GetStartPageIndex();
            int totalPage = this.ViewProxy.GetPageCount();
            int oldCount = this.View.GetCount();

            item.PageAspectRatio = aspectRatio;
            item.ViewZoom = View.ZoomModel.Zoom;
            item.BaseSizeWidth = View.ZoomModel.BaseSize.Width;
            item.IsUseZoom = this.IsUseZoom();
            item.IsDirty = true;
            item.PageNumber = startPage + oldCount;
            item.TotalPageNumber = startPage + (totalPage - 1);
            item.IsMouseHover = false;
            // Asks the control to animate this item's change.
            item.IsAnimationEffect = true;

            View.AddItem(item);
            UpdateItems(startPage, totalPage);
            UpdateSection(item, false);
        }

        /// <summary>
        /// Same preparation as AddSlidePage, but the item goes in at index, and its number is
        /// startPage + index until UpdateItems renumbers the list.
        /// </summary>
        public void InsertSlidePage(String id, int index)
        {
            if (ViewProxy == null || View == null) return;
            if (!isInitView) return;

            Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item;
            item = GetCacheItem(id);
            if (item == null)
            {
                item = View.GetItemAt(id);
                if (item == null)
                {
                    item = new Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem(HslApp.ControlEngine, id, 0, IsSorter(), false);
                }
                this.AddCacheItem(item);
            }

            double aspectRatio = this.ViewProxy.GetPageSizeRatio();
            int startPage = this.ViewProxy.GetStartPageIndex();
            int totalPage = this.ViewProxy.GetPageCount();

            item.PageAspectRatio = aspectRatio;
            item.ViewZoom = View.ZoomModel.Zoom;
            item.BaseSizeWidth = View.ZoomModel.BaseSize.Width;
            item.IsUseZoom = this.IsUseZoom();
            item.IsDirty = true;
            item.PageNumber = startPage + index;
            item.TotalPageNumber = startPage + (totalPage - 1);
            item.IsMouseHover = false;
            item.IsAnimationEffect = true;

            View.InsertItem(item, index);
            UpdateItems(startPage, totalPage);
            UpdateSection(item, false);
        }

        /// <summary>
        /// Places the item at index with SetItem, replacing whatever the control holds there, then
        /// renumbers and re-sections as for an insert.
        /// </summary>
        public void SwapSlidePage(String id, int index)
        {
            if (ViewProxy == null || View == null) return;
            if (!isInitView) return;

            Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item;
            item = GetCacheItem(id);
            if (item == null)
            {
                item = View.GetItemAt(id);
                if (item == null)
                {
                    item = new Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem(HslApp.ControlEngine, id, 0, IsSorter(), false);
                }
                this.AddCacheItem(item);
            }

            double aspectRatio = this.ViewProxy.GetPageSizeRatio();
            int startPage = this.ViewProxy.GetStartPageIndex();
            int totalPage = this.ViewProxy.GetPageCount();

            item.PageAspectRatio = aspectRatio;
            item.ViewZoom = View.ZoomModel.Zoom;
            item.BaseSizeWidth = View.ZoomModel.BaseSize.Width;
            item.IsUseZoom = this.IsUseZoom();
            item.IsDirty = true;
            item.PageNumber = startPage + index;
            item.TotalPageNumber = startPage + (totalPage - 1);
            item.IsMouseHover = false;
            item.IsAnimationEffect = true;

            View.SetItem(item, index);
            UpdateItems(startPage, totalPage);
            UpdateSection(item, false);
        }

        /// <summary>
        /// A GUID that is in neither the cache nor the control ends the call. A found item is kept
        /// in the cache, so re-adding the same page later reuses it.
        /// </summary>
        public void RemoveSlidePage(String id)
        {
            if (ViewProxy == null || View == null) return;
            if (!isInitView) return;

            Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item;
            item = GetCacheItem(id);
            if (item == null)
            {
                item = View.GetItemAt(id);
                if (item == null) return;
                this.AddCacheItem(item);
            }

            item.IsAnimationEffect = true;

            View.RemoveItem(item);
            int startPage = this.ViewProxy.GetStartPageIndex();
            int totalPage = this.ViewProxy.GetPageCount();
            UpdateItems(startPage, totalPage);
            UpdateSection(item, false);
        }

        /// <summary>
        /// Master and layout notifications have no effect on this view.
        /// </summary>
        public void AddSlideMaster(String id)
        {
        }

        public void InsertSlideMaster(String id, int index)
        {
        }
        public void SwapSlideMaster(String id, int index)
        {
        }

        public void RemoveSlideMaster(String id)
        {
        }

        public void AddSlideLayout(String id, String masterId)
        {
        }

        public void InsertSlideLayout(String id, int index, String masterId)
        {
        }

        public void RemoveSlideLayout(String id, String masterId)
        {
        }

        /// <summary>
        /// Every section-level change runs the same sequence: rebuild the section list, reassign
        /// every item's section, regroup, and reapply titles and expanded states.
        /// </summary>
        public void SetSlideSections()
        {
            if (View == null || ViewProxy == null) return;
            if (!isInitView) return;

            UpdateSection(true);
            View.UpdateGroupDescription();
            SetSection();
        }

        public void AddSlideSection()
        {
            if (View == null || ViewProxy == null) return;
            if (!isInitView) return;

            UpdateSection(true);
            View.UpdateGroupDescription();
            SetSection();
        }

        public void InsertSlideSection()
        {
            if (View == null || ViewProxy == null) return;
            if (!isInitView) return;

            UpdateSection(true);
            View.UpdateGroupDescription();
            SetSection();
        }

        public void RemoveSlideSection()
        {
            if (View == null || ViewProxy == null) return;
            if (!isInitView) return;

            UpdateSection(true);
            View.UpdateGroupDescription();
            SetSection();
        }

        /// <summary>
        /// Updates one section's title and expanded state by GUID under the event lock, so the
        /// control does not echo the change back to the proxy as a user action.
        /// </summary>
        public void NotifySectionProperty(String id)
        {
            if (View == null || ViewProxy == null) return;
            if (!isInitView) return;

            HslSlideSection section = ViewProxy.GetSlideSection(id);
            if (section == null) return;
            View.IsEventLock = true;
            View.SetSectionProperty(id, section.GetTitle(), section.IsExpand());
            View.IsEventLock = false;
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// There is no finalizer, so cleanup always goes through Dispose(true).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                // Events are detached first so the control cannot call into this object while its
                // members are being released.
                this.UnregisterEvent();

                if (m_CacheItem != null)
                {
                    // Cache entries are disposed before the queue is cleared and released.
                    foreach (HslThumbnailViewItemCache cache in m_CacheItem)
                        cache.Dispose();
                    m_CacheItem.Clear();
                    m_CacheItem = null;
                }

                UpdateThumbnail.Dispose();
                UpdateThumbnail = null;

                View.Dispose();
                View = null;

                ViewProxy.Dispose();
                ViewProxy = null;

                frameProxy = null;
                NotifyView = null;
            }
            disposed = true;
        }

        #endregion

        /// <summary>
        /// Feeds each item's IsUseZoom; the base view returns false.
        /// </summary>
        virtual protected bool IsUseZoom()
        {
            return false;
        }

        /// <summary>
        /// Decides sorter-mode context menus, double-click handling and the flag passed to new
        /// items.
        /// </summary>
        virtual protected bool IsSorter()
        {
            return false;
        }

        /// <summary>
        /// Returning true makes both key handlers ignore the event.
        /// </summary>
        virtual protected bool PreExecuteKeyEvent(KeyEventArgs e) { return false; }
        #region PublicMethod

        /// <summary>
        /// Focuses both the proxy and the WPF control.
        /// </summary>
        public void SetFocus()
        {
            if (this.ViewProxy != null)
                this.ViewProxy.SetFocus();

            if (this.View != null)
                this.View.Focus();
        }

        public void Serialize(bool isSave)
        {
            if (this.ViewProxy != null)
                this.ViewProxy.Serialize(isSave);
        }

        /// <summary>
        /// While the splitter is dragged, the virtual panel stops measuring; on completion
        /// measuring resumes and the scroll position is reset. Other states are ignored.
        /// </summary>
        public void SetSplitterState(HslDef.SplitterDragState state)
        {
            if (this.View == null) return;

            switch (state)
            {
                case HslDef.SplitterDragState.Start:
                    this.View.IsStopMeasureVirtualPanel = true;
                    break;
                case HslDef.SplitterDragState.Complete:
                    this.View.IsStopMeasureVirtualPanel = false;
                    this.ResetScrollPos();
                    break;
            }
        }

        /// <summary>
        /// Disposes cache entries but keeps the queue for reuse, then clears scroll, sections and
        /// items. isInitView goes back to false, so the next UpdateResetPage adds items again and
        /// incremental notifications are ignored until then.
        /// </summary>
        public void ResetView()
        {
            if (View == null) return;
            if (m_CacheItem != null)
            {
                foreach (HslThumbnailViewItemCache cache in m_CacheItem)
                    cache.Dispose();
                m_CacheItem.Clear();
            }
            View.ResetScroll();
            View.ClearSection(true);
            View.Clear(true);
            this.isInitView = false;
        }

        /// <summary>
        /// Unlike ResetScrollPos, this scrolls at once instead of posting to the dispatcher, and it
        /// ignores the selected section.
        /// </summary>
        public void ResetScrollPosWorkPage()
        {
            if (this.View == null || this.ViewProxy == null) return;
            View.ResetScrollPos(this.ViewProxy.GetWorkingPageIndex(), true, false);
        }

        /// <summary>
        /// Posted at Background priority; the loaded check happens when the work runs, not when it
        /// is queued.
        /// </summary>
        public void UpdateThumbnailSize()
        {
            View.Dispatcher.BeginInvoke(new Action(delegate
            {
                if (this.ViewProxy != null && View.IsLoaded)
                    this.ViewProxy.UpdateThumbnailSize();
            }), DispatcherPriority.Background, null);
        }

        /// <summary>
        /// Prefetches around the visible range. It checks up to two items after the last visible
        /// one and up to two before the first, and queues the first dirty item found on each side.
        /// For example, with visible items 10 to 14 of 20, it checks 15 and 16, then 9 and 8.
        /// </summary>
        public void OnIdle()
        {
            if (UpdateThumbnail == null || this.View == null) return;

            System.Collections.Generic.KeyValuePair<int, int> index = View.GetVisibleThumbnailIndex(true);
            // -1 on either side means there is no visible range, so nothing is prefetched.
            if (index.Key == -1 || index.Value == -1) return;

            int count = View.GetCount();
            for (int i = index.Value + 1; i < (index.Value + 3); i++)
            {
                if (i >= count) break;

                Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item = View.GetItemAt(i);
                if (item != null && item.IsDirty == true)
                {
                    UpdateThumbnail.AddItem(item);
                    break;
                }
            }
            for (int i = index.Key - 1; i > (index.Key - 3); i--)
            {
                // Stepping below index 0 ends the whole method.
                if (i < 0) return;

                Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item = View.GetItemAt(i);
                if (item != null && item.IsDirty == true)
                {
                    UpdateThumbnail.AddItem(item);
                    break;
                }
            }
        }
        #endregion

        #region Function
        /// <summary>
        /// Every control event is wired to its handler here; UnregisterEvent below must stay in
        /// step.
        /// </summary>
        private void RegisterEvent()
        {
            if (this.View != null)
            {
                this.View.ViewLoadedEvent += new RoutedEventHandler(View_ViewLoadedEvent);
                this.View.ExecuteAddSelectPage += new HslThumbnailViewCtrlEvent.AddSelectPageHandler(View_ExecuteAddSelectPage);
                this.View.ExecuteKeyEvent += new KeyEventHandler(View_ExecuteKeyEvent);
                this.View.ExecuteKeyUpEvent += new KeyEventHandler(View_ExecuteKeyUpEvent);
                this.View.SetFocusEvent += new RoutedEventHandler(View_SetFocusEvent);
                this.View.ExecuteSelectSlideSection += new HslThumbnailViewCtrlEvent.SelectSlideSectionHandler(View_ExecuteSelectSlideSection);
                this.View.ExecuteContextMenu += new HslThumbnailViewCtrlEvent.ContextMenuHandler(View_ExecuteContextMenu);
                this.View.ExecuteSectionExpandedEvent += new HslThumbnailViewCtrlEvent.SectionExpandedHandler(View_ExecuteSectionExpandedEvent);
                this.View.ExecuteInsertCursor += new HslThumbnailViewCtrlEvent.InsertCursorHandler(View_ExecuteInsertCursor);
                this.View.ExecuteMoveItem += new HslThumbnailViewCtrlEvent.MoveItemHandler(View_ExecuteMoveItem);
                this.View.ExecuteCopyMoveItem += new HslThumbnailViewCtrlEvent.MoveItemHandler(View_ExecuteCopyMoveItem);
                this.View.ExecuteMoveSectionItem += new HslThumbnailViewCtrlEvent.MoveSectionItemHandler(View_ExecuteMoveSectionItem);
                this.View.ExecuteAction += new HslThumbnailViewCtrlEvent.ActionHandler(View_ExecuteAction);
                this.View.ExecutePreviewAnimation += new HslThumbnailViewCtrlEvent.PreviewAnimationHandler(View_ExecutePreviewAnimation);
                this.View.ExecuteMouseDblClick += new RoutedEventHandler(View_ExecuteMouseDblClick);
            }
        }

        private void UnregisterEvent()
        {
            if (this.View != null)
            {
                // Removing a newly created delegate works because delegates compare equal when
                // target and method match.
                this.View.ViewLoadedEvent -= new RoutedEventHandler(View_ViewLoadedEvent);
                this.View.ExecuteAddSelectPage -= new HslThumbnailViewCtrlEvent.AddSelectPageHandler(View_ExecuteAddSelectPage);
                this.View.ExecuteKeyEvent -= new KeyEventHandler(View_ExecuteKeyEvent);
                this.View.ExecuteKeyUpEvent -= new KeyEventHandler(View_ExecuteKeyUpEvent);
                this.View.SetFocusEvent -= new RoutedEventHandler(View_SetFocusEvent);
                this.View.ExecuteSelectSlideSection -= new HslThumbnailViewCtrlEvent.SelectSlideSectionHandler(View_ExecuteSelectSlideSection);
                this.View.ExecuteContextMenu -= new HslThumbnailViewCtrlEvent.ContextMenuHandler(View_ExecuteContextMenu);
                this.View.ExecuteSectionExpandedEvent -= new HslThumbnailViewCtrlEvent.SectionExpandedHandler(View_ExecuteSectionExpandedEvent);
                this.View.ExecuteInsertCursor -= new HslThumbnailViewCtrlEvent.InsertCursorHandler(View_ExecuteInsertCursor);
                this.View.ExecuteMoveItem -= new HslThumbnailViewCtrlEvent.MoveItemHandler(View_ExecuteMoveItem);
                this.View.ExecuteCopyMoveItem -= new HslThumbnailViewCtrlEvent.MoveItemHandler(View_ExecuteCopyMoveItem);
                this.View.ExecuteMoveSectionItem -= new HslThumbnailViewCtrlEvent.MoveSectionItemHandler(View_ExecuteMoveSectionItem);
                this.View.ExecuteAction -= new HslThumbnailViewCtrlEvent.ActionHandler(View_ExecuteAction);
                this.View.ExecutePreviewAnimation -= new HslThumbnailViewCtrlEvent.PreviewAnimationHandler(View_ExecutePreviewAnimation);
                this.View.ExecuteMouseDblClick -= new RoutedEventHandler(View_ExecuteMouseDblClick);
            }
        }

        /// <summary>
        /// An empty or null GUID returns null. The first matching entry wins, and the 'as' cast
        /// yields null if the stored item is of another type.
        /// </summary>
        private Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem GetCacheItem(String pageGUID)
        {
            if (String.IsNullOrEmpty(pageGUID))
                return null;

            foreach (HslThumbnailViewItemCache cache in m_CacheItem)
            {
                if (cache.PageGUID == pageGUID)
                    return cache.Item as Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem;
            }

            return null;
        }

        /// <summary>
        /// The count check and single Dequeue keep the queue at MaxCacheItemCount at most. No
        /// duplicate check is made; callers add an item only after a cache miss.
        /// </summary>
        public void AddCacheItem(Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item)
        {
            if (m_CacheItem.Count == HslThumbnailViewItemCache.MaxCacheItemCount)
                m_CacheItem.Dequeue();
            m_CacheItem.Enqueue(new HslThumbnailViewItemCache(item.PageGUID, item));
        }

        /// <summary>
        /// Under the event lock, clears the selection, applies all-section, single-section or
        /// no-section selection from the proxy, then selects the proxy's page indexes.
        /// </summary>
        private void SetSelectPage()
        {
            if (View == null || ViewProxy == null) return;

            View.IsEventLock = true;
            View.SelectedItems.Clear();
            if (ViewProxy.IsAllSelectSlideSection())
            {
                View.SelectAllSection(true);
            }
            else
            {
                int sectionIndex = ViewProxy.GetSelectSlideSectionIndex();
                if (sectionIndex == -1)
                {
                    View.SelectAllSection(false);
                }
                else
                    View.SelectSection(sectionIndex);
            }
            int[] pageIndex = ViewProxy.GetSelectPageIndexs();
            View.SetSelectedItemsIndex(pageIndex);
            View.IsEventLock = false;
        }

        /// <summary>
        /// Reapplies title and expanded state by position to each section the proxy returns; null
        /// sections are skipped.
        /// </summary>
        private void SetSection()
        {
            if (View == null || ViewProxy == null) return;
            View.IsEventLock = true;
            int count = ViewProxy.GetSlideSectionCount();
            for (int i = 0; i < count; i++)
            {
                HslSlideSection section = ViewProxy.GetSlideSection(i);
                if (section == null) continue;
                View.SetSectionProperty(i, section.GetTitle(), section.IsExpand());
            }

            View.IsEventLock = false;
        }

        /// <summary>
        /// Numbers come from the control's order, and the total comes from the proxy. For example,
        /// start 1 and pageCount 5 give numbers 1 to 5 with total 5; zoom values are refreshed as
        /// well.
        /// </summary>
        private void UpdateItems(int startPageIndex, int pageCount)
        {
            if (ViewProxy == null || View == null) return;
            int count = View.GetCount();
            for (int i = 0; i < count; i++)
            {
                Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item = View.GetItemAt(i);
                if (item == null) continue;
                item.ViewZoom = View.ZoomModel.Zoom;
                item.BaseSizeWidth = View.ZoomModel.BaseSize.Width;
                item.PageNumber = startPageIndex + i;
                item.TotalPageNumber = startPageIndex + (pageCount - 1);
            }
        }

        /// <summary>
        /// Assigns one item's section from its current index. With no sections, it returns before
        /// touching the item, which then keeps its previous Section.
        /// </summary>
        private void UpdateSection(Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item, bool isClear)
        {
            if (item == null) return;
            if (ViewProxy == null || View == null) return;

            if (isClear == true)
                View.ClearSection(false);

            int count = ViewProxy.GetSlideSectionCount();
            if (count == 0) return;
            int[] sectionStartIndex = new int[count];
            for (int i = 0; i < count; i++)
            {
                HslSlideSection section = ViewProxy.GetSlideSection(i);
                if (section == null) continue;

                if (isClear == true)
                    View.AddSection(new HslSectionItem(section.GetGuid(), section.GetTitle(), section.IsExpand()));
                sectionStartIndex[i] = section.GetStartIndex();
            }

            int itemIndex = View.IndexOf(item);
            int sectionIndex = GetSectionIndex(sectionStartIndex, itemIndex);
            if (sectionIndex > -1)
                item.Section = View.GetSectionItemAt(sectionIndex);
            else item.Section = null;

            // Without a full section rebuild, the collection view must be refreshed so grouping
            // reflects the new Section; after a rebuild, callers run UpdateGroupDescription
            // instead.
            if (isClear == false)
                View.CollectionView.Refresh();

        }
        /// <summary>
        /// Reassigns the section of every item. With zero sections, the start array is empty and
        /// each item gets a null Section.
        /// </summary>
        private void UpdateSection(bool isClear)
        {
            if (ViewProxy == null || View == null) return;
            if (isClear == true)
                View.ClearSection(false);

            int count = ViewProxy.GetSlideSectionCount();
            int[] sectionStartIndex = new int[count];
            for (int i = 0; i < count; i++)
            {
                HslSlideSection section = ViewProxy.GetSlideSection(i);
                if (section == null) continue;

                if (isClear == true)
                    View.AddSection(new HslSectionItem(section.GetGuid(), section.GetTitle(), section.IsExpand()));
                sectionStartIndex[i] = section.GetStartIndex();
            }

            int allCount = View.GetCount();
            for (int i = 0; i < allCount; i++)
            {
                Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item = View.GetItemAt(i);
                if (item == null) continue;
                int sectionIndex = GetSectionIndex(sectionStartIndex, i);
                if (sectionIndex > -1)
                    item.Section = View.GetSectionItemAt(sectionIndex);
                else item.Section = null;
            }

            if (isClear == false)
                View.CollectionView.Refresh();
        }

        /// <summary>
        /// Copies the proxy's insert cursor into InsertData under the event lock, then disposes the
        /// cursor object right away, because only its values are kept.
        /// </summary>
        private void SetInsertCursor()
        {
            if (View == null || ViewProxy == null) return;
            HslThumbnailInsertCursor InsertCursor = ViewProxy.GetInsertCursor();


            if (InsertCursor == null) return;
            View.IsEventLock = true;
            View.InsertData = new HslThumbnailInsertData(
                                       InsertCursor.GetGroupIndex(),
                                       InsertCursor.GetItemIndex(),
                                       InsertCursor.IsValid());
            View.IsEventLock = false;

            // The adorner redraw is posted at Background priority so it runs after pending layout
            // work.
            View.Dispatcher.BeginInvoke(new Action(delegate
            {
                if (this.View == null) return;
                View.UpdateAdorner();

            }), System.Windows.Threading.DispatcherPriority.Background, null);

            InsertCursor.Dispose();
            InsertCursor = null;
        }
        /// <summary>
        /// Main repaint path, reached through Update on the dispatcher. The panel is re-initialised
        /// only in Normal item style, and the loaded check is repeated after that step. Then zoom,
        /// item data, selection, sections and the insert cursor are refreshed, and the global
        /// updater runs at the highest priority.
        /// </summary>
        private void Invalidate(int left, int top, int width, int height, bool isErase)
        {
            if (View == null || ViewProxy == null) return;
            if (!View.IsLoaded) return;
            if (View.ThumbnailItemStyle == HslThumbnailViewCtrl.ItemStyle.Normal)
                View.InitPanel();

            if (!View.IsLoaded) return;
            int count = View.GetCount();
            for (int i = 0; i < count; i++)
            {
                Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item = View.GetItemAt(i);
                if (item != null)
                    item.ViewZoom = View.ZoomModel.Zoom;
            }

            // Pages the control does not hold are skipped; found items are cached and their data
            // pushed to the worker.
            int totalPage = ViewProxy.GetPageCount();
            for (int i = 0; i < totalPage; i++)
            {
                String pageGUID = ViewProxy.GetPageGUID(i);
                Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item = GetCacheItem(pageGUID);
                if (item == null)
                {
                    item = View.GetItemAt(pageGUID);
                    if (item == null) continue;
                    this.AddCacheItem(item);
                }
                if (item != null)
                    UpdateThumbnail.UpdateData(item);
            }

            SetSelectPage();
            // The working page is drawn directly, while the other visible items go through the
            // queued path.
            UpdateThumbnail.UpdateDirect(View.GetItemAt(ViewProxy.GetWorkingPageIndex()));
            UpdateVisibleThumbnail();
            SetSection();
            SetInsertCursor();
            HslApp.ControlEngine.UpdaterManager.Update(0, Hnc.Controls.Views.FrameWindow.UpdatePriority.Highest);
        }

        /// <summary>
        /// Returns the last section whose start is at or before pageIndex, skipping -1 entries;
        /// starts are expected in ascending order. For example, with starts [0, 3, -1, 7], page 5
        /// gives 1 and page 8 gives 3. A page before the first start, or an empty array, gives -1.
        /// </summary>
        private int GetSectionIndex(int[] sectionStartIndex, int pageIndex)
        {
            int sectionIndex = -1;
            int i = 0;
            foreach (int startIndex in sectionStartIndex)
            {
                if (startIndex == -1)
                {
                    i++;
                    continue;
                }

                if (pageIndex >= startIndex)
                    sectionIndex = i;
                if (pageIndex < startIndex)
                    break;
                i++;
            }
            return sectionIndex;
        }
        /// <summary>
        /// Pushes fresh data and queues a redraw for one item, doing nothing once any collaborator
        /// has been released.
        /// </summary>
        private void UpdateThumbnailItem(Hsl.Controls.ViewModel.HslThumbnailViewCtrlItem item)
        {
            if (View == null || ViewProxy == null || UpdateThumbnail == null) return;
            UpdateThumbnail.UpdateData(item);
            UpdateThumbnail.AddItem(item);
        }

        /// <summary>
        /// Posted at Background priority so the visible set is read after layout, then handed to
        /// the worker in one batch.
        /// </summary>
        private void UpdateVisibleThumbnail()
        {
            View.Dispatcher.BeginInvoke(new Action(delegate
            {
                if (this.View == null || ViewProxy == null || UpdateThumbnail == null) return;
                Object[] items = View.GetVisibleItems();
                UpdateThumbnail.AddItems(items);
            }), System.Windows.Threading.DispatcherPriority.Background, null);
        }
        #endregion
    }
}
