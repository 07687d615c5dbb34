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
            // An HDCF id of an option the options dialog shows is that dialog's item (Dlg.ConfigDlg.ItemId); the others lie
            // past its items, so that ConfigDlgActor's converter writes nothing into another option's control.
            public const int HDCF_ADDMARK_FILL = 100;
            public const int HDCF_ALTANATIVE_TEXT = 101;
            public const int HDCF_APPLY_UNIT = 102;
            public const int HDCF_AUTHORINFO_Affiliation = 38;
            public const int HDCF_AUTHORINFO_Department = 36;
            public const int HDCF_AUTHORINFO_NAME = 35;
            public const int HDCF_AUTHORINFO_Position = 37;
            public const int HDCF_AUTHORINFO_SIGNATUREARRAY = 103;
            public const int HDCF_AUTHORINFO_SIGNATURESET = 104;
            public const int HDCF_AUTO_SAVE = 105;
            public const int HDCF_CARET_DELETE_MODE = 106;
            public const int HDCF_CARET_MOVE_MODE = 107;
            public const int HDCF_DEFAULT_SAVE = 108;
            public const int HDCF_EDIT_EXTRA_OPTION1 = 109;
            public const int HDCF_EDIT_EXTRA_OPTION2 = 110;
            public const int HDCF_ERROR_CHECK_TOOLTIP = 111;
            public const int HDCF_ETC_EXTRA_OPTION = 112;
            public const int HDCF_FILE_RELEASE_SYSTEM = 113;
            public const int HDCF_FONTNAME_PREVIEW = 27;
            public const int HDCF_FONT_CATEGORY_FONTNAME_COMBO = 114;
            public const int HDCF_FONT_CATEGORY_LIST_KIND = 30;
            public const int HDCF_LOAD_PATH = 115;
            public const int HDCF_MAX_RECENT_FILE_COUNT = 2;
            public const int HDCF_MAX_RECENT_FONT_COUNT = 29;
            public const int HDCF_NEW_DOCUMENT = 116;
            public const int HDCF_ONLY_HWP = 117;
            public const int HDCF_OPEN_PATH = 25;
            public const int HDCF_RECENTFILE_LAUNCHER_USE = 53;
            public const int HDCF_RECENT_FILE_COUNT = 118;
            public const int HDCF_RECENT_FILE_LIST = 119;
            public const int HDCF_RECENT_FONT_NAME = 28;
            public const int HDCF_REDRAW_OPERATION = 120;
            public const int HDCF_SAVE_PATH = 121;
            public const int HDCF_SAVE_POINTBOOK = 122;
            public const int HDCF_SAVE_TOGETHER = 123;
            public const int HDCF_SHOW_DATEFORMAT = 124;
            public const int HDCF_SHOW_MSG = 125;
            public const int HDCF_SHOW_RECENT_FILE_LIST = 3;
            public const int HDCF_SHOW_SETSOSIORCMODE = 126;
            public const int HDCF_SIGNATURE_ANNOTATIONAFTER = 127;
            public const int HDCF_SIGNATURE_ANNOTATIONPRE = 128;
            public const int HDCF_SIGNATURE_AUTONUMTYPE = 129;
            public const int HDCF_SIGNATURE_BEHIND = 130;
            public const int HDCF_SIGNATURE_BOOKMARK = 131;
            public const int HDCF_SIGNATURE_BULLETCODE = 132;
            public const int HDCF_SIGNATURE_CATADDALL = 133;
            public const int HDCF_SIGNATURE_CATION = 134;
            public const int HDCF_SIGNATURE_FORMSARRAY = 135;
            public const int HDCF_SIGNATURE_FORMSTRING = 136;
            public const int HDCF_SIGNATURE_HEADING = 137;
            public const int HDCF_SIGNATURE_NOTENAME = 138;
            public const int HDCF_SIGNATURE_ORIGINALFORMAT = 139;
            public const int HDCF_SIGNATURE_PRESTRING = 140;
            public const int HDCF_SIGNATURE_SIGTYPE = 141;
            public const int HDCF_SIGNATURE_STARTAT = 142;
            public const int HDCF_SIGNATURE_TOWHERE = 143;
            public const int HDCF_START_OF_NUMBERING = 144;
            public const int HDCF_USE_AVGROW = 145;
            public const int HDCF_USE_BALLOON_TIP = 51;
            public const int HDCF_USE_CONTROL_TIP = 146;
            public const int HDCF_USE_GATHER_DISTRIBUTE = 147;
            public const int HDCF_USE_OHTERAPP_LIST = 148;
            public const int HDCF_USE_OTHERAPP_RECENT_FILE_LIST = 149;
            public const int HDCF_USE_TOASTMSG = 52;
        }
    }
}
