using System;
using System.Collections.Generic;

namespace Hsl.Controls.Widget
{
    /// <summary> A bar of an animation in the timeline: its index and time node. </summary>
    public class HslTimeLineBarData
    {
        public int Index { get; set; }
        public int? TimenodeID { get; set; }
        public string Contents { get; set; }
    }
}
