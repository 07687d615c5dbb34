// Stand-in for the native engine module's AnimItemDataType (one animation of the working slide, as the animation pane lists it).
namespace HslAppModule
{
    public class AnimItemDataType
    {
        public int TimenodeID;
        public uint PresetClass;
        public uint PresetID;
        public uint AnimationID;
        public int CommandType;
        public uint NodeType;
        public bool IsIndefiniteTime;
        public double StartTime;
        public double EndTime;
        public string Name;
        public string Contents;
        public bool IsLinkTarget;
        public string LinkTargetName;
        public string LinkTargetContents;
        public bool IsNextClick;
        public bool IsNextSlide;
        public bool IsIndefiniteRepeatCount;
        public double RepeatCount;
        public uint ItemUIState;
        public uint GroupID;
        public uint TextDelayType;
        public uint TextDelay;
        public bool TextIsAbsoluteDelay;
        public int SlideType;
        public double MinLinePos;
        public double MaxLinePos;
    }
}
