/*
 * Shows the pages of a slide preview as a list of thumbnails that cannot be dragged. When the
 * control reports it has loaded, the list is rebuilt with one item per page from the proxy. A
 * background pass then hands the visible items to the HslUpdateThumbnail helper, which calls back
 * through NotifyUpdateThumbnail. Clicking a page other than the current one sends an action to the
 * site, and ChangePage and SetSelectPage move the selection and scroll position to the proxy's
 * current page. Dispose unhooks the events, then releases the helper and the control.
 */
namespace Hsl.View
{
    using HncParameterSetModule;
    using Hsl.Controls.ViewModel;
    using HslAppModule;
    using System.Windows;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// 幻灯预览的缩略图视图
    /// </summary>
    internal class HslShowPreviewThumbnailView : Hsl.Controls.Widget.IHslThumbnailViewCtrlSite, IHslUpdateThumbnail, System.IDisposable
    {
        /// <summary>
        /// 是否被回收过了
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// 获取缩略图视图控件
        /// </summary>
        public Hsl.Controls.Widget.HslThumbnailViewCtrl View { get; private set; }

        /// <summary>
        /// 供应器
        /// </summary>
        private HslAppModule.HslMarker Marker { get; set; }

        /// <summary>
        /// 幻灯中间件
        /// </summary>
        private HslAppModule.HslShowPreviewProxy Proxy { get; set; }

        /// <summary>
        /// 宿主
        /// </summary>
        private IHslShowPreviewThumbnailView Site { get; set; }

