using System.Collections.Generic;
using Hsl.AlbumMaker.Model;

namespace Hsl.AlbumMaker.Service
{
    /// <summary>
    /// The albums made so far, by album id.
    /// </summary>
    public class AlbumTransaction
    {
        private static AlbumTransaction instance;

        public static AlbumTransaction Instance
        {
            get { return instance ?? (instance = new AlbumTransaction()); }
        }

        private readonly Dictionary<string, Album> albums = new Dictionary<string, Album>();
        private int lastAlbumId = 0;

        private AlbumTransaction()
        {
        }

        /// <summary>
        /// Makes an album of the pictures in the album layout of that id: the pages take the layout's page layouts
        /// in turn and fill their image slots with the pictures in order; an album without pictures has one page.
        /// Returns the new album's id.
        /// </summary>
        public string CreateAlbum(string name, string albumLayoutId, List<string> imagePaths)
        {
            AlbumLayout albumLayout = LayoutTransaction.Instance.GetAlbumLayout(albumLayoutId);
            int slotCount = 0;
            foreach (PageLayout pageLayout in albumLayout.PageLayouts)
            {
                slotCount += pageLayout.ImageLayouts.Count;
            }

            lastAlbumId++;
            Album album = new Album();
            album.Id = lastAlbumId.ToString();
            album.Name = name;

            int next = 0;
            // With no slot in any page layout the pictures can't be placed: the album keeps its one page.
            while (album.Pages.Count == 0 || (next < imagePaths.Count && slotCount > 0))
            {
                Page page = new Page();
                page.AlbumLayoutId = albumLayoutId;
                page.PageLayoutIndex = album.Pages.Count % albumLayout.PageLayouts.Count;
                PageLayout pageLayout = albumLayout.PageLayouts[page.PageLayoutIndex];
                for (int slot = 0; slot < pageLayout.ImageLayouts.Count && next < imagePaths.Count; slot++, next++)
                {
                    MappingInfo mappingInfo = new MappingInfo();
                    mappingInfo.LayoutIndex = slot;
                    mappingInfo.ImageId = CatalogTransaction.Instance.AddImage(imagePaths[next]).Id;
                    page.MappingInfos.Add(mappingInfo);
                }
                album.Pages.Add(page);
            }

            albums[album.Id] = album;
            return album.Id;
        }

        /// <summary> The album of that id, or null. </summary>
        public Album GetAlbum(string albumId)
        {
            Album album;
            if (albumId == null || !albums.TryGetValue(albumId, out album))
            {
                return null;
            }
            return album;
        }

        /// <summary> Removes the album and its pictures from the catalog. </summary>
        public void DeleteAlbum(string albumId)
        {
            Album album = GetAlbum(albumId);
            if (album == null)
            {
                return;
            }
            foreach (Page page in album.Pages)
            {
                foreach (MappingInfo mappingInfo in page.MappingInfos)
                {
                    CatalogTransaction.Instance.RemoveImage(mappingInfo.ImageId);
                }
            }
            albums.Remove(albumId);
        }
    }
}
