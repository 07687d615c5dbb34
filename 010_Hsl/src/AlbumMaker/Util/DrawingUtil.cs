using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Hsl.AlbumMaker.DataLogic;
using Hsl.AlbumMaker.Filter.Pipe;
using Hsl.AlbumMaker.Model;
using Hsl.AlbumMaker.Service;

namespace Hsl.AlbumMaker.Util
{
    public static class DrawingUtil
    {
        /// <summary>
        /// Draws the album page scaled to the width (its own size for 0): the background, each picture in its slot
        /// (inside the slot's frame, inset by the frame's margins, then the frame), then the stickers.
        /// </summary>
        public static void DrawAlbumPage(DrawingContext dc, int width, Size pageSize, Page page, Layouts layouts)
        {
            PageLayout pageLayout = layouts.AlbumLayouts[page.AlbumLayoutId].PageLayouts[page.PageLayoutIndex];
            int targetWidth = width != 0 ? width : (int)pageSize.Width;
            int targetHeight = (int)(pageSize.Height * targetWidth / pageSize.Width);
            MatrixConverter matrixConverter = new MatrixConverter(pageSize.Width, pageSize.Height, targetWidth, targetHeight);

            string background = StringUtil.IsNullOrEmpty(page.BackgroundImagePath) ? pageLayout.BackgroundImagePath : page.BackgroundImagePath;
            DrawImage(dc, ResourcePath(background), new Rect(0, 0, targetWidth, targetHeight), 0);

            foreach (MappingInfo mappingInfo in page.MappingInfos)
            {
                ImageLayout imageLayout = mappingInfo.ImageLayout ?? pageLayout.ImageLayouts[mappingInfo.LayoutIndex];
                Rect rect = ToRect(imageLayout.LayoutInfo, pageSize, matrixConverter);
                Rect pictureRect = rect;
                FrameImage frameImage = null;
                if (imageLayout.FrameImageId != null && layouts.FrameImages.TryGetValue(imageLayout.FrameImageId, out frameImage))
                {
                    double left = matrixConverter.Width(frameImage.LeftMargin);
                    double top = matrixConverter.Height(frameImage.TopMargin);
                    pictureRect = new Rect(rect.X + left, rect.Y + top,
                        System.Math.Max(0, rect.Width - left - matrixConverter.Width(frameImage.RightMargin)),
                        System.Math.Max(0, rect.Height - top - matrixConverter.Height(frameImage.BottomMargin)));
                }

                Image image;
                if (CatalogTransaction.Instance.GetCatalog().Images.TryGetValue(mappingInfo.ImageId, out image))
                {
                    DrawImage(dc, image.CopyPath, pictureRect, imageLayout.LayoutInfo.Angle, rect);
                }
                if (frameImage != null)
                {
                    DrawImage(dc, ResourcePath(frameImage.SourcePath), rect, imageLayout.LayoutInfo.Angle);
                }
            }

            foreach (StickerLayout stickerLayout in pageLayout.StickerLayouts)
            {
                StickerImage stickerImage;
                if (layouts.StickerImages.TryGetValue(stickerLayout.StickerId, out stickerImage))
                {
                    DrawImage(dc, ResourcePath(stickerImage.SourcePath), ToRect(stickerLayout.LayoutInfo, pageSize, matrixConverter), stickerLayout.LayoutInfo.Angle);
                }
            }
        }

        private static string ResourcePath(string fileName)
        {
            return StringUtil.IsNullOrEmpty(fileName) ? null : Path.Combine(DocumentManager.ResourceDir, fileName);
        }

        // A relative placement is in parts of the page size.
        private static Rect ToRect(LayoutInfo layoutInfo, Size pageSize, MatrixConverter matrixConverter)
        {
            double scaleX = layoutInfo.IsRelative ? pageSize.Width : 1;
            double scaleY = layoutInfo.IsRelative ? pageSize.Height : 1;
            return new Rect(matrixConverter.Width(layoutInfo.X * scaleX), matrixConverter.Height(layoutInfo.Y * scaleY),
                matrixConverter.Width(layoutInfo.Width * scaleX), matrixConverter.Height(layoutInfo.Height * scaleY));
        }

        private static void DrawImage(DrawingContext dc, string path, Rect rect, double angle)
        {
            DrawImage(dc, path, rect, angle, rect);
        }

        // Turned by angle degrees about the centre of turnRect (the slot, so a framed picture turns with its frame).
        private static void DrawImage(DrawingContext dc, string path, Rect rect, double angle, Rect turnRect)
        {
            BitmapSource bitmap = ImageFilePipe.Read(path);
            if (bitmap == null)
            {
                return;
            }
            dc.PushTransform(new RotateTransform(angle, turnRect.X + turnRect.Width / 2, turnRect.Y + turnRect.Height / 2));
            dc.DrawImage(bitmap, rect);
            dc.Pop();
        }
    }
}