        /// <summary>
        /// 更新缩略图控制器
        /// </summary>
        protected HslUpdateThumbnail UpdateThumbnail { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="previewProxy"></param>
        /// <param name="marker"></param>
        /// <param name="site"></param>
        public HslShowPreviewThumbnailView(HslAppModule.HslShowPreviewProxy previewProxy, HslAppModule.HslMarker marker, IHslShowPreviewThumbnailView site)
        {
            this.Proxy = previewProxy;
            this.Marker = marker;
            this.Site = site;

            // The control must exist before the helper is built, because the helper takes the
            // control's Dispatcher.
            this.View = new Hsl.Controls.Widget.HslThumbnailViewCtrl();
            View.ThumbnailItemStyle = Hsl.Controls.Widget.HslThumbnailViewCtrl.ItemStyle.PreviewShow;
            View.IsEnableDrag = false;
            View.ViewSite = this;
            this.RegisterEvent();

            this.UpdateThumbnail = new HslUpdateThumbnail(this.View.Dispatcher, this.Proxy);
            this.UpdateThumbnail.IsDirect = true;
            // Setting the site to this sends the helper's notifications to NotifyUpdateThumbnail.
            this.UpdateThumbnail.UpdateThumbnailSite = this;
        }

        #region interface implements
        /// <summary>
        /// 获取指定缩略图的提示文本
        /// </summary>
        /// <param name="pageGUID"></param>
        /// <returns></returns>
        public string GetTooltip(string pageGUID)
        {
            // Every page gets an empty tooltip.
            return string.Empty;
        }

        public void NotifyStartDrag()
        {
        }

        public void NotifyEndDrag()
        {
        }

        public System.Windows.Input.Cursor GetCursor(int type)
        {
            return null;
        }

        public void NotifyUpdateViewLayout()
        {
        }

        public int GetWorkingPageIndex()
        {
            // -1 tells the control that there is no working page.
            return -1;
        }

        public int GetSelectSlideSectionIndex()
        {
            return -1;
        }

        public void NotifyUpdateThumbnail()
        {
            // Each notification from the helper asks again for images of the items visible now.
            this.UpdateVisibleThumbnail();
        }

        public System.Windows.Size GetItemSize(int pageIndex)
        {
            // After Dispose the control is null, so this returns an empty 0x0 size.
            if (null == this.View)
            {
                return new Size();
            }
            return this.View.GetItemSize(pageIndex);
        }
        #endregion

        #region IDispose members
        public void Dispose()
        {
            this.Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // A repeated Dispose call returns here, so resources are released once.
            if (this.disposed)
                return;

            if (disposing)
            {
                // This must run before the control is nulled below, because UnregisterEvent
                // dereferences View.
                this.UnregisterEvent();

                if (null != this.UpdateThumbnail)
                {
                    this.UpdateThumbnail.Dispose();
                    this.UpdateThumbnail = null;
                }

                if (null != this.View)
                {
                    this.View.Dispose();
                    this.View = null;
                }

                this.Marker = null;
                this.Site = null;
                this.Proxy = null;
            }

            // The flag is set even when disposing is false, and in that case nothing is released.
            this.disposed = true;
        }
        #endregion

        /// <summary>
        /// 准备重新加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void View_ViewLoadedEvent(object sender, RoutedEventArgs e)
        {
            // This returns early once Dispose has nulled the control or the proxy.
            if (null == this.View || null == this.Proxy)
            {
                return;
            }
            // The event lock is held while the items are cleared and re-added, and it is released
            // after the dispatch is posted.
            this.View.IsEventLock = true;
            this.View.Clear(false);

            // The page aspect ratio is read once and applied to every item.
            float pageAspect = this.Marker.GetPageSizeRatio();
            int pageCount = this.Proxy.GetPageCount();
            int pageOffset = 1;
            for (int pageIndex = 0; pageIndex < pageCount; ++pageIndex)
            {
                string pageGuid = this.Proxy.GetPageGUID(pageIndex);
                // A page with an empty GUID gets no item, but its index still counts toward
                // numbering. With 3 pages and page 1 empty, the items are numbered 1 and 3, each
                // with a total of 3.
                if (string.IsNullOrEmpty(pageGuid))
                {
                    continue;
                }

                HslThumbnailViewCtrlItem viewItem = new HslThumbnailViewCtrlItem(HslApp.ControlEngine, pageGuid, 0, false, false);
                viewItem.PageAspectRatio = pageAspect;

                viewItem.ViewZoom = this.View.ZoomModel.Zoom;
                viewItem.BaseSizeWidth = this.View.ZoomModel.BaseSize.Width;
                viewItem.IsUseZoom = false;
                viewItem.IsDirty = true;

                // Numbers are one-based: index 0 becomes 1, and the total equals pageCount, so 5
                // pages give a total of 5.
                viewItem.PageNumber = pageOffset + pageIndex;
                viewItem.TotalPageNumber = pageOffset + pageCount - 1;

                // A cached image, if the helper has one, is shown at once; UpdateData then
                // registers the item with the helper.
                BitmapSource cache = this.UpdateThumbnail.GetPageCacheImage(pageIndex);
                if (null != cache)
                {
                    viewItem.PageImageFront = cache;
                }
                this.UpdateThumbnail.UpdateData(viewItem);

                this.View.AddItem(viewItem);
            }

            // Background priority places this call after pending higher-priority dispatcher work,
            // such as layout of the new items, so GetVisibleItems sees the rebuilt list.
            this.View.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                UpdateVisibleThumbnail();
            }), System.Windows.Threading.DispatcherPriority.Background, null);
            this.View.IsEventLock = false;
        }

        /// <summary>
        /// 添加一个选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void View_ExecuteAddSelectPage(object sender, Hsl.Controls.Widget.HslAddSelectPageEventArgs e)
        {
            if (null == this.Proxy)
            {
                return;
            }
            if (null == this.Site)
            {
                return;
            }

            // Clicking the page that is already current sends no action.
            int pageIdx = this.Proxy.GetPageIndex(e.PageGuid);
            int currentPageIndex = this.Proxy.GetCurrentPageIndex();
            if (pageIdx == currentPageIndex)
            {
                return;
            }

            // The parameter set carries the clicked page index to the site's action and is
            // disposed right after the call.
            HncParameterSet set = new HncParameterSet(534);
            set.SetUInt(16385, 8, pageIdx);
            this.Site.ExecuteAction(35073, set);
            set.Dispose();
            set = null;
        }

        /// <summary>
        /// 当切换了页面
        /// </summary>
        /// <param name="pageIndex"></param>
        public void ChangePage(int pageIndex)
        {
            // The selection is updated at once, but scrolling is deferred to Render priority.
            this.SetSelectPage();
            this.View.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                // The null check is repeated because the instance may be disposed before the
                // deferred call runs; the current index is read again at that time.
                if (null != this.View && null != this.Proxy)
                {
                    int currentPageIndex = this.Proxy.GetCurrentPageIndex();
                    if (currentPageIndex != -1)
                    {
                        this.View.ResetScrollPos(currentPageIndex, false, true);
                    }
                }
            }), System.Windows.Threading.DispatcherPriority.Render, null);
        }

        /// <summary>
        /// 设置当前的工作页
        /// </summary>
        public void SetSelectPage()
        {
            if (null == this.View || null == this.Proxy)
            {
                return;
            }
            this.View.IsEventLock = true;
            // Any previous selection is cleared, so at most the current page stays selected. An
            // index of -1 leaves nothing selected.
            this.View.SelectedItems.Clear();
            int currentPageIndex = this.Proxy.GetCurrentPageIndex();
            if (currentPageIndex != -1)
            {
                this.View.SetSelectedItemsIndex(new int[] { currentPageIndex });
            }
            this.View.IsEventLock = false;
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            // A control load rebuilds the list, and a page click triggers the page-change action.
            this.View.ViewLoadedEvent += new RoutedEventHandler(View_ViewLoadedEvent);
            this.View.ExecuteAddSelectPage += new Hsl.Controls.Widget.HslThumbnailViewCtrlEvent.AddSelectPageHandler(View_ExecuteAddSelectPage);
        }

        /// <summary>
        /// 注销事件
        /// </summary>
        private void UnregisterEvent()
        {
            // Removing a new delegate instance works because .NET delegate equality compares the
            // target and the method.
            this.View.ViewLoadedEvent -= new RoutedEventHandler(View_ViewLoadedEvent);
            this.View.ExecuteAddSelectPage -= new Hsl.Controls.Widget.HslThumbnailViewCtrlEvent.AddSelectPageHandler(View_ExecuteAddSelectPage);
        }

        /// <summary>
        /// 更新可见缩略图
        /// </summary>
        private void UpdateVisibleThumbnail()
        {
            if (null == this.UpdateThumbnail || null == this.View)
            {
                return;
            }

            // Only items that are visible now are queued for images, which the helper then
            // produces.
            this.UpdateThumbnail.AddItems(this.View.GetVisibleItems());
        }
    }
}
