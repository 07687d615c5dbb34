using Hsl.AlbumMaker.DataLogic;
using Hsl.AlbumMaker.Model;

namespace Hsl.AlbumMaker.Service
{
    /// <summary>
    /// The album layout definitions, read once from the definitions file.
    /// </summary>
    public class LayoutTransaction
    {
        private static LayoutTransaction instance;

        public static LayoutTransaction Instance
        {
            get { return instance ?? (instance = new LayoutTransaction()); }
        }

        private LayoutTransaction()
        {
        }

        public Layouts GetLayouts()
        {
            return DocumentManager.Layouts ?? DocumentManager.LoadLayout();
        }

        /// <summary> The album layout of that id, or null when the definitions have none. </summary>
        public AlbumLayout GetAlbumLayout(string albumLayoutId)
        {
            AlbumLayout albumLayout;
            if (albumLayoutId == null || !GetLayouts().AlbumLayouts.TryGetValue(albumLayoutId, out albumLayout))
            {
                return null;
            }
            return albumLayout;
        }
    }
}
