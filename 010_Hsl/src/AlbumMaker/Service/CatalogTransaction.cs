using System.Collections.Generic;
using Hsl.AlbumMaker.Model;

namespace Hsl.AlbumMaker.Service
{
    /// <summary>
    /// The catalog of the pictures the albums use: a picture is added when an album is made from it and removed with
    /// that album.
    /// </summary>
    public class CatalogTransaction
    {
        private static CatalogTransaction instance;

        public static CatalogTransaction Instance
        {
            get { return instance ?? (instance = new CatalogTransaction()); }
        }

        private readonly Catalog catalog = new Catalog();
        private int lastImageId = 0;

        private CatalogTransaction()
        {
        }

        public Catalog GetCatalog()
        {
            return catalog;
        }

        /// <summary> The pictures the album's pages show, in page and slot order; empty for an unknown album. </summary>
        public List<Image> GetImages(string albumId)
        {
            List<Image> images = new List<Image>();
            Album album = AlbumTransaction.Instance.GetAlbum(albumId);
            if (album == null)
            {
                return images;
            }
            foreach (Page page in album.Pages)
            {
                foreach (MappingInfo mappingInfo in page.MappingInfos)
                {
                    Image image;
                    if (catalog.Images.TryGetValue(mappingInfo.ImageId, out image))
                    {
                        images.Add(image);
                    }
                }
            }
            return images;
        }

        /// <summary> Adds the picture file under a new image id. </summary>
        internal Image AddImage(string path)
        {
            lastImageId++;
            Image image = new Image();
            image.Id = lastImageId.ToString();
            image.SourcePath = path;
            image.CopyPath = path;
            catalog.Images[image.Id] = image;
            return image;
        }

        internal void RemoveImage(string imageId)
        {
            catalog.Images.Remove(imageId);
        }
    }
}
