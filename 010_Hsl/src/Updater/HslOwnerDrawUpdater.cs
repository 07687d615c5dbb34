/*
 * Provides deferred drawing for owner-drawn item lists. Each item image carries an
 * HslOwnerDrawingInfo tag, and when the image asks for its source, a drawing job is queued on the
 * application dispatcher. The job asks the current frame for a bitmap handle of the configured
 * size, turns it into the item's image, registers it with the image manager and refreshes the
 * caption. Subclasses tune the size, DPI handling, priority, visibility check and clearing
 * behavior.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;


namespace Hsl.Updater
{
    abstract class HslOwnerDrawUpdater : HslUpdater
    {
        /// <summary>
        /// Extends OwnerDrawingInfo with HashCode, which is passed as etcInfo when drawing, and the
        /// widget whose visibility gates drawing.
        /// </summary>
        public class HslOwnerDrawingInfo : OwnerDrawingInfo
        {
            public int HashCode { get; private set; }
            public Widget OwnerWidget { get; private set; }
            public HslOwnerDrawingInfo(int groupIndex, Data data, int hashCode = 0, Widget widget = null)
                : base(groupIndex, data)
            {
                HashCode = hashCode;
                OwnerWidget = widget;
            }
        };

        /// <summary>
        /// The image size is in device-independent units unless ApplyDPI converts it; subclasses
        /// set it in their constructors, for example 42 by 42.
        /// </summary>
        protected int ImageWidth{get; set;}
        protected int ImageHeight { get; set; }
        protected bool ApplyDPI { get; set; } // Default : false
        public HslOwnerDrawUpdater()
        {
            ApplyDPI = false;
        }

        protected override void OnUpdate(Widget widget, int flag)
        {
        }

        protected virtual int OnGetActionId()
        {
            return ActionId;
        }

        /// <summary>
        /// Background priority queues the drawing after higher-priority dispatcher work.
        /// </summary>
        protected virtual DispatcherPriority GetDispatcherPriority()
        {
            return DispatcherPriority.Background;
        }

        /// <summary>
        /// true gives stale items a fresh placeholder; false invalidates their image and redraws it
        /// in place.
        /// </summary>
        protected virtual bool IsOwnerDrawItemClear()
        {
            return true;
        }

        /// <summary>
        /// When true, drawing is skipped for items whose owner widget is not visible.
        /// </summary>
        protected virtual bool IsCheckVisibleWidget()
        {
            return true;
        }

        protected void Image_RequestSource(object sender, RoutedEventArgs e)
        {
            Image image = sender as Image;
            if (image == null || image.Tag == null)
            {
                return;
            }

            // Tag must hold an HslOwnerDrawingInfo; a direct cast is used, so any other type
            // throws.
            HslOwnerDrawingInfo info = (HslOwnerDrawingInfo)image.Tag;
            if (info == null)
            {
                return;
            }

            ReOwnerDrawItem(info);
        }

        protected void ReOwnerDrawItem(HslOwnerDrawingInfo info)
        {
            if (info.Data.Image == null)
            {
                return;
            }

            // Allows at most one drawing job per image: a queued or running operation blocks
            // another one.
            if (info.Data.Image.DispatcherOperation != null)
            {
                return;
            }

            info.Data.Image.DispatcherOperation = System.Windows.Application.Current.Dispatcher.BeginInvoke(GetDispatcherPriority(), new UpdateItemDelegate(UpdateItem), info);
            // Both abort and completion clear the stored operation, so the image can be queued
            // again later.
            info.Data.Image.DispatcherOperation.Aborted += (obj, args) =>
            {
                Image.ResetDispatcherOperation(info.Data.Image);
            };
            info.Data.Image.DispatcherOperation.Completed += (obj, args) =>
            {
                Image.ResetDispatcherOperation(info.Data.Image);
            };
        }

        protected virtual IntPtr OnGetDrawItem(int groupIndex, int itemIndex, int etcInfo = 0)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return IntPtr.Zero;
            }

            // With ApplyDPI the frame is asked for a bitmap in device pixels; the true flag and
            // etcInfo are passed through unchanged.
            if (ApplyDPI)
            {
                return hslFrame.GetOwnerDrawItem(OnGetActionId(), groupIndex, itemIndex, (int)CoordinateUtil.DipToPixel(ImageWidth, true), (int)CoordinateUtil.DipToPixel(ImageHeight, false), true, etcInfo);
            }
            else
            {
                return hslFrame.GetOwnerDrawItem(OnGetActionId(), groupIndex, itemIndex, ImageWidth, ImageHeight, true, etcInfo);
            }
        }

        protected virtual string OnGetDrawItemCaption(int groupIndex, int itemIndex)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return null;
            }
            return hslFrame.GetOwnerDrawItemCaption(OnGetActionId(), groupIndex, itemIndex);
        }

        delegate void UpdateItemDelegate(HslOwnerDrawingInfo info);
        private void UpdateItem(HslOwnerDrawingInfo info)
        {
            if (info == null || info.Data == null)
            {
                return;
            }

            // A hidden owner widget skips the drawing. The image stays invalid, and completion
            // clears the operation, so a later request can draw it.
            if (IsCheckVisibleWidget() && info.OwnerWidget != null && !info.OwnerWidget.IsVisible)
            {
                return;
            }

            if (info.Data.Image != null && !info.Data.Image.IsValid)
            {
                // DataSourceIndex selects the item and HashCode is passed as etcInfo. A zero
                // handle keeps the old image, but the entry is still registered.
                IntPtr hbitmap = OnGetDrawItem(info.GroupIndex, info.Data.DataSourceIndex, info.HashCode);
                if (hbitmap != IntPtr.Zero)
                {
                    // With ApplyDPI the device-pixel bitmap is sized back to ImageWidth by
                    // ImageHeight.
                    if (ApplyDPI)
                    {
                        info.Data.Image = Image.CreateFromHBitmap(HslApp.ControlEngine, hbitmap, ImageWidth, ImageHeight);
                    }
                    else
                    {
                        info.Data.Image = Image.CreateFromHBitmap(HslApp.ControlEngine, hbitmap);
                    }
                }

                HslApp.ControlEngine.ImageManager.AddOwnerDraw(OnGetActionId(), info.GroupIndex, info.Data.DataSourceIndex, info.Data);
            }

            string caption = OnGetDrawItemCaption(info.GroupIndex, info.Data.DataSourceIndex);
            // The caption is replaced only when the frame returns one.
            if (caption != null)
            {
                info.Data.Caption = OnGetDrawItemCaption(info.GroupIndex, info.Data.DataSourceIndex);
            }

        }
    }
}
