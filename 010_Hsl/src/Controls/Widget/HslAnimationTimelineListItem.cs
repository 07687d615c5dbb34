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

        public HslAnimationTimelineListItem()
        {
        }

        /// <summary>
        /// A row for the given animation; its one bar takes the animation's index and time node.
        /// </summary>
        public HslAnimationTimelineListItem(TimeLineData data, ITimeLineNotify notifier)
        {
            Data = data;
            Notifier = notifier;
            TimeLineBarDatas.Add(new HslTimeLineBarData { Index = (int)data.Index, TimenodeID = data.TimenodeID, Contents = data.Contents });
        }

        public TimeLineData Data { get; private set; }

        public ITimeLineNotify Notifier { get; private set; }

        public string Number { get; set; }

        public System.Windows.Controls.ContextMenu ContextMenu { get; set; }

        public Hnc.Controls.Image StartByImage { get; set; }

        public Hnc.Controls.Image AnimationTypeImage { get; set; }

        public string Caption { get; set; }

        public double SecondsScale { get; private set; }

        /// <summary>
        /// The button that opens the row's menu.
        /// </summary>
        public HslTimeLineContextButtonImpl timelineContext = new HslTimeLineContextButtonImpl();

        public void SetSecondsScale(double secondsScale)
        {
            SecondsScale = secondsScale;
        }

        public HslTimeLineContextButtonImpl GetTimelineContextButton()
        {
            return timelineContext;
        }
    }
}
