namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class HslActionModule
    {
        public static class ACT
        {
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET = 1;
            public const int HACT_CONFIG_EDIT = 2;
            public const int HACT_CONFIG_ETC = 3;
            public const int HACT_CONFIG_FILE = 4;
            public const int HACT_CONFIG_FONT = 5;
            public const int HACT_CONFIG_INFOMATION = 6;
            public const int HACT_REMOVE_SEARCH_HISTORY_ITEM = 7;
        }
        public static class SPARM
        {
            public const int HACT_CATEGORY_FONT_LIST_KIND = 1;
            public const int HACT_CONFIG_ADDMARK_FILL = 2;
            public const int HACT_CONFIG_ALTANATIVE_TEXT = 3;
            public const int HACT_CONFIG_AUTHORINFO_Affiliation = 4;
            public const int HACT_CONFIG_AUTHORINFO_Department = 5;
            public const int HACT_CONFIG_AUTHORINFO_NAME = 6;
            public const int HACT_CONFIG_AUTHORINFO_Position = 7;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATUREARRAY = 8;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_ANNOTATIONAFTER = 9;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_ANNOTATIONPRE = 10;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_AUTONUMTYPE = 11;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_BEHIND = 12;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_BOOKMARK = 13;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_BULLETCODE = 14;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_CATADDALL = 15;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_CATION = 16;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_FORMSARRAY = 17;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_FORMSTRING = 18;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_HEADING = 19;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_NOTENAME = 20;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_ORIGINALFORMAT = 21;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_PRESTRING = 22;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_SIGTYPE = 23;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_STARTAT = 24;
            public const int HACT_CONFIG_AUTHORINFO_SIGNATURESET_TOWHERE = 25;
            public const int HACT_CONFIG_AUTO_SAVE = 26;
            public const int HACT_CONFIG_BEFORE_DELETE_DOC_CONTROL = 27;
            public const int HACT_CONFIG_DISTRIBUTED_DEFAULT_SAVE = 28;
            public const int HACT_CONFIG_DISTRIBUTED_ONLY_HWP = 29;
            public const int HACT_CONFIG_DISTRIBUTED_PROCESSING = 30;
            public const int HACT_CONFIG_DISTRIBUTED_SHOW_MSG = 31;
            public const int HACT_CONFIG_DISTRIBUTED_UNIT = 32;
            public const int HACT_CONFIG_DISTRIBUTED_USE_AVGROW = 33;
            public const int HACT_CONFIG_EDIT = 34;
            public const int HACT_CONFIG_EDIT_EXTRA_OPTION1 = 35;
            public const int HACT_CONFIG_EDIT_EXTRA_OPTION2 = 36;
            public const int HACT_CONFIG_ERROR_CHECK_TOOLTIP = 37;
            public const int HACT_CONFIG_ETC = 38;
            public const int HACT_CONFIG_ETC_EXTRA_OPTION = 39;
            public const int HACT_CONFIG_FILE = 40;
            public const int HACT_CONFIG_FILE_RELEASE_SYSTEM = 41;
            public const int HACT_CONFIG_FONT = 42;
            public const int HACT_CONFIG_FONTNAME_PREVIEW = 43;
            public const int HACT_CONFIG_FONT_CATEGORY_FONTNAME_COMBO = 44;
            public const int HACT_CONFIG_HIDE_DATEFORMAT = 45;
            public const int HACT_CONFIG_INFOMATION = 46;
            public const int HACT_CONFIG_LOAD_PATH = 47;
            public const int HACT_CONFIG_MAX_RECENT_FILE_COUNT = 48;
            public const int HACT_CONFIG_MAX_RECENT_FONT_COUNT = 49;
            public const int HACT_CONFIG_NEW_DEFAULT_DOC_PATH = 50;
            public const int HACT_CONFIG_NEW_FILE_TYPE = 51;
            public const int HACT_CONFIG_NEW_RECENT_FILE_COUNT = 52;
            public const int HACT_CONFIG_NEW_SHOW_RECENT_FILE_LIST = 53;
            public const int HACT_CONFIG_NEW_USE_OHTERAPP_FILE_LIST = 54;
            public const int HACT_CONFIG_POINTTEXTBOOK = 55;
            public const int HACT_CONFIG_RECENTFILE_LAUNCHER_USE = 56;
            public const int HACT_CONFIG_RECENT_FONT_NAME = 57;
            public const int HACT_CONFIG_REDRAW_OPERATION = 58;
            public const int HACT_CONFIG_SAVE_PATH = 59;
            public const int HACT_CONFIG_SHOW_RECENT_FILE_LIST = 60;
            public const int HACT_CONFIG_SHOW_SETSOSIORCMODE = 61;
            public const int HACT_CONFIG_TOGETHER_SAVE_VERSION = 62;
            public const int HACT_CONFIG_USEBALLOONTIP = 63;
            public const int HACT_CONFIG_USETOASTMSG = 64;
            public const int HACT_CONFIG_USE_CONTROL_TIP = 65;
            public const int HACT_CONFIG_USE_OTHERAPP_RECENT_FILE_LIST = 66;
            public const int HACT_ITEM_SEARCH_DIRECTION_DOWN = 67;
            public const int HACT_ITEM_SEARCH_WORD = 68;
            public const int HACT_LAST_OPEN_FILE_PATH = 69;
            public const int HACT_REMOVE_SEARCH_COUNT = 70;
            public const int HACT_REMOVE_SEARCH_HISTORY_LIST = 71;
            public const int HACT_REMOVE_SEARCH_HISTORY_RESULT_LIST = 72;
            public const int HACT_REMOVE_SEARCH_SELECT_SEARCH_DIRECTION = 73;
        }
    }
}
