namespace Hsl.Define
{
    /// <summary>
    /// Animation enums shared with the native engine, which exchanges them as ints.
    /// </summary>
    public static partial class HslAnimationDef
    {
        public enum HslDirection
        {
            eAnimationDirection_None,
            eAnimationDirection_LeftToRight,
            eAnimationDirection_RightToLeft,
            eAnimationDirection_TopToBottom,
            eAnimationDirection_BottomToTop,
            eAnimationDirection_LeftTopToRightBottom,
            eAnimationDirection_RightBottomToLeftTop,
            eAnimationDirection_RightTopToLeftBottom,
            eAnimationDirection_LeftBottomToRightTop,
            eAnimationDirection_OutToIn,
            eAnimationDirection_InToOut,
            eAnimationDirection_Width,
            eAnimationDirection_Length,
            eAnimationDirection_In,
            eAnimationDirection_Center,
            eAnimationDirection_InLittle,
            eAnimationDirection_Out,
            eAnimationDirection_Bottom,
            eAnimationDirection_OutLittle,
            eAnimationDirection_ToAside,
            eAnimationDirection_Clock1,
            eAnimationDirection_Clock2,
            eAnimationDirection_Clock3,
            eAnimationDirection_Clock4,
            eAnimationDirection_Clock8,
        }

        public enum AnimationType
        {
            AnimationTypeAppear,
            AnimationTypeImpose,
            AnimationTypeDisappear,
            AnimationTypeMotion,
        }

        public enum TextAnimationUnit
        {
            textAnimationUnitAll,
            textAnimationUnitWord,
            textAnimationUnitChar,
        }
    }
}
