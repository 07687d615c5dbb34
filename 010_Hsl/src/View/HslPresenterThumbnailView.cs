/*
 * Hosts a thumbnail strip of presentation pages. HslThumbnailViewCtrl shows the items,
 * HslPresenterThumbnailViewProxy supplies the page count, GUIDs and current page, and
 * HslUpdateThumbnail renders images for visible items on the view's dispatcher. When the control
 * loads, one item is built per page and the visible ones are queued for rendering. Clicking a page
 * turns its GUID into an index and sends a jump action to the site, while ChangePage re-selects
 * and scrolls to the proxy's current page.
 */
using System;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Threading;

using HncParameterSetModule;
using Hsl.Controls.Widget;
using Hsl.Controls.ViewModel;
using Hsl.Define;
using HslAppModule;

namespace Hsl.View
{
    class HslPresenterThumbnailView : IHslThumbnailViewCtrlSite, IDisposable, IHslUpdateThumbnail
    {
        #region Constant

        /// <summary>
        /// Identifiers for the parameter set that carries the target page index in
        /// View_ExecuteAddSelectPage.
        /// </summary>
        private const int ClientDoCommandParamSetId = 534;

        private const int JumpParamKey = 16385;

        private const int JumpParamType = 8;

        /// <summary>
        /// Action id passed to the site together with that parameter set.
        /// </summary>
        private const int RegionTraceInteractionActionId = 35073;

        #endregion

        #region Property
        public HslThumbnailViewCtrl View
        {
            get;
            private set;
        }

        public int ViewStyle
        {
            get;
            private set;
        }

        /// <summary>
        /// Set once Dispose has run, so that later calls do nothing.
        /// </summary>
        private bool disposed = false;

        private HslPresenterThumbnailViewProxy ViewProxy
        {
            get;
            set;
        }

        //当前显示的更新缩略图
        protected HslUpdateThumbnail UpdateThumbnail
        {
            get;
            set;
        }

        private IHslPresenterThumbnailView Site
        { 
            get; 
            set;
        }

        #endregion

        #region Interface

        public HslPresenterThumbnailView(HslPresenterProxy presenterProxy, int viewStyle, 
                                              IHslPresenterThumbnailView site)
        {
            ViewStyle = viewStyle;

            Site = site;

            // The control must exist before HslUpdateThumbnail is created, because the updater is
            // bound to the control's Dispatcher.
            View = new HslThumbnailViewCtrl();

            View.ThumbnailItemStyle = HslThumbnailViewCtrl.ItemStyle.ItemOnly;

            // Dragging is off, which matches the empty NotifyStartDrag and NotifyEndDrag callbacks
            // below.
            View.IsEnableDrag = false;

            View.ViewSite = this;

            View.ViewLoadedEvent += new RoutedEventHandler(View_ViewLoadedEvent);

            View.ExecuteAddSelectPage += new HslThumbnailViewCtrlEvent.AddSelectPageHandler(View_ExecuteAddSelectPage);

            ViewProxy = new HslPresenterThumbnailViewProxy(presenterProxy, viewStyle);

            // Called here, before the loaded handler asks the proxy for page counts and GUIDs.
            ViewProxy.InitNativeView();

            //创建更新缩略图逻辑和结合View
            UpdateThumbnail = new HslUpdateThumbnail(this.View.Dispatcher, ViewProxy);

            UpdateThumbnail.IsDirect = true;

            UpdateThumbnail.UpdateThumbnailSite = this;
        }

        public string GetTooltip(string pageGUID)
        {
            return string.Empty;
        }

        public void NotifyStartDrag()
        {
        }

        public void NotifyEndDrag()
        {
        }

        public Cursor GetCursor(int type)
        {
            return null;
        }

        public void NotifyUpdateViewLayout()
        {
        }

        /// <summary>
        /// Returns -1 for both the working page and the selected section, so the control is given
        /// neither.
        /// </summary>
        public int GetWorkingPageIndex()
        {
            return -1;
        }

        public int GetSelectSlideSectionIndex()
        {
            return -1;
        }

        public void NotifyUpdateThumbnail()
        {
            UpdateVisibleThumbnail();
        }

        /// <summary>
        /// Returns an empty Size once disposal has cleared View.
        /// </summary>
        public Size GetItemSize(int pageIndex)
        {
            if (View == null)
                return new Size();

            return View.GetItemSize(pageIndex);
        }

        /// <summary>
        ///实现 IDisposable。
        /// 不要使此方法为虚方法。派生类不应重写此方法。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Site is dropped first, then the updater, view and proxy are released. Handlers and
        /// dispatcher callbacks that run afterwards find these members null and return early.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                Site = null;

                if (UpdateThumbnail != null)
                {
                    UpdateThumbnail.Dispose();
                    UpdateThumbnail = null;
                }

                if (View != null) 
                {
                    View.Dispose();                        
                    View = null;
                }

                if (ViewProxy != null)
                {
                    ViewProxy.Dispose();
                    ViewProxy = null;
                }
            }

