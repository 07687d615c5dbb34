// Stand-in for the vendor framework's ImageManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class ImageManager
    {
        // The images loaded so far, by category and name (the framework's image files are absent: an image the app ships
        // under Images\<category> is read from there, any other is blank).
        private readonly Dictionary<string, Hnc.Controls.Image> images = new Dictionary<string, Hnc.Controls.Image>();

        public Hnc.Controls.Image GetImage(string name, ImageCategory category)
        {
            Hnc.Controls.Image image;
            string path = GetFullPath(name, category);
            if (!images.TryGetValue(category + "/" + name, out image))
                images[category + "/" + name] = image = path == null ? new Hnc.Controls.Image() : new Hnc.Controls.Image(null, new System.Windows.Media.Imaging.BitmapImage(new Uri(path)));
            return image;
        }

        /// <summary>The image file's path under Images\&lt;category&gt; beside the program, or null when it is not there.</summary>
        public string GetFullPath(string name, ImageCategory category)
        {
            string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", category.ToString(), name);
            return System.IO.File.Exists(path) ? path : null;
        }
        public Hnc.Controls.Image GetImage(string name) { return GetImage(name, ImageCategory.Default); }
        public Hnc.Controls.Image GetFullPathImage(string path) { return string.IsNullOrEmpty(path) ? null : new Hnc.Controls.Image(null, path); }
        private readonly Dictionary<string, Hnc.Controls.Data> ownerDrawnItems = new Dictionary<string, Hnc.Controls.Data>();
        public void ResetOwnerDraw(int actionId, int groupIndex, int index, Hnc.Controls.Data data, Hnc.Controls.OwnerDrawingInfo info, int width, int height, System.Windows.RoutedEventHandler requestSource) { ownerDrawnItems.Remove(actionId + "/" + groupIndex + "/" + index); if (data == null) return; if (info != null) info.Data = data; Hnc.Controls.Image image = Hnc.Controls.Image.CreateNullImage(null, width, height); image.Tag = info; image.RequestSource += requestSource; data.Image = image; }
        public void AddOwnerDraw(int actionId, int groupIndex, int index, Hnc.Controls.Data data) { ownerDrawnItems[actionId + "/" + groupIndex + "/" + index] = data; }
        public ImageEffectThumbnailSet OwnerDrawImageEffectThumbnail { get; } = new ImageEffectThumbnailSet();
    }
}
