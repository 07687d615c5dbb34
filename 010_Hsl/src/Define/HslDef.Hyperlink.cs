namespace Hsl.Define
{
    public static partial class HslDef
    {
        /// <summary> Kind of an action link, as the engine stores it (IDC_HyperlinkType). </summary>
        public enum HyperlinkType
        {
            HyperlinkType_NoAction = 0,
            HyperlinkType_ShowJump = 1,
            HyperlinkType_SlideJump = 2,
            HyperlinkType_CustomShow = 3,
            HyperlinkType_Pres = 4,
            HyperlinkType_File = 5,
            HyperlinkType_Program = 6,
            HyperlinkType_UrlOrEmail = 7,
        }

        /// <summary> Target of a show jump link (IDC_ShowJumpType). </summary>
        public enum ShowJumpType
        {
            ShowJumpType_FirstSlide = 0,
            ShowJumpType_LastSlide = 1,
            ShowJumpType_NextSlide = 2,
            ShowJumpType_PreviousSlide = 3,
            ShowJumpType_HistoryBack = 4,
            ShowJumpType_EndShow = 5,
        }
    }
}
