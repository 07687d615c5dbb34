/*
 * Turns slide, master and layout changes into events. Each public method builds a new
 * HslNotifyChangePageEventArgs, sets its Type and only the fields that kind of change needs, and
 * raises NotifyEvent with a null sender. Handlers tell the kinds apart by Type and should read
 * only the fields that method sets; the others keep their defaults of null or zero. When nobody
 * has subscribed, nothing is built or raised. The only state is the subscriber list, so the
 * methods may be called in any order.
 */
using System;
using HslAppModule;

namespace Hsl.Layout
{
    public class HslNotifyChangePage : IHslNotifyChangePageCli
    {
        /// <summary>
        /// Carries one change notice. Index, SlideType and the two id strings are plain settable
        /// properties, so a receiver cannot tell an unset Index from index 0 except by looking at
        /// Type.
        /// </summary>
        public class HslNotifyChangePageEventArgs : EventArgs
        {
            public enum NotifyType
            {
                /// <summary>
                /// None is the default value of Type; no method in this class raises it.
                /// </summary>
                None = 0,
                /// <summary>
                /// The following members number upward from 1 in declaration order, so reordering
                /// them changes their integer values.
                /// </summary>
                AddSlidePage,
                InsertSlidePage,
                SwapSlidePage,
                RemoveSlidePage,

                AddSlideMaster,
                InsertSlideMaster,
                SwapSlideMaster,
                RemoveSlideMaster,

                AddSlideLayout,
                InsertSlideLayout,
                RemoveSlideLayout,

                /// <summary>
                /// DirtyCacheImage is the only kind that sets SlideType.
                /// </summary>
                DirtyCacheImage,
            };

            public NotifyType Type { get; set; }
            /// <summary>
            /// Every raising method sets PageGuid to the id it was given, unchecked and possibly
            /// null.
            /// </summary>
            public string PageGuid { get; set; }
            /// <summary>
            /// MasterPageGuid is set only by the three slide layout methods and is null for every
            /// other kind.
            /// </summary>
            public string MasterPageGuid { get; set; }
            /// <summary>
            /// Index is set only by the Insert and Swap methods and is passed through without any
            /// range check.
            /// </summary>
            public int Index { get; set; }
            /// <summary>
            /// SlideType is set only by OnDirtyCacheImage and is copied unchanged from its
            /// argument.
            /// </summary>
            public int SlideType { get; set; }
        };
        public delegate void HslNotifyChangePageHandler(object sender, HslNotifyChangePageEventArgs e);
        /// <summary>
        /// The event field is null while there are no handlers, which is why every method tests it
        /// before raising.
        /// </summary>
        public event HslNotifyChangePageHandler NotifyEvent;

        public HslNotifyChangePage()
        {
        }

        public void AddSlidePage(string id)
        {
            // Invoking a null delegate would throw a NullReferenceException, so with no
            // subscribers the call does nothing and no args object is allocated.
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.AddSlidePage;
                e.PageGuid = id;
                // The sender is always null, so handlers can only learn what changed from e.
                NotifyEvent(null, e);
            }
        }

        /// <summary>
        /// Insert and Swap carry the same fields, id and index, so Type is the only thing that
        /// distinguishes them.
        /// </summary>
        public void InsertSlidePage(string id, int index)
        {
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.InsertSlidePage;
                e.PageGuid = id;
                e.Index = index;
                NotifyEvent(null, e);
            }
        }

        public void SwapSlidePage(string id, int index)
        {
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.SwapSlidePage;
                e.PageGuid = id;
                e.Index = index;
                NotifyEvent(null, e);
            }
        }

        public void RemoveSlidePage(string id)
        {
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.RemoveSlidePage;
                e.PageGuid = id;
                NotifyEvent(null, e);
            }
        }

        /// <summary>
        /// The master methods reuse PageGuid for the master's own id and leave MasterPageGuid null.
        /// </summary>
        public void AddSlideMaster(string id)
        {
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.AddSlideMaster;
                e.PageGuid = id;
                NotifyEvent(null, e);
            }
        }

        public void InsertSlideMaster(string id, int index)
        {
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.InsertSlideMaster;
                e.PageGuid = id;
                e.Index = index;
                NotifyEvent(null, e);
            }
        }

        public void SwapSlideMaster(string id, int index)
        {
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.SwapSlideMaster;
                e.PageGuid = id;
                e.Index = index;
                NotifyEvent(null, e);
            }
        }

        public void RemoveSlideMaster(string id)
        {
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.RemoveSlideMaster;
                e.PageGuid = id;
                NotifyEvent(null, e);
            }
        }

        /// <summary>
        /// Layout notices carry both the layout id in PageGuid and its owning master id in
        /// MasterPageGuid.
        /// </summary>
        public void AddSlideLayout(string id, string masterId)
        {
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.AddSlideLayout;
                e.PageGuid = id;
                e.MasterPageGuid = masterId;
                NotifyEvent(null, e);
            }
        }

        /// <summary>
        /// This is the only method that sets PageGuid, Index and MasterPageGuid together.
        /// </summary>
        public void InsertSlideLayout(string id, int index, string masterId)
        {
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.InsertSlideLayout;
                e.PageGuid = id;
                e.Index = index;
                e.MasterPageGuid = masterId;
                NotifyEvent(null, e);
            }
        }

        public void RemoveSlideLayout(string id, string masterId)
        {
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.RemoveSlideLayout;
                e.PageGuid = id;
                e.MasterPageGuid = masterId;
                NotifyEvent(null, e);
            }
        }

        /// <summary>
        /// This method raises DirtyCacheImage with the page id and the caller's slide type, leaving
        /// Index at 0 and MasterPageGuid null.
        /// </summary>
        public void OnDirtyCacheImage(string id, int slideType)
        {
            if (NotifyEvent != null)
            {
                HslNotifyChangePageEventArgs e = new HslNotifyChangePageEventArgs();
                e.Type = HslNotifyChangePageEventArgs.NotifyType.DirtyCacheImage;
                e.PageGuid = id;
                e.SlideType = slideType;
                NotifyEvent(null, e);
            }
        }
    }
}
