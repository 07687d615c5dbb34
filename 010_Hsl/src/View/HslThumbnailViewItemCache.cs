using System;

namespace Hsl.View
{
    /// <summary>
    /// A thumbnail item kept by page GUID so a view can reuse it; a view keeps at most
    /// MaxCacheItemCount of them.
    /// </summary>
    public class HslThumbnailViewItemCache : IDisposable
    {
        public const int MaxCacheItemCount = 100;

        public HslThumbnailViewItemCache(string pageGUID, object item)
        {
            PageGUID = pageGUID;
            Item = item;
        }

        public string PageGUID { get; private set; }
        public object Item { get; private set; }

        public void Dispose()
        {
            Item = null;
        }
    }
}
