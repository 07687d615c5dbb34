namespace Hsl.Controls.Widget
{
    /// <summary>
    /// A mark of the timeline's ruler.
    /// </summary>
    public class HslAnimationTimelineRulerItem
    {
    }
}
