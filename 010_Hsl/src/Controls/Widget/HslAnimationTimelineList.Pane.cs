using System.Collections.Generic;
using System.Linq;
using Hnc.Controls.Widgets;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// What the animation pane keeps on its timeline: the rows, the selected rows, the seconds scale,
    /// the scroll position and the pane's notifier, site, ruler and play button.
    /// </summary>
    public partial class HslAnimationTimelineList
    {
        private readonly List<int> selectedRows = new List<int>();
        private ITimeLineNotify notifier;
        private ITimeLineCtrlSite updateSite;
        private HslAnimationTimelineRuler ruler;
        private double secondsScale = 1.0;

        public bool IsAnimationPreviewRun { get; set; }

        public bool IsShowTimelinebar { get; set; }

        public bool IsChagedTime { get; set; }

        public bool IsItemSelected { get; set; }

        /// <summary>
        /// The timeline's horizontal scroll position, in seconds units.
        /// </summary>
        public double ScrollPosition { get; private set; }

        public HslAnimationTimelineListItem GetItem(int index)
        {
            return (index >= 0 && index < Items.Count) ? Items[index] : null;
        }

        public TimeLineData GetItemData(int index)
        {
            HslAnimationTimelineListItem item = GetItem(index);
            return (item == null) ? null : item.Data;
        }

        public void AddItem(HslAnimationTimelineListItem item)
        {
            Items.Add(item);
        }

        public void InsertItem(int index, HslAnimationTimelineListItem item)
        {
            Items.Insert(index, item);
        }

        public bool RemoveAt(int index)
        {
            if (index < 0 || index >= Items.Count)
            {
                return false;
            }
            Items.RemoveAt(index);
            return true;
        }

        public void SetSelectedIndex(List<int> rows)
        {
            selectedRows.Clear();
            if (rows != null)
            {
                selectedRows.AddRange(rows);
            }
        }

        public int GetSelectedItemsCount()
        {
            return selectedRows.Count;
        }

        public int GetLastSelectedIndex()
        {
            return (selectedRows.Count == 0) ? -1 : selectedRows[selectedRows.Count - 1];
        }

        public int GetTopSelectIndex()
        {
            return (selectedRows.Count == 0) ? -1 : selectedRows.Min();
        }

        public int GetBottomSelectIndex()
        {
            return (selectedRows.Count == 0) ? -1 : selectedRows.Max();
        }

        /// <summary>
        /// How the row the menu was opened on starts (click, with or after the previous one).
        /// </summary>
        public uint GetCurrentContextMenuItemNodeType()
        {
            TimeLineData data = GetItemData(GetLastSelectedIndex());
            return (data == null) ? 0u : data.NodeType;
        }

        public ITimeLineNotify GetNotifier()
        {
            return notifier;
        }

        public void SetNotifier(ITimeLineNotify notifier)
        {
            this.notifier = notifier;
        }

        public ITimeLineCtrlSite GetUpdateSite()
        {
            return updateSite;
        }

        public void SetUpdateSite(ITimeLineCtrlSite site)
        {
            updateSite = site;
        }

        public HslAnimationTimelineRuler GetRuler()
        {
            return ruler;
        }

        public void SetRuler(HslAnimationTimelineRuler ruler)
        {
            this.ruler = ruler;
        }

        public void SetPlayButton(Button button)
        {
            if (button != null)
            {
                playButton = button;
            }
        }

        public double GetSecondsScale()
        {
            return secondsScale;
        }

        public void SetSecondsScale(double secondsScale)
        {
            this.secondsScale = secondsScale;
        }

        /// <summary>
        /// Gives every row the list's seconds scale.
        /// </summary>
        public void UpdateSecondsScale()
        {
            foreach (HslAnimationTimelineListItem item in Items)
            {
                item.SetSecondsScale(secondsScale);
            }
        }

        /// <summary>
        /// Scrolls by the given amount, right when positive is set, never before the start.
        /// </summary>
        public void UpdateAbstractScrollPos(double offset, bool positive)
        {
            ScrollPosition = System.Math.Max(0, positive ? ScrollPosition + offset : ScrollPosition - offset);
        }

        public void UpdateScrollPosByOffset(double offset)
        {
            ScrollPosition = System.Math.Max(0, offset);
        }
    }
}
