using System;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// One row of the animation timeline: which animation it is, how it starts, its bar's times and
    /// how the row is drawn.
    /// </summary>
    public class TimeLineData
    {
        public TimeLineData()
        {
        }

        /// <summary>
        /// A copy, for a second row of the same animation (e.g. the hiding of its text).
        /// </summary>
        public TimeLineData(TimeLineData other)
        {
            TimenodeID = other.TimenodeID;
            Index = other.Index;
            ListIndex = other.ListIndex;
            ProgressIndex = other.ProgressIndex;
            PresetClass = other.PresetClass;
            AnimationID = other.AnimationID;
            NodeType = other.NodeType;
            IsIndefiniteTime = other.IsIndefiniteTime;
            StartTime = other.StartTime;
            EndTime = other.EndTime;
            Name = other.Name;
            Contents = other.Contents;
            IsLinkTarget = other.IsLinkTarget;
            LinkTargetName = other.LinkTargetName;
            LinkTargetContents = other.LinkTargetContents;
            IsNextClick = other.IsNextClick;
            IsNextSlide = other.IsNextSlide;
            IsIndefiniteRepeatCount = other.IsIndefiniteRepeatCount;
            RepeatCount = other.RepeatCount;
            ItemUIState = other.ItemUIState;
            GroupID = other.GroupID;
            BtnIconType = other.BtnIconType;
            NodeString = other.NodeString;
            TextDelayType = other.TextDelayType;
            TextDelay = other.TextDelay;
            TextIsAbsoluteDelay = other.TextIsAbsoluteDelay;
            IsShowTimelinebar = other.IsShowTimelinebar;
            IsTextDelayControl = other.IsTextDelayControl;
            SlideType = other.SlideType;
            LayoutType = other.LayoutType;
            IsAfterLastGroup = other.IsAfterLastGroup;
            AnimationString = other.AnimationString;
            MinLinePos = other.MinLinePos;
            MaxLinePos = other.MaxLinePos;
        }

        public int TimenodeID { get; set; }
        public uint Index { get; set; }
        public int ListIndex { get; set; }
        public int ProgressIndex { get; set; }
        public uint PresetClass { get; set; }
        public uint AnimationID { get; set; }
        public uint NodeType { get; set; }
        public bool IsIndefiniteTime { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Name { get; set; }
        public string Contents { get; set; }
        public bool IsLinkTarget { get; set; }
        public string LinkTargetName { get; set; }
        public string LinkTargetContents { get; set; }
        public bool IsNextClick { get; set; }
        public bool IsNextSlide { get; set; }
        public bool IsIndefiniteRepeatCount { get; set; }
        public double RepeatCount { get; set; }
        public uint ItemUIState { get; set; }
        public int GroupID { get; set; }
        public ButtonIconType BtnIconType { get; set; }
        public string NodeString { get; set; }
        public uint TextDelayType { get; set; }
        public uint TextDelay { get; set; }
        public bool TextIsAbsoluteDelay { get; set; }
        public bool IsShowTimelinebar { get; set; }
        public bool IsTextDelayControl { get; set; }
        public int SlideType { get; set; }
        public uint LayoutType { get; set; }
        public bool IsAfterLastGroup { get; set; }
        public string AnimationString { get; set; }
        public DateTime? MinLinePos { get; set; }
        public DateTime? MaxLinePos { get; set; }
    }
}
