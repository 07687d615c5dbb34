using System.Collections.Generic;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// The ruler above the animation timeline: its marks, the timeline it follows, its seconds scale
    /// and its scroll position.
    /// </summary>
    public partial class HslAnimationTimelineRuler
    {
        private readonly List<HslAnimationTimelineRulerItem> rulerItems = new List<HslAnimationTimelineRulerItem>();
        private readonly System.Windows.Controls.ScrollViewer rulerScroll = new System.Windows.Controls.ScrollViewer();
        private HslAnimationTimelineList timeline;

        public double SecondsScale { get; private set; }

        public double ScrollPosition { get; private set; }

        public HslAnimationTimelineList GetTimeline()
        {
            return timeline;
        }

        public void SetTimeline(HslAnimationTimelineList timeline)
        {
            this.timeline = timeline;
        }

        public int GetCount()
        {
            return rulerItems.Count;
        }

        public void Clear()
        {
            rulerItems.Clear();
        }

        public void AddItem(HslAnimationTimelineRulerItem item)
        {
            rulerItems.Add(item);
        }

        public void SetSecondsScale(double secondsScale)
        {
            SecondsScale = secondsScale;
        }

        public System.Windows.Controls.ScrollViewer GetRulerScroll()
        {
            return rulerScroll;
        }

        /// <summary>
        /// Scrolls by the given amount, right when positive is set, never before the start.
        /// </summary>
        public void UpdateAbstractScrollPos(double offset, bool positive)
        {
            ScrollPosition = System.Math.Max(0, positive ? ScrollPosition + offset : ScrollPosition - offset);
        }
    }
}
