/*
 * Updaters for insert-menu commands. The screenshot list snapshots the open windows when it is
 * initialised and serves each item's caption and picture from that snapshot by index. The chart
 * and wordshop buttons are enabled through the current frame's action checks, and the chart list
 * never reports a selection.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using HncOfficeModule;
using HslAppModule;

namespace Hsl.Updater.Insert
{
    class InsertScreenShotListUpdater : HslListOwnerDrawUpdater
    {
        /// <summary>
        /// Title and handle pairs captured in OnInitList; the item callbacks index into it, so it
        /// must be set before they run and item indices stay below its count.
        /// </summary>
        private IList<KeyValuePair<string, nint>> windows;

        /// <summary>
        /// The window is captured when the item is drawn, not when the snapshot was taken.
        /// </summary>
        protected override nint OnGetDrawItem(int groupIndex, int itemIndex, int etcInfo)
        {
            return ScreenShotUtil.CreateWindowScreenShot(windows[itemIndex].Value);
        }

        protected override string OnGetDrawItemCaption(int groupIndex, int itemIndex)
        {
            return windows[itemIndex].Key;
        }

        /// <summary>
        /// Removes every existing item instead of comparing counts.
        /// </summary>
        protected override void OnCheckItemCount(List list)
        {
            list.RemoveAll();
        }

        /// <summary>
        /// Base initialisation runs before the window snapshot is taken.
        /// </summary>
        protected override void OnInitList(List list)
        {
            base.OnInitList(list);
            windows = ScreenShotUtil.EnumWindows();
        }

        protected override int OnGetItemCount(string id)
        {
            return windows.Count;
        }

        protected override int OnGetGroupIndex(string id)
        {
            return 0;
        }

        /// <summary>
        /// -1 keeps every screenshot unselected.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    class InsertScreenShotUpdater : HslUpdater
    {
    }

    class InsertTableDlgUpdater : HslUpdater
    {
    }

    class InsertTableRowColUpdater : HslUpdater
    {
    }

    class InsertChartButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            var frame = Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(33580, true);
        }
    }

    class InsertChartListUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    class InsertWordshopButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            var frame = Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(33300, true);
        }

        protected override string GetDRMCommandName()
        {
            return "InsertWordshopButton";
        }
    }

}
