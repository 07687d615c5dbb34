using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> An animation in the timeline with its bars. </summary>
    public class HslAnimationTimelineListItem
    {
        public List<HslTimeLineBarData> TimeLineBarDatas { get; } = new List<HslTimeLineBarData>();
    }
}
