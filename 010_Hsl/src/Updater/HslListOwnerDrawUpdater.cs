/*
 * Keeps an owner-drawn list widget's item images in step with the document. On the first update it
 * fills an empty list with placeholder images whose RequestSource event asks for the real drawing
 * later. On later updates it finds items whose cached image is stale or invalid and either
 * replaces them or redraws them. Subclasses supply the item count, group index and selected index,
 * and the selection is reapplied after every update.
 */
using System.Collections.Generic;
using System.Windows.Threading;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater
{
    abstract class HslListOwnerDrawUpdater : HslOwnerDrawUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
                return;

            List list = widget as List;
            if (list == null)
            {
                return;
            }

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            // This hook runs before the empty check, so anything it does to the items decides
            // which branch follows; the base version does nothing.
            OnCheckItemCount(list);
            if (list.ItemsCount == 0)
            {
                OnInitList(list);
                int itemCount = OnGetItemCount(list.Id);
                for (int i = 0; i < itemCount; i++)
                {
                    // Each placeholder has the list's image size. Its Tag carries the group, the
                    // item and the owning widget, so Image_RequestSource can draw it on demand.
                    Data data = new Data(null, null, null);
                    data.Image = Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);
                    data.Image.Tag = new HslOwnerDrawingInfo(OnGetGroupIndex(list.Id), data, 0, widget);
                    data.Image.RequestSource += Image_RequestSource;

                    list.AddItem(data);
                }
                
            }
            else
            {
                // index follows the position in ItemsSource. It is advanced on both the skip path
                // and the reset path so it stays aligned with the current item.
                int index = 0;
                System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
                foreach (Data data in list.ItemsSource)
                {
                    int id = OnGetActionId();
                    int groupIndex = OnGetGroupIndex(list.Id);
                    int width = ImageWidth;
                    int height = ImageHeight;
                    // With ApplyDPI the staleness check uses device-pixel sizes, matching the size
                    // OnGetDrawItem requests from the frame.
                    if (ApplyDPI)
                    {
                        width = (int)CoordinateUtil.DipToPixel(ImageWidth, true);
                        height = (int)CoordinateUtil.DipToPixel(ImageHeight, false);
                    }

                    // An item is kept only if the frame reports no reset for it and its image
                    // exists and is valid; otherwise its index is queued.
                    if (!hslFrame.IsResetOwnerDraw(id, groupIndex, index, width, height) && data.Image != null && data.Image.IsValid == true)
                    {
                        index++;
                        continue;
                    }

                    arrayList.Add(index);
                    // Resets the image manager's owner-draw entry using the unscaled size, then
                    // resets any pending dispatcher operation on the old image.
                    HslApp.ControlEngine.ImageManager.ResetOwnerDraw(id, groupIndex, index, list.ItemsSource.GetAt(index), new HslOwnerDrawingInfo(groupIndex, null, 0, widget), ImageWidth, ImageHeight, Image_RequestSource);
                    index++;

                    if (data.Image != null && data.Image.DispatcherOperation != null && data.Image.DispatcherOperation.Status == DispatcherOperationStatus.Pending)
                    {
                        Image.ResetDispatcherOperation(data.Image);
                    }
                }

                // Queued items are rebuilt in a second pass. IsOwnerDrawItemClear decides between
                // a fresh placeholder that draws on request and invalidating the existing image
                // and scheduling a redraw at once.
                foreach (int itemIndex in arrayList)
                {
                    Data data = list.ItemsSource.GetAt(itemIndex);
                    if (data == null)
                    {
                        continue;
                    }

                    if (IsOwnerDrawItemClear())
                    {
                        data.Image = Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);
                        data.Image.Tag = new HslOwnerDrawingInfo(OnGetGroupIndex(list.Id), data, 0, widget);
                        data.Image.RequestSource += Image_RequestSource;
                    }
                    else
                    {
                        data.Image.IsValid = false;
                        data.Image.Tag = new HslOwnerDrawingInfo(OnGetGroupIndex(list.Id), data, 0, widget);
                        ReOwnerDrawItem(data.Image.Tag as HslOwnerDrawingInfo);
                    }
                }
            }

            // The selection is reapplied on every update; -1 from the subclass leaves nothing
            // selected.
            list.SelectedIndex = OnGetSelectedIndex(list.Id);
        }

        /// <summary>
        /// The item count is read only when the list is empty; the group index also tags every
        /// image this class creates.
        /// </summary>
        protected abstract int OnGetItemCount(string id);
        protected abstract int OnGetGroupIndex(string id);
        protected abstract int OnGetSelectedIndex(string id);

        protected virtual void OnCheckItemCount(List list)
        {

        }

        protected virtual void OnInitList(List list)
        {
            // The default start state is no selection.
            list.SelectedIndex = -1;
        }
    }
}
