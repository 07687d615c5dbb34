using System.Globalization;
using System.IO;
using System.Xml;
using Hnc.Controls.Manager;
using Hsl.AlbumMaker.Model;

namespace Hsl.AlbumMaker.DataLogic
{
    /// <summary>
    /// Reads the album layout definitions (albumlayout.xml in the album maker folder beside the program) and keeps
    /// what it read for the layout store.
    /// </summary>
    public static class DocumentManager
    {
        private const string LayoutFileName = "albumlayout.xml";

        /// <summary> The album maker folder: layout definitions, backgrounds, frames and stickers. </summary>
        internal static string ResourceDir
        {
            get { return Path.Combine(PathManager.ExeDir, "Resource", "HShow", "albummaker"); }
        }

        /// <summary> The definitions last read, or null before the first LoadLayout. </summary>
        internal static Layouts Layouts { get; private set; }

        /// <summary>
        /// Reads the definitions file: FrameImage, StickerImage and AlbumLayout elements (with PageLayout, ImageLayout
        /// and StickerLayout children) under the root, placements as X/Y/Width/Height/Angle/IsRelative attributes.
        /// </summary>
        public static Layouts LoadLayout()
        {
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(ResourceDir, LayoutFileName));

            Layouts layouts = new Layouts();
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("FrameImage"))
            {
                FrameImage frameImage = new FrameImage();
                frameImage.Id = element.GetAttribute("Id");
                frameImage.SourcePath = element.GetAttribute("SourcePath");
                frameImage.LeftMargin = ToDouble(element, "LeftMargin");
                frameImage.TopMargin = ToDouble(element, "TopMargin");
                frameImage.RightMargin = ToDouble(element, "RightMargin");
                frameImage.BottomMargin = ToDouble(element, "BottomMargin");
                layouts.FrameImages[frameImage.Id] = frameImage;
            }
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("StickerImage"))
            {
                StickerImage stickerImage = new StickerImage();
                stickerImage.Id = element.GetAttribute("Id");
                stickerImage.SourcePath = element.GetAttribute("SourcePath");
                layouts.StickerImages[stickerImage.Id] = stickerImage;
            }
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("AlbumLayout"))
            {
                AlbumLayout albumLayout = new AlbumLayout();
                albumLayout.Id = element.GetAttribute("Id");
                albumLayout.Name = element.GetAttribute("Name");
                albumLayout.ThumbnailImagePath = element.GetAttribute("ThumbnailImagePath");
                albumLayout.PageWidth = ToDouble(element, "PageWidth");
                albumLayout.PageHeight = ToDouble(element, "PageHeight");
                foreach (XmlElement pageElement in element.GetElementsByTagName("PageLayout"))
                {
                    PageLayout pageLayout = new PageLayout();
                    pageLayout.BackgroundImagePath = pageElement.GetAttribute("BackgroundImagePath");
                    foreach (XmlElement imageElement in pageElement.GetElementsByTagName("ImageLayout"))
                    {
                        ImageLayout imageLayout = new ImageLayout();
                        // No frame when the slot names none.
                        imageLayout.FrameImageId = imageElement.HasAttribute("FrameImageId") ? imageElement.GetAttribute("FrameImageId") : null;
                        imageLayout.LayoutInfo = ToLayoutInfo(imageElement);
                        pageLayout.ImageLayouts.Add(imageLayout);
                    }
                    foreach (XmlElement stickerElement in pageElement.GetElementsByTagName("StickerLayout"))
                    {
                        StickerLayout stickerLayout = new StickerLayout();
                        stickerLayout.StickerId = stickerElement.GetAttribute("StickerId");
                        stickerLayout.LayoutInfo = ToLayoutInfo(stickerElement);
                        pageLayout.StickerLayouts.Add(stickerLayout);
                    }
                    albumLayout.PageLayouts.Add(pageLayout);
                }
                layouts.AlbumLayouts[albumLayout.Id] = albumLayout;
            }

            Layouts = layouts;
            return layouts;
        }

        private static LayoutInfo ToLayoutInfo(XmlElement element)
        {
            LayoutInfo layoutInfo = new LayoutInfo();
            layoutInfo.X = ToDouble(element, "X");
            layoutInfo.Y = ToDouble(element, "Y");
            layoutInfo.Width = ToDouble(element, "Width");
            layoutInfo.Height = ToDouble(element, "Height");
            layoutInfo.Angle = ToDouble(element, "Angle");
            layoutInfo.IsRelative = element.GetAttribute("IsRelative") == "true";
            return layoutInfo;
        }

        // An absent attribute reads as 0.
        private static double ToDouble(XmlElement element, string name)
        {
            string value = element.GetAttribute(name);
            return value.Length == 0 ? 0 : double.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