            disposed = true;
        }

        #endregion

        #region View Event

        void View_ViewLoadedEvent(object sender, RoutedEventArgs e)
        {
            if (View == null || ViewProxy == null)
                return;

            // The lock is held while the items are rebuilt. It is released only after the deferred
            // refresh has been scheduled.
            View.IsEventLock = true;

            View.Clear(false);

            float pageSzieRatio = ViewProxy.GetPageSizeRatio();

            int pageCount = ViewProxy.GetPageCount();

            int pageNumber = 1;

            for (int index = 0; index < pageCount; ++index)
            {
                string pageGuid = ViewProxy.GetPageGUID(index);

                // Pages without a GUID are skipped, but index keeps counting, so page numbers stay
                // tied to the proxy's index. With pageCount 5, the item at index 2 gets PageNumber
                // 3 and TotalPageNumber 5 even if an earlier page was skipped.
                if (string.IsNullOrEmpty(pageGuid))
                    continue;

                HslThumbnailViewCtrlItem thumbnailItem = new HslThumbnailViewCtrlItem(HslApp.ControlEngine, 
                                              pageGuid, 0, false, false);

                thumbnailItem.PageAspectRatio = pageSzieRatio;

                thumbnailItem.ViewZoom = View.ZoomModel.Zoom;

                thumbnailItem.BaseSizeWidth = View.ZoomModel.BaseSize.Width;

                thumbnailItem.IsUseZoom = false;

                thumbnailItem.IsDirty = true;

                thumbnailItem.PageNumber = pageNumber + index;

                thumbnailItem.TotalPageNumber = pageNumber + (pageCount - 1);

                thumbnailItem.IsBaseWidth = false;

                //从UpdateThumbnail中取得当前View的CacheImg
                BitmapSource pageCacheImg = UpdateThumbnail.GetPageCacheImage(index);

                if (pageCacheImg != null)
                {
                    thumbnailItem.PageImageFront = pageCacheImg;
                }

                UpdateThumbnail.UpdateData(thumbnailItem);

                View.AddItem(thumbnailItem);
            }

            // Background priority is lower than WPF layout and render work, so the newly added
            // items are laid out before their visible set is queued.
            this.View.Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    UpdateVisibleThumbnail();
                }), System.Windows.Threading.DispatcherPriority.Background);

            View.IsEventLock = false;
        }

        void View_ExecuteAddSelectPage(object sender, HslAddSelectPageEventArgs e)
        {
            if (ViewProxy == null)
                return;

            if (Site == null)
                return;

            // The clicked item's GUID is mapped back to the proxy's page index, which is the value
            // sent in the jump request.
            int pageIndex = ViewProxy.GetPageIndex(e.PageGuid);

            HncParameterSet paramSet = new HncParameterSet(ClientDoCommandParamSetId);
            paramSet.SetUInt(JumpParamKey, JumpParamType, pageIndex);

            Site.ExecuteAction(RegionTraceInteractionActionId, paramSet);
            
            // The parameter set is released as soon as ExecuteAction returns.
            paramSet.Dispose();
            paramSet = null;
        }

        #endregion

        #region IHslThumbnailViewCtrlSite

        public void ChangePage(int pageIndex)
        {
            // Selection is updated synchronously, while scrolling waits for Render priority.
            SetSelectPage();

            this.View.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                // The deferred callback checks View and ViewProxy again because disposal may
                // happen in between. It also reads the current index afresh instead of using
                // pageIndex.
                if (this.View == null)
                    return;

                if (ViewProxy == null)
                    return;

                int currentpage = ViewProxy.GetCurrentPageIndex();

                if (currentpage != -1)
                {
                    this.View.ResetScrollPos(currentpage, false, true);
                }
            }), System.Windows.Threading.DispatcherPriority.Render);
        }

        public void UpdateThumbnailSize()
        {
            View.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (View != null)
                {
                    int count = View.GetCount();

                    // Every item is marked dirty so that each one is re-rendered at the new size.
                    // Only the visible ones are queued below, and the others keep their dirty
                    // flag.
                    for (int i = 0; i < count; ++i)
                    {
                        HslThumbnailViewCtrlItem item = View.GetItemAt(i);

                        if (item != null)
                            item.IsDirty = true;
                    }

                    UpdateVisibleThumbnail();
                }
            }), DispatcherPriority.Background);  
        }

        private void SetSelectPage()
        {
            if (View == null)
                return;

            if (ViewProxy == null)
                return;

            View.IsEventLock = true;

            // Clears the selection and selects only the proxy's current page, and an index of -1
            // leaves nothing selected.
            View.SelectedItems.Clear();

            int index = ViewProxy.GetCurrentPageIndex();

            if (index != -1)
            {
                View.SetSelectedItemsIndex(new int[] { index });
            }

            View.IsEventLock = false;
        }

        private void UpdateVisibleThumbnail()
        {
            // Does nothing after disposal, and otherwise hands the control's currently visible
            // items to the updater's queue.
            if (UpdateThumbnail == null)
                return;

            if (View == null)
                return;

            //将更新任务加入Update队列中
            UpdateThumbnail.AddItems(View.GetVisibleItems());
        }
        #endregion
    }
}
