namespace Hsl.Controls.Widget
{
    public partial class HslAnimationTimelineList
    {
        /// <summary>
        /// Whether the time bars are shown beside the effect names; the show/hide timeline
        /// commands flip it.
        /// </summary>
        public bool IsTimelineVisible { get; private set; } = true;

        public void ToggleTimelineVisible()
        {
            IsTimelineVisible = !IsTimelineVisible;
        }
    }
}
