/*
 * Base list updater that shows owner-drawn preset thumbnails, 60 by 60 by default, and caches them
 * per image; subclasses supply only the item count. OnGetDrawItem asks the frame to draw one item
 * and wraps the returned bitmap handle as an image. It then stores that image in the shared
 * thumbnail cache under the target image ID, action ID and item index. OnUpdate asks the image
 * manager for the current image's ID and thumbnail size. When the cache holds a complete set for
 * that image, it rebuilds the list from clones of the cached images; otherwise it defers to the
 * base update.
 */
using HncParameterSetModule;
using Hnc.Controls.Widgets;
using System;
using System.Collections.Generic;

namespace Hsl.Updater.Picture
{
    class PictureEffectPresetListUpdater : HslListOwnerDrawUpdater
    {
        /// <summary>
        /// ID of the image whose thumbnails the list holds; OnGetDrawItem uses it as the cache key,
        /// so OnUpdate sets it before calling the base update that draws items.
        /// </summary>
        string targetImageUniqueID;

        public PictureEffectPresetListUpdater()
        {
            // Starting size only; OnUpdate replaces it with the size reported by the image
            // manager.
            ImageWidth = 60;
            ImageHeight = 60;
        }

        /// <summary>
        /// Zero items by default; each concrete preset list overrides this with its own count.
        /// </summary>
        protected override int OnGetItemCount(string id)
        {
            return 0;
        }

        protected override int OnGetGroupIndex(string id)
        {
            return 0;
        }

        /// <summary>
        /// The image manager reports the selected preset for this ActionId; -1 means no selection,
        /// and is also returned when no frame or image manager exists.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            var frm = HslApp.Instance.Current;
            if (frm == null)
                return -1;

            var imgMgr = frm.GetUIImageManager();
            if (imgMgr == null)
                return -1;

            return imgMgr.GetPictureEffectPresetIndex(ActionId);
        }

        protected override IntPtr OnGetDrawItem(int groupIndex, int itemIndex, int etcInfo = 0)
        {
            var frm = HslApp.Instance.Current;
            if (frm == null)
                return IntPtr.Zero;

            IntPtr ptr = IntPtr.Zero;
            // With ApplyDPI the size is converted from DIPs to pixels, e.g. 60 at 150 percent
            // scaling becomes 90; otherwise it is passed unchanged.
            if (ApplyDPI)
                ptr = frm.GetOwnerDrawItem(OnGetActionId(), groupIndex, itemIndex, (int)Hnc.Controls.CoordinateUtil.DipToPixel((double)ImageWidth, true), (int)Hnc.Controls.CoordinateUtil.DipToPixel((double)ImageHeight, false), true, etcInfo);
            else
                ptr = frm.GetOwnerDrawItem(OnGetActionId(), groupIndex, itemIndex, ImageWidth, ImageHeight, true, etcInfo);

            // Each item that draws successfully is also cached, which lets a later OnUpdate refill
            // the list without drawing again.
            if (ptr != IntPtr.Zero)
            {
                var image = Hnc.Controls.Image.CreateFromHBitmap(HslApp.ControlEngine, ptr, false);
                HslApp.ImageManager.OwnerDrawImageEffectThumbnail.AddImageEffectThumbnail(targetImageUniqueID, OnGetActionId(), itemIndex, image);
            }

            return ptr;
        }

        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            var frm = HslApp.Instance.Current;
            if (frm == null)
                return;

            var imgMgr = frm.GetUIImageManager();
            if (imgMgr == null)
                return;

            Hnc.Controls.Widgets.List list = widget as Hnc.Controls.Widgets.List;
            if (list == null)
                return;

            int imageWidth = 0, imageHeight = 0;
            string imageUniqueID = "";
            // If the image manager reports no item info, the stored size and ID stay as they are
            // and the base update runs.
            if (!imgMgr.GetPictureEffectPresetItemInfo(ref imageWidth, ref imageHeight, ref imageUniqueID, OnGetActionId()))
            {
                base.OnUpdate(widget, flag);
                return;
            }

            // True only when an ID is already stored and equals the reported one, that is, the
            // same image as the previous update.
            if(!(String.IsNullOrEmpty(targetImageUniqueID) || (!targetImageUniqueID.Equals(imageUniqueID))))
            {
                // For the same image, a zero size or a size differing from the stored one clears
                // the list, adopts the new size and redraws through the base update. For example,
                // stored 60x60 and reported 80x80 take this path.
                if (imageWidth == 0 || imageWidth != ImageWidth || imageHeight == 0 || imageHeight != ImageHeight)
                {
                    if (list != null)
                        list.Clear();
                    ImageWidth = imageWidth;
                    ImageHeight = imageHeight;
                    targetImageUniqueID = imageUniqueID;
                    base.OnUpdate(widget, flag);
                    return;
                }
            }

            // Reached for a new image, or for the same image at an unchanged non-zero size; the
            // list is emptied and the size and ID are recorded before the cache lookup.
            if (list != null)
                list.Clear();

            ImageWidth = imageWidth;
            ImageHeight = imageHeight;
            targetImageUniqueID = imageUniqueID;

            // Thumbnails cached earlier by OnGetDrawItem for this image and action, keyed by item
            // index.
            Dictionary<int, Hnc.Controls.Image> imageSet = HslApp.ImageManager.OwnerDrawImageEffectThumbnail.GetImageEffectThumbnailSet(imageUniqueID, OnGetActionId());
            if (imageSet == null)
            {
                base.OnUpdate(widget, flag);
                return;
            }    

            int itemCount = OnGetItemCount(list.Id);
            // A partial cache, such as 5 of 6 presets, is not used; the base update draws the
            // whole list instead.
            if (imageSet.Count != itemCount)
            {
                base.OnUpdate(widget, flag);
                return;
            }

            // Missing indices and null entries are skipped; each added item gets its own Clone()
            // of the cached image.
            for (int i = 0; i < itemCount; i++)
            {
                if (imageSet.ContainsKey(i))
                {
                    Hnc.Controls.Image image = imageSet[i];
                    if (image != null)
                    {
                        Hnc.Controls.Data data = new Hnc.Controls.Data(OnGetDrawItemCaption(0, i), (IHncImage)image.Clone());
                        list.Add(data);
                    }
                }
            }

            // Selection is applied only after the list has been filled.
            list.SelectedIndex = OnGetSelectedIndex(list.Id);
        }
    }
}
