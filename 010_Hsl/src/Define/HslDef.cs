namespace Hsl.Define
{
    /// <summary>
    /// Enums of the presentation editor shared by the app, its frames and the native engine, which
    /// exchanges them as ints.
    /// </summary>
    public static partial class HslDef
    {
        public enum FrameModeFlag
        {
            No,
            None = No,
            Normal,
            NormalNoRuncher,
            Ole,
        }

        public enum FrameErrorType
        {
            No,
            TooManyWindow,
        }

        public enum HslSlideType
        {
            HslSlideType_UnKnown = -1,
            HslUnknownSlide = HslSlideType_UnKnown,
            HslSlidePage,
            HslSlideLayout,
            HslSlideMaster,
            HslSlideNote,
            HslNoteMaster,
            HslHandoutMaster,
        }

        public enum HslObjectType
        {
            HslObjectTypeNone,
            HslObjectTypeShape,
            HslObjectTypeTextBox,
            HslObjectTypeConnection,
        }

        public enum HslFrameProperty
        {
            HSL_PROPERTY_NONE,
            HSL_PROPERTY_STATUSBAR_STATE,
            HSL_PROPERTY_CREATE_MOVIE,
            HSL_PROPERTY_CONFIG_DLG_LAST_TAB,
            HSL_PROPERTY_CONTINUEAPPLY_ANIMATION_ETC,
            HSL_PROPERTY_INIT_SEARCH_KEYWORD,
            HSL_PROPERTY_OUTLINE_COLOR,
            HSL_PROPERTY_PREVIEW_ANIMATION,
            HSL_PROPERTY_RECENT_EMAIL_LIST,
            HSL_PROPERTY_RECENT_FILE_LIST,
            HSL_PROPERTY_RECENT_PROGRAM_LIST,
            HSL_PROPERTY_RECENT_WEB_LIST,
            HSL_PROPERTY_SHAPE_COLOR,
            HSL_PROPERTY_TABLE_BORDER_STYLE,
            HSL_PROPERTY_TABLE_OUTLINE_COLOR,
            HSL_PROPERTY_TEXT_HIGHLIGHT,
            HSL_PROPERTY_TEXT_OUTLINE_COLOR,
            HSL_PROPERTY_TEXT_COLOR,
        }

        public enum HslWorkspaceProperty
        {
            HSL_TIMELINE_SCROLL_POSITION,
            HSL_TIMELINE_SECONDS_UNITSIZE,
        }

        public enum HslActionParameter
        {
            QUICK_SEARCH = 1,
            HPI_TOOLBAR_SEARCH_TEXT,
            HPI_TOOLBAR_SEARCH_MODE,
            HSL_ACTION_PARAMETER_FORMAT_HIGHLIGHT,
            HSL_ACTION_PARAMETER_GENERAL_GIVEN_COLOR,
            HSL_ACTION_PARAMETER_GENERAL_USE_GIVEN,
            HSL_ACTION_PARAMETER_TEXT_AUTO_WRAP,
            HSL_ACTION_PARAMETER_TEXT_FIT_TEXT,
            HSL_ACTION_PARAMETER_TEXT_MARGIN_BOTTOM,
            HSL_ACTION_PARAMETER_TEXT_MARGIN_LEFT,
            HSL_ACTION_PARAMETER_TEXT_MARGIN_RIGHT,
            HSL_ACTION_PARAMETER_TEXT_MARGIN_TOP,
        }

        public enum HslQuickSearchMode
        {
            Call,
        }

        public enum ThemeManagerType
        {
            HslSlideMasterType,
        }

        public enum HslActionID
        {
            // Layout indexes come after the document views' own numbers (HslAppModule.DocumentView), so none equals one of them.
            Action_LayoutIndex_Northwest = 13,
            Action_LayoutIndex_Slideshow,
            Action_LayoutIndex_Normal,
            Action_QuickSearch = 0xe300,
            Action_ShowFinish,
            Action_UserCatalogWorkspace = HslAID.HSLAID_WS_VIEW_USERCATALOG,
            Action_VideoCreate = 0xe302,
            Action_HelpCreateMovieAudioCapturing,
            Action_FindAllResultDlg,
        }

        public enum SplitterDragState
        {
            Start,
            Dragging,
            Complete,
        }

        public enum TimerKey
        {
            HSL_TIMERKEY_REHEARSAL = 1,
        }
    }
}
