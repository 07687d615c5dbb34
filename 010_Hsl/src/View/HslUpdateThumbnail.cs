using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Hsl.Controls.Widget;

namespace Hsl.View
{
    /// <summary>
    /// Queues the thumbnail items of a view for refresh on the view's dispatcher and keeps the page
    /// images made so far, by page index.
    /// </summary>
    public class HslUpdateThumbnail : IDisposable
    {
        public enum ThumbnailPageType
        {
            Normal,
            SlideSorter,
            SlideMasterLayout,
        }

        private readonly Queue<HslThumbnailItemBase> pendingItems = new Queue<HslThumbnailItemBase>();
        private readonly Dictionary<int, BitmapSource> pageCacheImages = new Dictionary<int, BitmapSource>();

        public HslUpdateThumbnail(Dispatcher dispatcher, object viewProxy, ThumbnailPageType pageType = ThumbnailPageType.Normal)
        {
            Dispatcher = dispatcher;
            ViewProxy = viewProxy;
            PageType = pageType;
        }

        public Dispatcher Dispatcher { get; private set; }
        public object ViewProxy { get; private set; }
        public ThumbnailPageType PageType { get; set; }
        public bool IsDirect { get; set; }
        public int StartPageIndex { get; set; }
        public IHslUpdateThumbnail UpdateThumbnailSite { get; set; }

        public int PendingCount { get { return pendingItems.Count; } }

        public void AddItem(HslThumbnailItemBase item)
        {
            pendingItems.Enqueue(item);
        }

        public void AddItems(object[] items)
        {
            foreach (object item in items)
            {
                HslThumbnailItemBase viewItem = item as HslThumbnailItemBase;
                if (viewItem != null)
                    AddItem(viewItem);
            }
        }

        public void AddItems(List<HslThumbnailItemBase> items)
        {
            foreach (HslThumbnailItemBase item in items)
                AddItem(item);
        }

        public void InsertItem(HslThumbnailItemBase item)
        {
            AddItem(item);
        }

        public void UpdateData(HslThumbnailItemBase item)
        {
            AddItem(item);
        }

        public void UpdateDirect(object item)
        {
            HslThumbnailItemBase viewItem = item as HslThumbnailItemBase;
            if (viewItem != null)
                AddItem(viewItem);
        }

        /// <summary> The image kept for the page, or null when none was made yet. </summary>
        public BitmapSource GetPageCacheImage(int pageIndex)
        {
            BitmapSource image;
            return pageCacheImages.TryGetValue(pageIndex, out image) ? image : null;
        }

        public void SetPageCacheImage(int pageIndex, BitmapSource image)
        {
            pageCacheImages[pageIndex] = image;
        }

        public void Dispose()
        {
            pendingItems.Clear();
            pageCacheImages.Clear();
            UpdateThumbnailSite = null;
        }
    }
}
