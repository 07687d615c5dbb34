namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class HslDlgModule
    {
        public static class SPARM
        {
            public const int HDCA_APPLY_UNIT = 1;
            public const int HDCA_COUNT = 2;
            public const int HDCA_DEFAULT_SAVE = 3;
            public const int HDCA_NEW_DOCUMENT = 4;
            public const int HDCA_ONLY_HWP = 5;
            public const int HDCA_RECENT_FILE_COUNT = 6;
            public const int HDCA_RECENT_FILE_LIST = 7;
            public const int HDCA_SAVE_POINTBOOK = 8;
            public const int HDCA_SEARCH_DIRECTION_DOWN = 9;
            public const int HDCA_SEARCH_HISTORY_ARRAY = 10;
            public const int HDCA_SEARCH_WORD = 11;
            public const int HDCA_SELECT_SEARCH_DIERECTION = 12;
            public const int HDCA_SHOW_MSG = 13;
            public const int HDCA_START_OF_NUMBERING = 14;
            public const int HDCA_USE_AVGROW = 15;
            public const int HDCA_USE_GATHER_DISTRIBUTE = 16;
            public const int HDCA_USE_OHTERAPP_LIST = 17;
            public const int HDCF_ADDMARK_FILL = 18;
            public const int HDCF_ALTANATIVE_TEXT = 19;
            public const int HDCF_APPLY_UNIT = 20;
            public const int HDCF_AUTHORINFO_Affiliation = 21;
            public const int HDCF_AUTHORINFO_Department = 22;
            public const int HDCF_AUTHORINFO_NAME = 23;
            public const int HDCF_AUTHORINFO_Position = 24;
            public const int HDCF_AUTHORINFO_SIGNATUREARRAY = 25;
            public const int HDCF_AUTHORINFO_SIGNATURESET = 26;
            public const int HDCF_AUTO_SAVE = 27;
            public const int HDCF_CARET_DELETE_MODE = 28;
            public const int HDCF_CARET_MOVE_MODE = 29;
            public const int HDCF_DEFAULT_SAVE = 30;
            public const int HDCF_EDIT_EXTRA_OPTION1 = 31;
            public const int HDCF_EDIT_EXTRA_OPTION2 = 32;
            public const int HDCF_ERROR_CHECK_TOOLTIP = 33;
            public const int HDCF_ETC_EXTRA_OPTION = 34;
            public const int HDCF_FILE_RELEASE_SYSTEM = 35;
            public const int HDCF_FONTNAME_PREVIEW = 36;
            public const int HDCF_FONT_CATEGORY_FONTNAME_COMBO = 37;
            public const int HDCF_FONT_CATEGORY_LIST_KIND = 38;
            public const int HDCF_LOAD_PATH = 39;
            public const int HDCF_MAX_RECENT_FILE_COUNT = 40;
            public const int HDCF_MAX_RECENT_FONT_COUNT = 41;
            public const int HDCF_NEW_DOCUMENT = 42;
            public const int HDCF_ONLY_HWP = 43;
            public const int HDCF_OPEN_PATH = 44;
            public const int HDCF_RECENTFILE_LAUNCHER_USE = 45;
            public const int HDCF_RECENT_FILE_COUNT = 46;
            public const int HDCF_RECENT_FILE_LIST = 47;
            public const int HDCF_RECENT_FONT_NAME = 48;
            public const int HDCF_REDRAW_OPERATION = 49;
            public const int HDCF_SAVE_PATH = 50;
            public const int HDCF_SAVE_POINTBOOK = 51;
            public const int HDCF_SAVE_TOGETHER = 52;
            public const int HDCF_SHOW_DATEFORMAT = 53;
            public const int HDCF_SHOW_MSG = 54;
            public const int HDCF_SHOW_RECENT_FILE_LIST = 55;
            public const int HDCF_SHOW_SETSOSIORCMODE = 56;
            public const int HDCF_SIGNATURE_ANNOTATIONAFTER = 57;
            public const int HDCF_SIGNATURE_ANNOTATIONPRE = 58;
            public const int HDCF_SIGNATURE_AUTONUMTYPE = 59;
            public const int HDCF_SIGNATURE_BEHIND = 60;
            public const int HDCF_SIGNATURE_BOOKMARK = 61;
            public const int HDCF_SIGNATURE_BULLETCODE = 62;
            public const int HDCF_SIGNATURE_CATADDALL = 63;
            public const int HDCF_SIGNATURE_CATION = 64;
            public const int HDCF_SIGNATURE_FORMSARRAY = 65;
            public const int HDCF_SIGNATURE_FORMSTRING = 66;
            public const int HDCF_SIGNATURE_HEADING = 67;
            public const int HDCF_SIGNATURE_NOTENAME = 68;
            public const int HDCF_SIGNATURE_ORIGINALFORMAT = 69;
            public const int HDCF_SIGNATURE_PRESTRING = 70;
            public const int HDCF_SIGNATURE_SIGTYPE = 71;
            public const int HDCF_SIGNATURE_STARTAT = 72;
            public const int HDCF_SIGNATURE_TOWHERE = 73;
            public const int HDCF_START_OF_NUMBERING = 74;
            public const int HDCF_USE_AVGROW = 75;
            public const int HDCF_USE_BALLOON_TIP = 76;
            public const int HDCF_USE_CONTROL_TIP = 77;
            public const int HDCF_USE_GATHER_DISTRIBUTE = 78;
            public const int HDCF_USE_OHTERAPP_LIST = 79;
            public const int HDCF_USE_OTHERAPP_RECENT_FILE_LIST = 80;
            public const int HDCF_USE_TOASTMSG = 81;
        }
    }
}
