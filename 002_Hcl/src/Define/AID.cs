/*
 * Declares one static class that holds named int constants and nothing else, so there is no state,
 * no behaviour and no call order to respect. The values form numeric blocks, some bounded by
 * BEGIN/START and END constants, and every value lies either in 23040..24575
 * (HNCAID_HNCFRMAE_BEGIN..END) or in 32768..57343 (HCLAID_ACTION_BEGIN..END). Declaration order
 * often differs from numeric order, and a number of names share one value. A free value therefore
 * has to be found by checking numbers, and turning a value back into a name can give more than one
 * answer. Every member is const, so its value is copied into each compiled caller, and a
 * renumbering takes effect only after those callers are rebuilt.
 */
namespace Hcl.Define
{
    /// <summary>
    /// The class is static and has only const fields, so it cannot be instantiated and carries no
    /// runtime state. Each name is a compile-time literal, which lets it serve as a case label or
    /// an attribute argument. Adding a member with a value that is already taken still compiles, so
    /// uniqueness has to be checked by hand against the blocks noted below.
    /// </summary>
    public static class AID
    {
        /// <summary>
        /// HNCAID_ADDON_START through HNCAID_ADDON_END covers 256 values (56319 - 56064 + 1). The
        /// span sits inside HCLAID_ACTION_BEGIN..END but above HCLAID_FRAME_ACTION_END (55807). No
        /// named constant in the class has a value inside it.
        /// </summary>
        public const int HNCAID_ADDON_START = 56064;
        public const int HNCAID_ADDON_END = 56319;
        /// <summary>
        /// The two recent-file ids are adjacent (23984, 23985) and lie inside the
        /// HNCAID_HNCFRMAE_BEGIN..END span, like every other id in the class below 24576.
        /// </summary>
        public const int HNCAID_RECENTFILE_EMPTY = 23984;
        public const int HNCAID_RECENTFILE_NOTEXIST_DEL = 23985;
        /// <summary>
        /// The workspace ids run without a gap from 24096 to 24105. The values between 24105 and
        /// HNCAID_CUST_ACTION_BEGIN are filled by the IDS and fold-button ids declared further
        /// down.
        /// </summary>
        public const int HNCAID_WORKSPACE_LIST = 24096;
        public const int HNCAID_SHOW_FLOAT_TABFRAME = 24097;
        public const int HNCAID_WORKSPACE_SET_VIEW = 24098;
        public const int HNCAID_SHOW_TOP_WORKSPACE = 24099;
        /// <summary>
        /// The four side ids run TOP, LEFT, BOTTOM, RIGHT from 24099 to 24102. An offset from
        /// HNCAID_SHOW_TOP_WORKSPACE follows that order: offset 2 gives 24101, the bottom id, not
        /// the right one.
        /// </summary>
        public const int HNCAID_SHOW_LEFT_WORKSPACE = 24100;
        public const int HNCAID_SHOW_BOTTOM_WORKSPACE = 24101;
        public const int HNCAID_SHOW_RIGHT_WORKSPACE = 24102;
        public const int HNCAID_FRAME_CUSTOMIZE_TOOLBAR = 24103;
        public const int HNCAID_FRAME_CUSTOMIZE_THEME = 24104;
        public const int HNCAID_SHOW_ALL_WORKSPACE = 24105;
        /// <summary>
        /// HNCAID_CUST_ACTION_BEGIN equals HNCAID_CUST_RESTORE_BUTTON and HNCAID_CUST_ACTION_END
        /// equals HNCAID_CUST_BUTTON_PASTE, so both bounds are members themselves. A test BEGIN
        /// &lt;= id &lt;= END takes all ten values 24112..24121. An id added after PASTE falls
        /// outside the span unless END is moved with it.
        /// </summary>
        public const int HNCAID_CUST_ACTION_BEGIN = 24112;
        public const int HNCAID_CUST_RESTORE_BUTTON = 24112;
        public const int HNCAID_CUST_RENAME_BUTTON = 24113;
        public const int HNCAID_CUST_VIEW_NAME = 24114;
        public const int HNCAID_CUST_VIEW_ICON = 24115;
        public const int HNCAID_CUST_VIEW_ICON_NAME = 24116;
        public const int HNCAID_CUST_INSERT_SEPERATOR = 24117;
        public const int HNCAID_CUST_BUTTON_COPY = 24118;
        public const int HNCAID_CUST_BUTTON_CUT = 24119;
        public const int HNCAID_CUST_BUTTON_ERASE = 24120;
        public const int HNCAID_CUST_BUTTON_PASTE = 24121;
        public const int HNCAID_CUST_ACTION_END = 24121;
        /// <summary>
        /// 24122 through 24126 follow the customization span directly, and the HNCNOTIFY and IDR
        /// names in that run take values from the same sequence as the HNCAID ids around them.
        /// 24127 has no name.
        /// </summary>
        public const int HNCAID_FRAME_WINDOW_LIST = 24122;
        public const int HNCNOTIFY_TOOLBAR_SHOW = 24123;
        public const int IDR_CUST_CONTEXT = 24124;
        public const int IDR_CONTEXT_MENU = 24125;
        public const int HNCAID_DOCKING_ALL_FLOAT_WORKSPACE = 24126;
        /// <summary>
        /// HNCAID_CUST_QUICK_ADD and HNCAID_IMAGE_TILE_IMAGE_TILE_ITEM are both 24128. A value of
        /// 24128 cannot be told apart by number alone, and the compiler rejects the two names as
        /// case labels in the same switch.
        /// </summary>
        public const int HNCAID_CUST_QUICK_ADD = 24128;
        public const int HNCAID_IMAGE_TILE_IMAGE_TILE_ITEM = 24128;
        /// <summary>
        /// HNCAID_IMAGE_TILE_SCROLL_BEGIN has the same value as the up button (24129). The down
        /// button follows at 24130 and the drop-down button at 24131. No SCROLL_END constant is
        /// declared, so only these members mark where the group ends.
        /// </summary>
        public const int HNCAID_IMAGE_TILE_SCROLL_BEGIN = 24129;
        public const int HNCAID_IMAGE_TILE_SCROLL_UP_BTN = 24129;
        public const int HNCAID_IMAGE_TILE_SCROLL_DOWN_BTN = 24130;
        public const int HNCAID_IMAGE_TILE_DROP_DOWN_BUTTON = 24131;
        /// <summary>
        /// 24132..24135 continue the run without a gap. HCLAID_VIEW_HNCADDONMANAGER repeats 24133
        /// later in the class.
        /// </summary>
        public const int HNCAID_TOOLBOX_INIT = 24132;
        public const int HNCAID_FRAME_HNCADDONMANAGER = 24133;
        public const int HNCAID_FRAME_TOOLBOX_FOLDBTN = 24134;
        public const int HNCAID_FRAME_TOOLBOX_CLOSEBTN = 24135;
        /// <summary>
        /// The toolbar button ids form a separate run, 24192..24197, which starts 57 above
        /// HNCAID_FRAME_TOOLBOX_CLOSEBTN (24135) and stays below HNCAID_HNCFRMAE_END (24575).
        /// </summary>
        public const int HNCAID_TBGRIP_BTN_ID = 24192;
        public const int HNCAID_TBEXT_BTN_ID = 24193;
        public const int HNCAID_TBMENUTRANSFORM_BTN_ID = 24194;
        public const int HNCAID_TOOLBOXTAB_HELP_LIST = 24195;
        public const int HNCAID_TBMENURESIZEXY_BTN_ID = 24196;
        public const int HNCAID_TBMENURESIZEY_BTN_ID = 24197;
        /// <summary>
        /// Though declared here, 24106..24111 fill the gap between HNCAID_SHOW_ALL_WORKSPACE
        /// (24105) and HNCAID_CUST_ACTION_BEGIN (24112); 24110 has no name. Because declaration
        /// order does not follow numeric order, free values have to be found by number, not by
        /// position in the list.
        /// </summary>
        public const int IDS_HIDE_ALL_WORKSPACE = 24106;
        public const int IDS_SHOW_ALL_WORKSPACE = 24107;
        public const int HNCAID_WORKSPACE_FOLDBTN = 24108;
        public const int HNCAID_TOOLBOX_FOLDBTN = 24109;
        public const int HNCAID_TOOLBOX_UNFOLDBTN = 24111;
        /// <summary>
        /// HNCAID_TOOLBOXTAB_HELP (23345) has the same value as HNCAID_BUILD_OPTION_DIALOG,
        /// declared further down. 23344 and 23345 sit just below the window-arrange ids
        /// 23346..23349.
        /// </summary>
        public const int HNCAID_RECENT_GROUP_ITEM = 23344;
        public const int HNCAID_TOOLBOXTAB_HELP = 23345;
        /// <summary>
        /// The eight theme-set ids run from 23456 to 23463 with no gap. The i-th one in declaration
        /// order, counting from 0, is 23456 + i; for example, i = 5 gives 23461.
        /// </summary>
        public const int IDS_THEMESET_HOFFICE8 = 23456;
        public const int IDS_THEMESET_HOFFICE8_USA = 23457;
        public const int IDS_THEMESET_MSO2010 = 23458;
        public const int IDS_THEMESET_MSO2010_USA = 23459;
        public const int IDS_THEMESET_HOFFICE7 = 23460;
        public const int IDS_THEMESET_MSO2003 = 23461;
        public const int IDS_THEMESET_MSO2003_USA = 23462;
        public const int IDS_THEMESET_HOFFICE9 = 23463;
        /// <summary>
        /// HNCAID_COMMON_START..END covers 4096 values (40960..45055), and
        /// HNCAID_COMMONAPP_START..END covers the next 4096 (45056..49151), so the two blocks touch
        /// without overlapping. Both lie inside HCLAID_ACTION_BEGIN..END. The touch-frame action
        /// span ends on the same value as COMMONAPP_END, and BEGIN_TBOX_CTRL_ID (49152) starts one
        /// above it.
        /// </summary>
        public const int HNCAID_COMMON_START = 40960;
        public const int HNCAID_COMMON_END = 45055;
        public const int HNCAID_COMMONAPP_START = 45056;
        public const int HNCAID_COMMONAPP_END = 49151;
        /// <summary>
        /// HNCAID_HELP_CONTENTS, HNCAID_COMMON_START and HCLAID_HELP are all 40960. The ids after
        /// it count up by one to 40973, skip 40974 and 40975, and resume at 40976 for the five ids
        /// that end at 40980.
        /// </summary>
        public const int HNCAID_HELP_CONTENTS = 40960;
        public const int HNCAID_SEARCHADDRESS = 40961;
        public const int HNCAID_CHANGEROME = 40962;
        public const int HNCAID_GETROME_STRING = 40963;
        public const int HNCAID_CHANGEROME_STRING = 40964;
        public const int HNCAID_CHANGEROMEUSER = 40965;
        public const int HNCAID_CHANGEROMEUSER_INSERT = 40966;
        public const int HNCAID_INSERT_PICTURE_PROPERTY_DLG = 40967;
        public const int HNCAID_INSERT_CLIPART_PROPERTY_DLG = 40968;
        public const int HNCAID_INSERT_CLIPBOARD_PROPERTY_DLG = 40969;
        public const int HNCAID_TWITTER_UPLOAD = 40970;
        public const int HNCAID_TWITTER_ACCOUNT_MANAGE = 40971;
        /// <summary>
        /// HNCAID_INSERT_SCREENTSHOT_IMAGE is 40972, while HCLAID_INSERT_SCREENTSHOT_IMAGE is
        /// 54407. The shared suffix does not mean a shared value.
        /// </summary>
        public const int HNCAID_INSERT_SCREENTSHOT_IMAGE = 40972;
        public const int HNCAID_INSERT_SCAN_IMAGE = 40973;
        public const int HNCAID_SNS_MENUEX = 40976;
        public const int HNCAID_SNS_MANAGE_ACCOUNT = 40977;
        public const int HNCAID_SNS_UPLOAD_TWITTER = 40978;
        public const int HNCAID_SNS_UPLOAD_FACEBOOK = 40979;
        public const int HNCAID_SNS_UPLOAD_ME2DAY = 40980;
        /// <summary>
        /// The four window-arrange ids 23346..23349 are repeated under HCLAID names. HORZ and VERT
        /// keep their suffixes, CASCADE reappears as HCLAID_WINDOW_ARRANGE_STEP and ICON as
        /// HCLAID_WINDOW_ARRANGE_ALL_ICON. A value of 23348 therefore matches both the CASCADE and
        /// the STEP name.
        /// </summary>
        public const int HNCAID_WINDOW_ARRANGE_HORZ = 23346;
        public const int HNCAID_WINDOW_ARRANGE_VERT = 23347;
        public const int HNCAID_WINDOW_ARRANGE_CASCADE = 23348;
        public const int HNCAID_WINDOW_ARRANGE_ICON = 23349;
        /// <summary>
        /// HNCAID_ADDONDLL_WORKSPACE_START..END covers 256 values (44032..44287) and is nested
        /// inside HNCAID_COMMON_START..END (40960..45055). No named constant in the class has a
        /// value in that span.
        /// </summary>
        public const int HNCAID_ADDONDLL_WORKSPACE_START = 44032;
        public const int HNCAID_ADDONDLL_WORKSPACE_END = 44287;
        /// <summary>
        /// These are the same two numbers as HNCAID_ADDON_START/END and HCLAID_ADDONDLL_START/END.
        /// A range test written against one of the three pairs agrees with the others only while
        /// all of them hold equal values.
        /// </summary>
        public const int HNCAID_ADDONDLL_START = 56064;
        public const int HNCAID_ADDONDLL_END = 56319;
        /// <summary>
        /// HNCAID_HNCFRMAE_BEGIN..END spans 1536 values (23040..24575). Every constant in the class
        /// below 24576 lies inside it, whatever its prefix. That includes
        /// BEGIN_TOOLBOXTAB_ID..END_TOOLBOXTAB_ID (23072..23295), the tab-frame buttons from 23296
        /// and the touch-frame tab ids from 23584.
        /// </summary>
        public const int HNCAID_HNCFRMAE_BEGIN = 23040;
        public const int HNCAID_HNCFRMAE_END = 24575;
        /// <summary>
        /// HNCAID_BUILD_OPTION_DIALOG repeats 23345, the value of HNCAID_TOOLBOXTAB_HELP.
        /// </summary>
        public const int HNCAID_BUILD_OPTION_DIALOG = 23345;
        /// <summary>
        /// The tab-frame buttons run LEFT (23296..23298) and then RIGHT (23299..23301), each side
        /// in the order WSPUSHPINBTN, TABPUSHPINBTN, FOLDBTN. The same button on the right is the
        /// left one plus 3; for the fold button, 23298 + 3 = 23301. 23302 has no name, and 23303
        /// and 23304 follow.
        /// </summary>
        public const int HNCAID_LEFT_TABFRAME_WSPUSHPINBTN = 23296;
        public const int HNCAID_LEFT_TABFRAME_TABPUSHPINBTN = 23297;
        public const int HNCAID_LEFT_TABFRAME_FOLDBTN = 23298;
        public const int HNCAID_RIGHT_TABFRAME_WSPUSHPINBTN = 23299;
        public const int HNCAID_RIGHT_TABFRAME_TABPUSHPINBTN = 23300;
        public const int HNCAID_RIGHT_TABFRAME_FOLDBTN = 23301;
        public const int HNCAID_FORMAT_TOOLBAR_FOLDBTN = 23303;
        public const int HNCAID_TAB_CLOSE = 23304;
        /// <summary>
        /// HCLAID_FRAME_ACTION_BEGIN..END (53248..55807, 2560 values) is nested inside
        /// HCLAID_ACTION_BEGIN..END (32768..57343, 24576 values). Many HCLAID ids lie outside the
        /// frame span, such as the 33xxx and 34xxx runs, the 49xxx toolbox control and event ids
        /// and 55809..55816 just above it. Some HCLAID ids sit at 23xxx, outside even the action
        /// span. FRAME_ACTION_BEGIN itself is not a member value; HCLAID_FILE_NEW (53249) is one
        /// above it.
        /// </summary>
        public const int HCLAID_FRAME_ACTION_BEGIN = 53248;
        public const int HCLAID_FRAME_ACTION_END = 55807;
        public const int HCLAID_ACTION_BEGIN = 32768;
        public const int HCLAID_ACTION_END = 57343;
        /// <summary>
        /// The eight tab-frame menu and close ids take 55809..55816, starting two above
        /// HCLAID_FRAME_ACTION_END, with 55808 unnamed. LEFT runs menu 55809 then close 55810, and
        /// TOP runs close 55811 then menu 55812. RIGHT repeats the LEFT order and BOTTOM the TOP
        /// order, so no single offset turns every close id into its menu id.
        /// </summary>
        public const int HCLAID_LEFT_TABFRAME_MENUBTN = 55809;
        public const int HCLAID_LEFT_TABFRAME_CLOSE = 55810;
        public const int HCLAID_TOP_TABFRAME_CLOSE = 55811;
        public const int HCLAID_TOP_TABFRAME_MENUBTN = 55812;
        public const int HCLAID_RIGHT_TABFRAME_MENUBTN = 55813;
        public const int HCLAID_RIGHT_TABFRAME_CLOSE = 55814;
        public const int HCLAID_BOTTOM_TABFRAME_CLOSE = 55815;
        public const int HCLAID_BOTTOM_TABFRAME_MENUBTN = 55816;
        /// <summary>
        /// These seven HCLAID tab-frame ids have the same values as their HNCAID counterparts
        /// (23296..23301 and 23304), which puts them below HCLAID_ACTION_BEGIN. No HCLAID copy of
        /// HNCAID_FORMAT_TOOLBAR_FOLDBTN (23303) is declared.
        /// </summary>
        public const int HCLAID_LEFT_TABFRAME_WSPUSHPINBTN = 23296;
        public const int HCLAID_LEFT_TABFRAME_TABPUSHPINBTN = 23297;
        public const int HCLAID_LEFT_TABFRAME_FOLDBTN = 23298;
        public const int HCLAID_RIGHT_TABFRAME_WSPUSHPINBTN = 23299;
        public const int HCLAID_RIGHT_TABFRAME_TABPUSHPINBTN = 23300;
        public const int HCLAID_RIGHT_TABFRAME_FOLDBTN = 23301;
        public const int HCLAID_TAB_CLOSE = 23304;
        /// <summary>
        /// HCLAID_FILE_NEW_NOT_TWOBUTTON is 53278, the same value as
        /// HCLAID_FILE_PREVIEW_PAGE_SETUP, so the two names cannot be told apart by value.
        /// </summary>
        public const int HCLAID_FILE_NEW_NOT_TWOBUTTON = 53278;
        /// <summary>
        /// The file ids count up by one from 53249 to 53278. After that the run has single-value
        /// holes at 53279, 53282 and 53287.
        /// </summary>
        public const int HCLAID_FILE_NEW = 53249;
        public const int HCLAID_FILE_NEW_TEMPLATE = 53250;
        public const int HCLAID_FILE_NEW_HANGUL = 53251;
        public const int HCLAID_FILE_NEW_SLIDE = 53252;
        public const int HCLAID_FILE_OPEN = 53253;
        public const int HCLAID_FILE_OPEN_EX = 53254;
        public const int HCLAID_FILE_DOC_CLOSE = 53255;
        public const int HCLAID_FILE_SAVE = 53256;
        public const int HCLAID_FILE_SAVE_EX = 53257;
        public const int HCLAID_FILE_SAVE_AS = 53258;
        public const int HCLAID_FILE_SAVE_AS_WEBPAGE = 53259;
        public const int HCLAID_FILE_PASSWORD = 53260;
        public const int HCLAID_FILE_OPEN_PASSWORD = 53261;
        public const int HCLAID_FILE_WRITE_PASSWORD = 53262;
        public const int HCLAID_FILE_DIST_SAVE = 53263;
        public const int HCLAID_FILE_PAGE_SETUP = 53264;
        public const int HCLAID_FILE_PAGE_SETUP_HEADER = 53265;
        public const int HCLAID_FILE_PAGE_SETUP_FOOTER = 53266;
        public const int HCLAID_FILE_PAGE_SETUP_DL = 53267;
        public const int HCLAID_FILE_PAGE_SETUP_SHEET_DL = 53268;
        public const int HCLAID_FILE_PAGE_MARGIN = 53269;
        public const int HCLAID_FILE_SAVE_AS_PDF = 53270;
        public const int HCLAID_FILE_PAGE_PRINT_TITLE = 53271;
        public const int HCLAID_FILE_PAGE_ADD_PRINT_AREA = 53272;
        public const int HCLAID_FILE_PAGE_SET_PRINT_AREA = 53273;
        public const int HCLAID_FILE_PAGE_CANCEL_PRINT_AREA = 53274;
        /// <summary>
        /// FIT_WIDTH, FIT_HEIGHT and FIT_RATIO (53275..53277) have _DIRECT twins at 53295..53297 in
        /// the same order. Each twin is its counterpart plus 20; for example, 53276 + 20 = 53296.
        /// </summary>
        public const int HCLAID_FILE_PAGE_FIT_WIDTH = 53275;
        public const int HCLAID_FILE_PAGE_FIT_HEIGHT = 53276;
        public const int HCLAID_FILE_PAGE_FIT_RATIO = 53277;
        public const int HCLAID_FILE_PREVIEW_PAGE_SETUP = 53278;
        public const int HCLAID_FILE_PRINT = 53280;
        public const int HCLAID_FILE_PDF_PRINT = 53281;
        public const int HCLAID_FILE_PRINT_TO_IMAGE = 53283;
        public const int HCLAID_FILE_PREVIEW_AS_WEBPAGE = 53284;
        public const int HCLAID_FILE_PRINT_PREVIEW = 53285;
        public const int HCLAID_FILE_SAVE_AS_PDF_EX = 53286;
        /// <summary>
        /// LANDSCAPE (53288) comes before PORTRAIT (53289) here, then the menu id and the paper and
        /// print-area ids continue the run to 53300 without a gap.
        /// </summary>
        public const int HCLAID_FILE_PAGE_DIRECT_LANDSCAPE = 53288;
        public const int HCLAID_FILE_PAGE_DIRECT_PORTRAIT = 53289;
        public const int HCLAID_FILE_PAGE_DIRECT_MENU = 53290;
        public const int HCLAID_FILE_PAGE_PAPER_SIZE = 53291;
        public const int HCLAID_FILE_PAGE_PAPER_OTHER_SIZE = 53292;
        public const int HCLAID_FILE_PAGE_PRINT_AREA_MENU = 53293;
        public const int HCLAID_FILE_PAGE_REPEAT_ROW_COL = 53294;
        public const int HCLAID_FILE_PAGE_FIT_WIDTH_DIRECT = 53295;
        public const int HCLAID_FILE_PAGE_FIT_HEIGHT_DIRECT = 53296;
        public const int HCLAID_FILE_PAGE_FIT_RATIO_DIRECT = 53297;
        public const int HCLAID_FILE_CONVERT_BRAILLECODE_SEL = 53298;
        public const int HCLAID_FILE_CONVERT_BRAILLECODE = 53299;
        public const int HCLAID_FILE_SETTING_BRAILLECODE = 53300;
        /// <summary>
        /// HCLAID_FILE_PV_BEGIN (53301) and HCLAID_FILE_PV_END (53349) are not preview members
        /// themselves. The named preview ids run without a gap from 53302 to 53348, so the strict
        /// test BEGIN &lt; id &lt; END matches exactly those 47 values. This differs from
        /// HNCAID_CUST_ACTION_BEGIN/END, whose bounds are members.
        /// </summary>
        public const int HCLAID_FILE_PV_BEGIN = 53301;
        public const int HCLAID_FILE_PV_PRINTER_PAPER_LIST = 53302;
        public const int HCLAID_FILE_PV_QUICK_PRINT = 53303;
        public const int HCLAID_FILE_PV_MARGIN_BORDER = 53304;
        public const int HCLAID_FILE_PV_HEADER_FOOTER = 53305;
        public const int HCLAID_FILE_PV_ZOOM_LIST = 53306;
        public const int HCLAID_FILE_PV_ZOOM_OUT = 53307;
        public const int HCLAID_FILE_PV_ZOOM_IN = 53308;
        public const int HCLAID_FILE_PV_ONE_PAGE = 53309;
        public const int HCLAID_FILE_PV_MULTI_PAGES = 53310;
        public const int HCLAID_FILE_PV_MIRROR_VIEW = 53311;
        public const int HCLAID_FILE_PV_EDIT_NORMAL_VIEW = 53312;
        public const int HCLAID_FILE_PV_EDIT_PAGE_VIEW = 53313;
        public const int HCLAID_FILE_PV_CLOSE = 53314;
        public const int HCLAID_FILE_PV_MARGIN = 53315;
        public const int HCLAID_FILE_PV_GROUP_POPUP = 53316;
        public const int HCLAID_FILE_PV_GROUP_POPUP_EP = 53317;
        /// <summary>
        /// These four drawing ids are placed inside the preview list only by declaration order.
        /// Their values run 54433..54436, far above HCLAID_FILE_PV_END, and
        /// HCLAID_DRAWING_OBJ_RATIO_FIXED follows at 54440.
        /// </summary>
        public const int HCLAID_DRAWING_FREEROTATE = 54433;
        public const int HCLAID_DRAWING_RESIZE = 54434;
        public const int HCLAID_DRAWING_MOVE = 54435;
        public const int HCLAID_DRAWING_CREATION = 54436;
        /// <summary>
        /// ZOOM_PAGE_4 down to ZOOM_PAGE_1 take 53318..53321, so PAGE_n is 53322 - n for n from 1
        /// to 4; PAGE_3, for example, is 53322 - 3 = 53319. The rule stops at n = 0: 53322 is
        /// HCLAID_FILE_PV_ZOOM_100, and ZOOM_PAGE_0 is declared separately at 53331.
        /// </summary>
        public const int HCLAID_FILE_PV_ZOOM_PAGE_4 = 53318;
        public const int HCLAID_FILE_PV_ZOOM_PAGE_3 = 53319;
        public const int HCLAID_FILE_PV_ZOOM_PAGE_2 = 53320;
        public const int HCLAID_FILE_PV_ZOOM_PAGE_1 = 53321;
        /// <summary>
        /// The percentage zooms 100, 125, 150, 200, 250, 300 and 400 take consecutive ids
        /// 53322..53328. The id follows position in the list, not the percentage: 250 is the fifth
        /// entry and gets 53322 + 4 = 53326.
        /// </summary>
        public const int HCLAID_FILE_PV_ZOOM_100 = 53322;
        public const int HCLAID_FILE_PV_ZOOM_125 = 53323;
        public const int HCLAID_FILE_PV_ZOOM_150 = 53324;
        public const int HCLAID_FILE_PV_ZOOM_200 = 53325;
        public const int HCLAID_FILE_PV_ZOOM_250 = 53326;
        public const int HCLAID_FILE_PV_ZOOM_300 = 53327;
        public const int HCLAID_FILE_PV_ZOOM_400 = 53328;
        public const int HCLAID_FILE_PV_ZOOM_MAG = 53329;
        public const int HCLAID_FILE_PV_ZOOM_SHRK = 53330;
        /// <summary>
        /// ZOOM_PAGE_0 (53331) and ZOOM_100_FIT (53332) come after MAG and SHRK rather than next to
        /// the other PAGE and 100 ids.
        /// </summary>
        public const int HCLAID_FILE_PV_ZOOM_PAGE_0 = 53331;
        public const int HCLAID_FILE_PV_ZOOM_100_FIT = 53332;
        /// <summary>
        /// The six movement ids 53333..53338 run LEFT, RIGHT, UP, DOWN, PRIOR, NEXT. The page-step
        /// ids 53339..53342 follow as PRIOR_PAGE, NEXT_PAGE, FIRST_PAGE, LAST_PAGE.
        /// </summary>
        public const int HCLAID_FILE_PV_LEFT = 53333;
        public const int HCLAID_FILE_PV_RIGHT = 53334;
        public const int HCLAID_FILE_PV_UP = 53335;
        public const int HCLAID_FILE_PV_DOWN = 53336;
        public const int HCLAID_FILE_PV_PRIOR = 53337;
        public const int HCLAID_FILE_PV_NEXT = 53338;
        public const int HCLAID_FILE_PV_PRIOR_PAGE = 53339;
        public const int HCLAID_FILE_PV_NEXT_PAGE = 53340;
        public const int HCLAID_FILE_PV_FIRST_PAGE = 53341;
        public const int HCLAID_FILE_PV_LAST_PAGE = 53342;
        /// <summary>
        /// Here PORTRAIT (53343) comes before LANDSCAPE (53344), the reverse of the 53288/53289
        /// pair, so no shared offset links the two pairs.
        /// </summary>
        public const int HCLAID_FILE_PV_PAGE_PORTRAIT = 53343;
        public const int HCLAID_FILE_PV_PAGE_LANDSCAPE = 53344;
        public const int HCLAID_FILE_PV_PAGE_WATERMARK = 53345;
        public const int HCLAID_FILE_PV_PRINT_TITLE_ROWCOL = 53346;
        public const int HCLAID_FILE_PV_GRID_LINE = 53347;
        public const int HCLAID_FILE_PV_NO_SHARP = 53348;
        /// <summary>
        /// HCLAID_FILE_PV_END is 53349, one above the last named preview id (53348).
        /// HCLAID_FILE_SAVE_AS_IMAGE takes the next value, 53350.
        /// </summary>
        public const int HCLAID_FILE_PV_END = 53349;
        public const int HCLAID_FILE_SAVE_AS_IMAGE = 53350;
        public const int HCLAID_FILE_SAVE_AS_IMAGE_INTERNAL = 53351;
        /// <summary>
        /// 53352 and 53353 have no name. The send and info ids then run 53354..53359.
        /// </summary>
        public const int HCLAID_FILE_SEND_MAIL = 53354;
        public const int HCLAID_FILE_SEND_FAX = 53355;
        public const int HCLAID_FILE_SEND_MAIL_PARA = 53356;
        public const int HCLAID_FILE_SEND_WEBSERVER = 53357;
        public const int HCLAID_FILE_INFO = 53358;
        public const int HCLAID_FILE_FINDER = 53359;
        /// <summary>
        /// HCLAID_FILE_MRU_FILE1 is 53360 and HCLAID_FILE_RECENT is 53363, which leaves 53361 and
        /// 53362 unnamed. No other numbered MRU constant is declared.
        /// </summary>
        public const int HCLAID_FILE_MRU_FILE1 = 53360;
        public const int HCLAID_FILE_RECENT = 53363;
        public const int HCLAID_FILE_INSERT_CCL = 53364;
        public const int HCLAID_FILE_INSERT_KOGL = 53365;
        /// <summary>
        /// HCLAID_VAPP_EXIT (53369) and HCLAID_APP_EXIT (53370) are adjacent. Between
        /// HCLAID_FILE_INSERT_KOGL (53365) and them, the only named value is 53366, declared later
        /// as HCLAID_FILE_SAVE_AS_TEMP.
        /// </summary>
        public const int HCLAID_VAPP_EXIT = 53369;
        public const int HCLAID_APP_EXIT = 53370;
        /// <summary>
        /// HCLAID_STATUS_NONE through HCLAID_STATUS_SUM take 53376..53382. The six value kinds
        /// reappear as HCLAID_INDICATOR_VALUE_AVERAGE..SUM in the same order, each 2363 higher; for
        /// AVERAGE, 53377 + 2363 = 55740. NONE + 2363 lands on HCLAID_INDICATOR_PREVIEW (55739), so
        /// the offset holds only for the six value kinds.
        /// </summary>
        public const int HCLAID_STATUS_NONE = 53376;
        public const int HCLAID_STATUS_AVERAGE = 53377;
        public const int HCLAID_STATUS_COUNT = 53378;
        public const int HCLAID_STATUS_COUNTNUMS = 53379;
        public const int HCLAID_STATUS_MAX = 53380;
        public const int HCLAID_STATUS_MIN = 53381;
        public const int HCLAID_STATUS_SUM = 53382;
        /// <summary>
        /// 53392..53398 form a run of seven ids declared in one block. 53383..53391 have no name.
        /// </summary>
        public const int HCLAID_FILE_OPEN_MELLEVAN = 53392;
        public const int HCLAID_FILE_SAVE_AS_MELLEVAN = 53393;
        public const int HCLAID_FILE_SAVE_AS_TFSCORP = 53394;
        public const int HCLAID_FILE_OPEN_TFSCORP = 53395;
        public const int HCLAID_FILE_SHARE_TFSCORP = 53396;
        public const int HCLAID_FILE_OPENPDF_EX = 53397;
        public const int HCLAID_DOCUMENT_SECURITY = 53398;
        /// <summary>
        /// This id is declared out of order: 53366 belongs numerically just after
        /// HCLAID_FILE_INSERT_KOGL (53365).
        /// </summary>
        public const int HCLAID_FILE_SAVE_AS_TEMP = 53366;
        /// <summary>
        /// The edit ids start at 53504, which is 256 above HCLAID_FRAME_ACTION_BEGIN. They run to
        /// 53517 before a two-value gap at 53518 and 53519.
        /// </summary>
        public const int HCLAID_EDIT_CELLTEXT = 53504;
        public const int HCLAID_EDIT_UNDO = 53505;
        public const int HCLAID_EDIT_REDO = 53506;
        public const int HCLAID_EDIT_CUT = 53507;
        public const int HCLAID_EDIT_COPY = 53508;
        public const int HCLAID_EDIT_PASTE = 53509;
        public const int HCLAID_EDIT_PASTE_MENU = 53510;
        public const int HCLAID_EDIT_CLIPBOARD = 53511;
        public const int HCLAID_EDIT_DRAGDROP = 53512;
        public const int HCLAID_EDIT_REF_FIXUP = 53513;
        public const int HCLAID_EDIT_EXPAND_FORMULASTRING = 53514;
        public const int HCLAID_EDIT_COPY_MENU = 53515;
        public const int HCLAID_EDIT_COPY_PICTURE = 53516;
        public const int HCLAID_EDIT_CONTEXT_PASTE = 53517;
        /// <summary>
        /// The paste variants run 53520..53535 with no gap, from PASTE_ALL to PASTE_LINKED_IMAGE.
        /// </summary>
        public const int HCLAID_EDIT_PASTE_ALL = 53520;
        public const int HCLAID_EDIT_PASTE_FORMULA = 53521;
        public const int HCLAID_EDIT_PASTE_VALUE = 53522;
        public const int HCLAID_EDIT_PASTE_FORMAT = 53523;
        public const int HCLAID_EDIT_PASTE_EXCEPT_BORDER = 53524;
        public const int HCLAID_EDIT_PASTE_CHANGE_ROWCOL = 53525;
        public const int HCLAID_EDIT_PASTE_SPECIAL = 53526;
        public const int HCLAID_EDIT_PASTE_SPECIAL_INTERNAL = 53527;
        public const int HCLAID_EDIT_PASTE_SPECIAL_OLE = 53528;
        public const int HCLAID_EDIT_PASTE_LINK = 53529;
        public const int HCLAID_EDIT_PASTE_HYPERLINK = 53530;
        public const int HCLAID_EDIT_COPYPASTE_FORMAT = 53531;
        public const int HCLAID_EDIT_COPYPASTE_FORMAT_MULTI = 53532;
        public const int HCLAID_EDIT_PASTE_IMAGE = 53533;
        public const int HCLAID_EDIT_PASTE_DT_WIZARD = 53534;
        public const int HCLAID_EDIT_PASTE_LINKED_IMAGE = 53535;
        /// <summary>
        /// HCLAID_EDIT_FILL_MENU (53536) heads the fill ids 53537..53545. The later fill options at
        /// 53606..53615 form a separate run that is not adjacent to this one.
        /// </summary>
        public const int HCLAID_EDIT_FILL_MENU = 53536;
        public const int HCLAID_EDIT_FILL_DOWN = 53537;
        public const int HCLAID_EDIT_FILL_RIGHT = 53538;
        public const int HCLAID_EDIT_FILL_UP = 53539;
        public const int HCLAID_EDIT_FILL_LEFT = 53540;
        public const int HCLAID_EDIT_FILL_SERIES = 53541;
        public const int HCLAID_EDIT_FILL_BLANK = 53542;
        public const int HCLAID_EDIT_FILL_SHEET_GROUP = 53543;
        public const int HCLAID_EDIT_FILL_BI_ALIGN = 53544;
        public const int HCLAID_EDIT_FILL_AUTO = 53545;
        public const int HCLAID_EDIT_INSERT_ACSTRING = 53546;
        /// <summary>
        /// 53547 and 53548 sit between the fill run and the delete run; 53549..53551 have no name.
        /// </summary>
        public const int HCLAID_MSO2010TB_FORMATCELLS = 53547;
        public const int HCLAID_MSO2010TB_HANJAINSERT = 53548;
        /// <summary>
        /// The delete ids run 53552..53567 without gaps. HCLAID_EDIT_DELETE_CELLS_MENU (53560) is
        /// followed by LEFT, TOP and BY_ROW at 53561..53563. That is the same shape as the
        /// insert-cells menu at 53761..53764, and each insert id there is its delete id plus 201
        /// (53560 + 201 = 53761).
        /// </summary>
        public const int HCLAID_EDIT_DELETE_MENU = 53552;
        public const int HCLAID_EDIT_DELETE_ALL = 53553;
        public const int HCLAID_EDIT_DELETE_FORMAT = 53554;
        public const int HCLAID_EDIT_DELETE_VALUE = 53555;
        public const int HCLAID_EDIT_DELETE_MEMO = 53556;
        public const int HCLAID_EDIT_DELETE_COL = 53557;
        public const int HCLAID_EDIT_DELETE_ROW = 53558;
        public const int HCLAID_EDIT_DELETE_CELLS = 53559;
        public const int HCLAID_EDIT_DELETE_CELLS_MENU = 53560;
        public const int HCLAID_EDIT_DELETE_CELLS_LEFT = 53561;
        public const int HCLAID_EDIT_DELETE_CELLS_TOP = 53562;
        public const int HCLAID_EDIT_DELETE_CELLS_BY_ROW = 53563;
        public const int HCLAID_EDIT_DELETE_PAGE_BREAK = 53564;
        public const int HCLAID_EDIT_RESTORE_PAGE_BREAK = 53565;
        public const int HCLAID_EDIT_DELETE_SHEET = 53566;
        public const int HCLAID_EDIT_DELETE_SHEET_TB = 53567;
        /// <summary>
        /// The find and go-to ids run 53568..53582. 53583 has no name, and the select ids resume at
        /// 53584.
        /// </summary>
        public const int HCLAID_EDIT_FIND_MENU = 53568;
        public const int HCLAID_EDIT_FIND = 53569;
        public const int HCLAID_EDIT_FIND_AGAIN = 53570;
        public const int HCLAID_EDIT_QUICK_FIND = 53571;
        public const int HCLAID_EDIT_REPLACE = 53572;
        public const int HCLAID_EDIT_PAGELEFT = 53573;
        public const int HCLAID_EDIT_PAGERIGHT = 53574;
        public const int HCLAID_EDIT_GOTO = 53575;
        public const int HCLAID_EDIT_OLE_LINKS = 53576;
        public const int HCLAID_EDIT_OLE_PROPERTY = 53577;
        public const int HCLAID_EDIT_FUNCTION = 53578;
        public const int HCLAID_EDIT_SUPBOOK_LINKS = 53579;
        public const int HCLAID_EDIT_SUPBOOK_SHEET = 53580;
        public const int HCLAID_EDIT_GOTO_OPTION = 53581;
        public const int HCLAID_EDIT_SORT_FILTER_MENU = 53582;
        /// <summary>
        /// The selection ids run 53584..53595 and end with two selection-mode ids (53594, 53595).
        /// 53596..53598 have no name.
        /// </summary>
        public const int HCLAID_EDIT_SELECT_ALL = 53584;
        public const int HCLAID_EDIT_SELECT_EX_ROWCOL = 53585;
        public const int HCLAID_EDIT_SELECT_EX_COL = 53586;
        public const int HCLAID_EDIT_SELECT_EX_ROW = 53587;
        public const int HCLAID_EDIT_SELECT_VISIBLE_ONLY = 53588;
        public const int HCLAID_EDIT_SELECT_ALL_OBJECTS = 53589;
        public const int HCLAID_EDIT_SELECT_DATA_RANGE = 53590;
        public const int HCLAID_EDIT_SELECT_EQBAR_EDITOR = 53591;
        public const int HCLAID_EDIT_COMPATIBLE_HANGUL = 53592;
        public const int HCLAID_EDIT_FIND_MENU_MSO = 53593;
        public const int HCLAID_EDIT_SELECTIONMODE_EXTEND = 53594;
        public const int HCLAID_EDIT_SELECTIONMODE_ADDTO = 53595;
        /// <summary>
        /// HCLAID_CHANGE_CHAR_MENU_KOR (53599) sits one below HCLAID_EDIT_TO_HANGUL (53600). The
        /// character-change ids continue without gaps up to HCLAID_EDIT_JIANFAN (53605).
        /// </summary>
        public const int HCLAID_CHANGE_CHAR_MENU_KOR = 53599;
        public const int HCLAID_EDIT_TO_HANGUL = 53600;
        public const int HCLAID_CHANGE_CHAR_MENU = 53601;
        public const int HCLAID_EDIT_CHANGE_CASE = 53602;
        public const int HCLAID_EDIT_CHANGE_FULL_HALF_WIDTH = 53603;
        public const int HCLAID_EDIT_CHANGE_KANA = 53604;
        public const int HCLAID_EDIT_JIANFAN = 53605;
        /// <summary>
        /// The fill options 53606..53615 are contiguous: four trend and series ids, two formatting
        /// ids, then DAYS, WEEKDAYS, MONTHS and YEARS at 53612..53615.
        /// </summary>
        public const int HCLAID_EDIT_FILL_COPY_CELL_PATTERN = 53606;
        public const int HCLAID_EDIT_FILL_APPLY_LINEAR_TREND = 53607;
        public const int HCLAID_EDIT_FILL_APPLY_GROWTH_TREND = 53608;
        public const int HCLAID_EDIT_FILL_DATA_SERIES = 53609;
        public const int HCLAID_EDIT_FILL_FORMATTING = 53610;
        public const int HCLAID_EDIT_FILL_WITHOUT_FORMATTING = 53611;
        public const int HCLAID_EDIT_FILL_DAYS = 53612;
        public const int HCLAID_EDIT_FILL_WEEKDAYS = 53613;
        public const int HCLAID_EDIT_FILL_MONTHS = 53614;
        public const int HCLAID_EDIT_FILL_YEARS = 53615;
        /// <summary>
        /// HCLAID_EDIT_RECALC_AUTO and _MANUAL (53618, 53619) hold different values from
        /// HCLAID_TOOL_RECALC_AUTO and _MANUAL (54043, 54044), so a test written for one pair does
        /// not match the other.
        /// </summary>
        public const int HCLAID_EDIT_RECALC_NOW = 53616;
        public const int HCLAID_EDIT_RECALC_ALL = 53617;
        public const int HCLAID_EDIT_RECALC_AUTO = 53618;
        public const int HCLAID_EDIT_RECALC_MANUAL = 53619;
        /// <summary>
        /// From 53620 to 53631 the values are sparse: 53620..53622, 53625 and 53627 have no name.
        /// </summary>
        public const int HCLAID_EDIT_SHEET_COPY_OR_MOVE = 53623;
        public const int HCLAID_EDIT_OBJTEXT = 53624;
        public const int HCLAID_EDIT_TABLE_DRAG = 53626;
        /// <summary>
        /// The four external-link ids 53628..53631 follow HCLAID_EDIT_SUPBOOK_LINKS (53579) in name
        /// only; numerically they start 49 values higher.
        /// </summary>
        public const int HCLAID_EDIT_SUPBOOK_LINKS_CHANGE_SOURCE = 53628;
        public const int HCLAID_EDIT_SUPBOOK_LINKS_BREAK_LINK = 53629;
        public const int HCLAID_EDIT_SUPBOOK_LINKS_CHECK_STATE = 53630;
        public const int HCLAID_EDIT_SUPBOOK_LINKS_UPDATE_VALUE = 53631;
        /// <summary>
        /// HCLAID_OLE_VERB_FIRST..LAST covers 16 values (53632..53647), and no named member lies
        /// between them. HCLAID_VIEW_NORMAL takes 53648, the first value above LAST.
        /// </summary>
        public const int HCLAID_OLE_VERB_FIRST = 53632;
        public const int HCLAID_OLE_VERB_LAST = 53647;
        /// <summary>
        /// The view ids run 53648..53664 without gaps, then resume at 53681 after 16 unnamed
        /// values.
        /// </summary>
        public const int HCLAID_VIEW_NORMAL = 53648;
        public const int HCLAID_VIEW_PAGE_CUT = 53649;
        public const int HCLAID_VIEW_PAGE_CUT_MENU = 53650;
        public const int HCLAID_VIEW_CHECK_CELL_PROTECT = 53651;
        public const int HCLAID_VIEW_SHEET = 53652;
        public const int HCLAID_VIEW_PICTURE = 53653;
        public const int HCLAID_VIEW_HORZ_STICK = 53654;
        public const int HCLAID_VIEW_VERT_STICK = 53655;
        public const int HCLAID_VIEW_SETTING_GRID = 53656;
        public const int HCLAID_VIEW_SETTING_DOC_WINDOW = 53657;
        public const int HCLAID_VIEW_CUSTOM_SET = 53658;
        public const int HCLAID_VIEW_GRID = 53659;
        public const int HCLAID_VIEW_FORMULA = 53660;
        public const int HCLAID_VIEW_GROUP_POPUP = 53661;
        public const int HCLAID_VIEW_GROUP_POPUP_EP = 53662;
        public const int HCLAID_VIEW_DELETE_PICTURE = 53663;
        public const int HCLAID_VIEW_TOOLBAR_DRAW = 53664;
        /// <summary>
        /// These three view ids reuse the frame values 24103, 24104 and 24133, the values of
        /// HNCAID_FRAME_CUSTOMIZE_TOOLBAR, HNCAID_FRAME_CUSTOMIZE_THEME and
        /// HNCAID_FRAME_HNCADDONMANAGER. They therefore lie in the HNCAID_HNCFRMAE span, not in the
        /// HCLAID action span.
        /// </summary>
        public const int HCLAID_VIEW_TOOLBAR_CUSTOM = 24103;
        public const int HCLAID_FRAME_CUSTOMIZE_THEME = 24104;
        public const int HCLAID_VIEW_HNCADDONMANAGER = 24133;
        /// <summary>
        /// 53681..53683, 53697, 53699, 53713 and 53715 are spaced apart, and the values between
        /// them have no name.
        /// </summary>
        public const int HCLAID_VIEW_WORKSPACE = 53681;
        public const int HCLAID_VIEW_STATUS_BAR = 53682;
        public const int HCLAID_VIEW_CHANGE_SKIN = 53683;
        public const int HCLAID_VIEW_HEADER_FOOTER = 53697;
        public const int HCLAID_VIEW_SHOW_AUTOCOMPLETE = 53699;
        public const int HCLAID_VIEW_FULL_SCREEN = 53713;
        public const int HCLAID_VIEW_FULL_SCREEN_CLOSE = 53715;
        /// <summary>
        /// The zoom ids run 53716..53723 without gaps. The ids after them continue to 53727; 53728
        /// has no name, and the run resumes at 53729.
        /// </summary>
        public const int HCLAID_VIEW_ZOOM = 53716;
        public const int HCLAID_VIEW_ZOOM_DIRECT = 53717;
        public const int HCLAID_VIEW_ZOOM_OUT = 53718;
        public const int HCLAID_VIEW_ZOOM_RIBON = 53719;
        public const int HCLAID_VIEW_ZOOM_IN = 53720;
        public const int HCLAID_VIEW_ZOOM_BY_WIDTH = 53721;
        public const int HCLAID_VIEW_ZOOM_BY_HEIGHT = 53722;
        public const int HCLAID_VIEW_ZOOM_100 = 53723;
        public const int HCLAID_VIEW_FORMULA_BAR = 53724;
        public const int HCLAID_VIEW_TOOLBAR_LIST = 53725;
        public const int HCLAID_VIEW_SHOW_CELL_ROW = 53726;
        public const int HCLAID_VIEW_SHOW_CELL_COL = 53727;
        public const int HCLAID_VIEW_SHOW_ROW_COL_HEADER = 53729;
        public const int HCLAID_VIEW_SHOW_CIRCULAR_REF = 53730;
        /// <summary>
        /// 53731..53737 hold seven contiguous view ids. 53738..53753 have no name before
        /// HCLAID_VIEW_SHEET_DIRECTION_RTL at 53754.
        /// </summary>
        public const int HCLAID_VIEW_FIX = 53731;
        public const int HCLAID_VIEW_UNFIX = 53732;
        public const int HCLAID_VIEW_FIX_R = 53733;
        public const int HCLAID_VIEW_FIX_C = 53734;
        public const int HCLAID_VIEW_FIX_R1 = 53735;
        public const int HCLAID_VIEW_FIX_C1 = 53736;
        public const int HCLAID_VIEW_FIX_CELL1 = 53737;
        public const int HCLAID_VIEW_SHEET_DIRECTION_RTL = 53754;
        /// <summary>
        /// The insert ids start at 53760. INSERT_CELLS_MENU is followed by RIGHT, DOWN and BY_ROW.
        /// The row, column and sheet ids each have a _TB twin one above them (53765/53766,
        /// 53767/53768, 53769/53770).
        /// </summary>
        public const int HCLAID_INSERT_CELLS = 53760;
        public const int HCLAID_INSERT_CELLS_MENU = 53761;
        public const int HCLAID_INSERT_CELLS_RIGHT = 53762;
        public const int HCLAID_INSERT_CELLS_DOWN = 53763;
        public const int HCLAID_INSERT_CELLS_BY_ROW = 53764;
        public const int HCLAID_INSERT_ROW = 53765;
        public const int HCLAID_INSERT_ROW_TB = 53766;
        public const int HCLAID_INSERT_COL = 53767;
        public const int HCLAID_INSERT_COL_TB = 53768;
        public const int HCLAID_INSERT_SHEET = 53769;
        public const int HCLAID_INSERT_SHEET_TB = 53770;
        public const int HCLAID_INSERT_CHART_WIZARD = 53771;
        /// <summary>
        /// The insert-paste ids 53772..53774 (cells, row, col) are followed by
        /// HCLAID_SETSHADOW_CROSS at 53775, which takes the next value despite its different
        /// prefix.
        /// </summary>
        public const int HCLAID_INSERT_PASTE_CELLS = 53772;
        public const int HCLAID_INSERT_PASTE_ROW = 53773;
        public const int HCLAID_INSERT_PASTE_COL = 53774;
        public const int HCLAID_SETSHADOW_CROSS = 53775;
        public const int HCLAID_INSERT_PAGE_BREAK = 53776;
        public const int HCLAID_INSERT_FUNCTION = 53777;
        public const int HCLAID_INSERT_CONV_DIMENSION = 53778;
        /// <summary>
        /// The name-definition ids run 53779..53787. 53788 has no name, and 53789 and 53790
        /// continue the group.
        /// </summary>
        public const int HCLAID_INSERT_NAME_DEFINE = 53779;
        public const int HCLAID_INSERT_NAME_PASTE = 53780;
        public const int HCLAID_INSERT_MGR_NAME_PASTE = 53781;
        public const int HCLAID_MAKE_DEFINED_NAME = 53782;
        public const int HCLAID_MANAGE_NAME_DEFINE = 53783;
        public const int HCLAID_APPLY_NAME_DEFINE = 53784;
        public const int HCLAID_FORMULA_APPLY_NAME_DEFINE_MENU = 53785;
        public const int HCLAID_FORMULA_APPLY_NAME_DEFINE = 53786;
        public const int HCLAID_INSERT_NAME_DEFINE_BY_SELECTION = 53787;
        public const int HCLAID_INSERT_NAME_DEFINE_TB = 53789;
        public const int HCLAID_INSERT_NAME_DEFINE_LIST = 53790;
        public const int HCLAID_INSERT_FUNCTION_GALLERY = 53791;
        public const int HCLAID_INSERT_RECENT_SPECIAL_CHAR = 53792;
        public const int HCLAID_INSERT_SPECIAL_CHAR = 53793;
        public const int HCLAID_INSERT_OBJECT = 53794;
        public const int HCLAID_INSERT_HYPERLINK = 53795;
        /// <summary>
        /// 53796..53799 hold the Hanja input ids and 53802..53805 the HIM ids, with the date ids
        /// 53800 and 53801 between them.
        /// </summary>
        public const int HCLAID_INPUT_HANJA = 53796;
        public const int HCLAID_INPUT_HANJA_BUSU = 53797;
        public const int HCLAID_INPUT_HANJA_MEAN = 53798;
        public const int HCLAID_ADD_HANJA_WORD = 53799;
        public const int HCLAID_INPUT_DATE_STYLE = 53800;
        public const int HCLAID_INSERT_STRING_DATE_TIME = 53801;
        public const int HCLAID_HIM_CHANGE = 53802;
        public const int HCLAID_HIM_SOFTKEYBOARD = 53803;
        public const int HCLAID_HIM_LANG_CONFIG = 53804;
        public const int HCLAID_HIM_RUN_USERKEYLAYOUT = 53805;
        public const int HCLAID_INSERT_TEXT = 53806;
        public const int HCLAID_INSERT_TEXT_TB = 53807;
        /// <summary>
        /// HCLAID_EDIT_CELL_MENU (53814) is declared here but falls numerically between
        /// HCLAID_INPUT_SHORTCUT_TIME (53813) and HCLAID_INSERT_CHART_RECOMMENDATION (53815).
        /// </summary>
        public const int HCLAID_EDIT_CELL_MENU = 53814;
        /// <summary>
        /// HCLAID_DELETE_TEXT_IN_SHAPE (55697) is one above HCLAID_WORDSHOP_FORMAT_FONT_ (55696).
        /// The two picture insert ids that follow (45562, 45547) fall in the HNCAID_COMMONAPP span
        /// (45056..49151), not in the insert run.
        /// </summary>
        public const int HCLAID_DELETE_TEXT_IN_SHAPE = 55697;
        public const int HCLAID_INSERT_PICTURE_CLIPART = 45562;
        public const int HCLAID_INSERT_PICTURE_FILE = 45547;
        /// <summary>
        /// 53808, 53809 and 53811 have no name. From 53812 the values stay contiguous up to 53837
        /// once the math ids declared later are counted in.
        /// </summary>
        public const int HCLAID_INSERT_CHART = 53810;
        public const int HCLAID_INPUT_SHORTCUT_DATE = 53812;
        public const int HCLAID_INPUT_SHORTCUT_TIME = 53813;
        public const int HCLAID_INSERT_CHART_RECOMMENDATION = 53815;
        public const int HCLAID_CHART_RECOMMENDATION_LIST = 53816;
        /// <summary>
        /// HCLAID_INSERT_AUTO_SUM (53817) heads eight ids at 53818..53825 in the order SUM,
        /// AVERAGE, COUNT, MAX, MIN, ROUND, MODE, RANK. The n-th one, counting from 1, is 53817 +
        /// n, so MIN, the fifth, is 53822.
        /// </summary>
        public const int HCLAID_INSERT_AUTO_SUM = 53817;
        public const int HCLAID_INSERT_AS_SUM = 53818;
        public const int HCLAID_INSERT_AS_AVERAGE = 53819;
        public const int HCLAID_INSERT_AS_COUNT = 53820;
        public const int HCLAID_INSERT_AS_MAX = 53821;
        public const int HCLAID_INSERT_AS_MIN = 53822;
        public const int HCLAID_INSERT_AS_ROUND = 53823;
        public const int HCLAID_INSERT_AS_MODE = 53824;
        public const int HCLAID_INSERT_AS_RANK = 53825;
        public const int HCLAID_INSERT_OBJECTS = 53826;
        public const int HCLAID_INSERT_INPUTHELPER = 53827;
        /// <summary>
        /// 53828..53830 carry TOOL and PRIVATE prefixes but sit inside the insert run, so any
        /// numeric range drawn over 53812..53837 takes them too.
        /// </summary>
        public const int HCLAID_TOOL_TRACE_ANALYSIS = 53828;
        public const int HCLAID_PRIVATE_REPLACE_DIRECT = 53829;
        public const int HCLAID_TOOL_MACRO_MACRORUN = 53830;
        public const int HCLAID_INSERT_PICTURE_TB = 53831;
        public const int HCLAID_PICTURE_PICTURE_TB = 53832;
        /// <summary>
        /// HSLAID_IMAGE_CROP_UI_TB (53833) has a different prefix from its neighbours 53832 and
        /// 53834 but belongs to the same numeric run.
        /// </summary>
        public const int HSLAID_IMAGE_CROP_UI_TB = 53833;
        public const int HCLAID_INSERT_WORDSHOPSTYLE = 53834;
        /// <summary>
        /// HSLAID_GROUP_TB and HSLAID_ROTATE_TB (53934, 53935) fall inside the format values,
        /// between HCLAID_FORMAT_AUTOSTYLE_MENU (53933) and HCLAID_FORMAT_SHEET_NAME_CHANGE
        /// (53936). HSLAID_COMM_TB (53942) likewise sits between HCLAID_FORMAT_AUTO (53941) and
        /// HCLAID_FORMAT_CONDITIONAL_FORMAT (53943).
        /// </summary>
        public const int HSLAID_GROUP_TB = 53934;
        public const int HSLAID_ROTATE_TB = 53935;
        public const int HSLAID_COMM_TB = 53942;
        /// <summary>
        /// HCLAID_INSERT_COL_RIGHT is 54014 and HCLAID_INSERT_ROW_DOWN is 54013, declared in
        /// reverse numeric order. Both lie between HCLAID_CELL_TYPE (54012) and
        /// HCLAID_TEXT_OVERFLOW (54015).
        /// </summary>
        public const int HCLAID_INSERT_COL_RIGHT = 54014;
        public const int HCLAID_INSERT_ROW_DOWN = 54013;
        /// <summary>
        /// The function-list ids run 53840..53855 without gaps, from the menu id through the
        /// category lists to HCLAID_INSERT_FUNCTION_ALWAYS. 53838 and 53839 have no name.
        /// </summary>
        public const int HCLAID_INSERT_FUNCTION_MENU = 53840;
        public const int HCLAID_OTHER_FUNCTION = 53841;
        public const int HCLAID_RECENT_FUNCTION_LIST = 53842;
        public const int HCLAID_FINANCIAL_FUNCTION_LIST = 53843;
        public const int HCLAID_TEXT_FUNCTION_LIST = 53844;
        public const int HCLAID_FIND_FUNCTION_LIST = 53845;
        public const int HCLAID_BOOLEAN_FUNCTION_LIST = 53846;
        public const int HCLAID_DATETIME_FUNCTION_LIST = 53847;
        public const int HCLAID_MATH_FUNCTION_LIST = 53848;
        public const int HCLAID_TRIANGLE_FUNCTION_LIST = 53849;
        public const int HCLAID_STATISTICS_FUNCTION_LIST = 53850;
        public const int HCLAID_INFO_FUNCTION_LIST = 53851;
        public const int HCLAID_ENGINEERING_FUNCTION_LIST = 53852;
        public const int HCLAID_DATABASE_FUNCTION_LIST = 53853;
        public const int HCLAID_ETC_FUNCTION = 53854;
        public const int HCLAID_INSERT_FUNCTION_ALWAYS = 53855;
        /// <summary>
        /// The idiom ids 53856..53858 are followed by the document-property insert ids 53859..53870
        /// and the date-time ids 53871..53874, all contiguous.
        /// </summary>
        public const int HCLAID_IDIOM = 53856;
        public const int HCLAID_VIEW_IDIOM = 53857;
        public const int HCLAID_INSERT_IDIOM = 53858;
        public const int HCLAID_INSERT_LASTSAVEDATE = 53859;
        public const int HCLAID_INSERT_LASTSAVEUSER = 53860;
        public const int HCLAID_INSERT_CREATEDATE = 53861;
        public const int HCLAID_INSERT_CREATEUSER = 53862;
        public const int HCLAID_INSERT_DOCCOMMENT = 53863;
        public const int HCLAID_INSERT_DOCTITLE = 53864;
        public const int HCLAID_INSERT_DOCSUBJECT = 53865;
        public const int HCLAID_INSERT_FILENAME = 53866;
        public const int HCLAID_INSERT_FILENAMEPATH = 53867;
        public const int HCLAID_INSERT_DOCKEYWORD = 53868;
        public const int HCLAID_INSERT_LASTPRINTDATE = 53869;
        public const int HCLAID_INSERT_CREATEDATEUSER = 53870;
        public const int HCLAID_INSERT_DATE_TIME_STRING = 53871;
        public const int HCLAID_INSERT_DATE_TIME_CODE = 53872;
        public const int HCLAID_INSERT_DATE_TIME_TYPE = 53873;
        public const int HCLAID_INSERT_DATE_TIME_FILE_NAME = 53874;
        /// <summary>
        /// The note ids 53875..53879 and HCLAID_INSERT_DIAGRAM (53880) continue the run. The five
        /// HSLAID sparkline ids 53881..53885 follow immediately, so no value in 53856..53885 is
        /// unnamed.
        /// </summary>
        public const int HCLAID_INSERT_FOOTNOTE = 53875;
        public const int HCLAID_INSERT_HEADNOTE = 53876;
        public const int HCLAID_INSERT_FOOTNOTE_SHAPE = 53877;
        public const int HCLAID_INSERT_COMMENT_SAVE = 53878;
        public const int HCLAID_INSERT_CONVERT_FOOTNOTE = 53879;
        public const int HCLAID_INSERT_DIAGRAM = 53880;
        public const int HSLAID_INSERT_SPARKLINE_LINESPARK = 53881;
        public const int HSLAID_INSERT_SPARKLINE_COLUMNSPARK = 53882;
        public const int HSLAID_INSERT_SPARKLINE_STACKEDSPARK = 53883;
        public const int HSLAID_INSERT_SPARKLINE = 53884;
        public const int HSLAID_CONTEXTMENU_SPARKLINE = 53885;
        /// <summary>
        /// The three math ids 53835..53837 are declared here but fill the values just above
        /// HCLAID_INSERT_WORDSHOPSTYLE (53834).
        /// </summary>
        public const int HCLAID_MATH_GROUP_UI = 53835;
        public const int HCLAID_INSERT_MATH = 53836;
        public const int HCLAID_INSERT_MATH_EDITOR = 53837;
        /// <summary>
        /// The format ids start at 53888. HCLAID_FORMAT_CELL_BORDER (53904) heads fifteen border
        /// ids at 53905..53919, from CB_NONE to CB_CROSS.
        /// </summary>
        public const int HCLAID_FORMAT = 53888;
        public const int HCLAID_FORMAT_CELL = 53889;
        public const int HCLAID_FORMAT_CELL_DLG = 53890;
        public const int HCLAID_FORMAT_CELL_FONT_DLG = 53891;
        public const int HCLAID_FORMAT_CELL_ALIGN_DLG = 53892;
        public const int HCLAID_FORMAT_CELL_COMMA = 53893;
        public const int HCLAID_FORMAT_CELL_GENERAL = 53894;
        public const int HCLAID_FORMAT_CELL_NUMBER = 53895;
        public const int HCLAID_FORMAT_CELL_TIME = 53896;
        public const int HCLAID_FORMAT_CELL_DATE = 53897;
        public const int HCLAID_FORMAT_CELL_PERCENT = 53898;
        public const int HCLAID_FORMAT_CELL_EXPONENT = 53899;
        public const int HCLAID_FORMAT_CELL_INCREASE_DIGIT = 53900;
        public const int HCLAID_FORMAT_CELL_DECREASE_DIGIT = 53901;
        public const int HCLAID_FORMAT_CELL_PATTERN_DLG = 53902;
        public const int HCLAID_FORMAT_CELL_BORDER_DLG = 53903;
        public const int HCLAID_FORMAT_CELL_BORDER = 53904;
        public const int HCLAID_FORMAT_CB_NONE = 53905;
        public const int HCLAID_FORMAT_CB_BOTTOM = 53906;
        public const int HCLAID_FORMAT_CB_LEFT = 53907;
        public const int HCLAID_FORMAT_CB_RIGHT = 53908;
        public const int HCLAID_FORMAT_CB_BOTTOM_DOUBLE = 53909;
        public const int HCLAID_FORMAT_CB_BOTTOM_THICK = 53910;
        public const int HCLAID_FORMAT_CB_TOP_BOTTOM = 53911;
        public const int HCLAID_FORMAT_CB_TOP_BOTTOM_DOUBLE = 53912;
        public const int HCLAID_FORMAT_CB_TOP_BOTTOM_THICK = 53913;
        public const int HCLAID_FORMAT_CB_ALL = 53914;
        public const int HCLAID_FORMAT_CB_OUTLINE = 53915;
        public const int HCLAID_FORMAT_CB_OUTLINE_THICK = 53916;
        public const int HCLAID_FORMAT_CB_HORZ_INSIDE = 53917;
        public const int HCLAID_FORMAT_CB_VERT_INSIDE = 53918;
        public const int HCLAID_FORMAT_CB_CROSS = 53919;
        /// <summary>
        /// The row ids 53920..53923 (height, auto-fit, hide, hide undo) are matched by the column
        /// ids 53924..53927 in the same order, so each column id is its row id plus 4.
        /// HCLAID_FORMAT_COL_WIDTH_DEFAULT (53928) has no row counterpart.
        /// </summary>
        public const int HCLAID_FORMAT_ROW_HEIGHT = 53920;
        public const int HCLAID_FORMAT_ROW_AUTO_FIT = 53921;
        public const int HCLAID_FORMAT_ROW_HIDE = 53922;
        public const int HCLAID_FORMAT_ROW_HIDE_UNDO = 53923;
        public const int HCLAID_FORMAT_COL_WIDTH = 53924;
        public const int HCLAID_FORMAT_COL_AUTO_FIT = 53925;
        public const int HCLAID_FORMAT_COL_HIDE = 53926;
        public const int HCLAID_FORMAT_COL_HIDE_UNDO = 53927;
        public const int HCLAID_FORMAT_COL_WIDTH_DEFAULT = 53928;
        public const int HCLAID_FORMAT_CELLS_HIDE_MENU = 53929;
        public const int HCLAID_FORMAT_ROW_HEIGHT_MENU = 53930;
        public const int HCLAID_FORMAT_COL_WIDTH_MENU = 53931;
        public const int HCLAID_FORMAT_STYLE_MENU = 53932;
        public const int HCLAID_FORMAT_AUTOSTYLE_MENU = 53933;
        public const int HCLAID_FORMAT_SHEET_NAME_CHANGE = 53936;
        public const int HCLAID_FORMAT_SHEET_HIDE = 53937;
        public const int HCLAID_FORMAT_SHEET_HIDE_UNDO = 53938;
        public const int HCLAID_FORMAT_SHEET_TAB_COLOR = 53939;
        public const int HCLAID_FORMAT_SHEET_MENU = 53940;
        public const int HCLAID_FORMAT_AUTO = 53941;
        public const int HCLAID_FORMAT_CONDITIONAL_FORMAT = 53943;
        public const int HCLAID_FORMAT_STYLE = 53944;
        public const int HCLAID_FORMAT_STYLE_MODIFY = 53945;
        /// <summary>
        /// The step ids come in pairs: ROW_HEIGHT_INCDEC 53946 and COL_WIDTH_INCDEC 53947, then
        /// ROW_HEIGHT_INC/DEC 53948/53949 and COL_WIDTH_INC/DEC 53950/53951.
        /// </summary>
        public const int HCLAID_FORMAT_ROW_HEIGHT_INCDEC = 53946;
        public const int HCLAID_FORMAT_COL_WIDTH_INCDEC = 53947;
        public const int HCLAID_FORMAT_ROW_HEIGHT_INC = 53948;
        public const int HCLAID_FORMAT_ROW_HEIGHT_DEC = 53949;
        public const int HCLAID_FORMAT_COL_WIDTH_INC = 53950;
        public const int HCLAID_FORMAT_COL_WIDTH_DEC = 53951;
        /// <summary>
        /// The font ids run 53952..53966. UNDERLINE (53957) and UNDERLINE_SHORT (53958) come before
        /// the four FU ids at 53959..53962. STRIKEOUT and STRIKEOUT_SHORT (53963, 53964) come
        /// before the two FS ids at 53965 and 53966.
        /// </summary>
        public const int HCLAID_FORMAT_FONT = 53952;
        public const int HCLAID_FORMAT_FONT_NAME = 53953;
        public const int HCLAID_FORMAT_FONT_SIZE = 53954;
        public const int HCLAID_FORMAT_FONT_BOLD = 53955;
        public const int HCLAID_FORMAT_FONT_ITALIC = 53956;
        public const int HCLAID_FORMAT_FONT_UNDERLINE = 53957;
        public const int HCLAID_FORMAT_FONT_UNDERLINE_SHORT = 53958;
        public const int HCLAID_FORMAT_FU_BOTTOM = 53959;
        public const int HCLAID_FORMAT_FU_BOTTOM_DOUBLE = 53960;
        public const int HCLAID_FORMAT_FU_TOP = 53961;
        public const int HCLAID_FORMAT_FU_TOP_DOUBLE = 53962;
        public const int HCLAID_FORMAT_FONT_STRIKEOUT = 53963;
        public const int HCLAID_FORMAT_FONT_STRIKEOUT_SHORT = 53964;
        public const int HCLAID_FORMAT_FS_CENTER = 53965;
        public const int HCLAID_FORMAT_FS_CENTER_DOUBLE = 53966;
        public const int HCLAID_FORMAT_CONDITIONAL_CONDITION_EDIT = 53967;
        /// <summary>
        /// Horizontal alignment is split: LEFT, CENTER and RIGHT take 53968..53970, but JUSTIFY and
        /// DISTRIBUTED are 53997 and 53998, so a range from LEFT to RIGHT does not cover them.
        /// Vertical TOP, VCENTER and BOTTOM take 53971..53973. HCLAID_FORMAT_PARA_HORIZ_ALIGN
        /// (53983) and HCLAID_FORMAT_PARA_VERT_ALIGN (53999) also sit apart.
        /// </summary>
        public const int HCLAID_FORMAT_PARA_LEFT = 53968;
        public const int HCLAID_FORMAT_PARA_CENTER = 53969;
        public const int HCLAID_FORMAT_PARA_RIGHT = 53970;
        public const int HCLAID_FORMAT_PARA_JUSTIFY = 53997;
        public const int HCLAID_FORMAT_PARA_DISTRIBUTED = 53998;
        public const int HCLAID_FORMAT_PARA_TOP = 53971;
        public const int HCLAID_FORMAT_PARA_VCENTER = 53972;
        public const int HCLAID_FORMAT_PARA_BOTTOM = 53973;
        /// <summary>
        /// The merge ids take 53974..53978 and 53981. 53979 and 53980, the spacing and word-wrap
        /// ids, sit between them.
        /// </summary>
        public const int HCLAID_FORMAT_PARA_MERGE = 53974;
        public const int HCLAID_FORMAT_PARA_MERGE_CENTER = 53975;
        public const int HCLAID_FORMAT_PARA_MERGE_DEFAULT = 53976;
        public const int HCLAID_FORMAT_SELECT_MERGE = 53977;
        public const int HCLAID_FORMAT_SELECT_UNMERGE = 53978;
        public const int HCLAID_FORMAT_PARA_SPACING = 53979;
        public const int HCLAID_FORMAT_PARA_WORDWRAP = 53980;
        public const int HCLAID_FORMAT_SELECT_MERGE_ACROSS = 53981;
        /// <summary>
        /// HCLAID_FORMAT_FONT_COLOR (53982) is declared again as HCLAID_DRAWING_FONT_COLOR near the
        /// end of the class, and both names resolve to the same value.
        /// </summary>
        public const int HCLAID_FORMAT_FONT_COLOR = 53982;
        public const int HCLAID_FORMAT_PARA_HORIZ_ALIGN = 53983;
        public const int HCLAID_FORMAT_PARA_VERT_ALIGN = 53999;
        /// <summary>
        /// 53984..53996 continue without gaps. The FU_ACCOUNT pair (53995, 53996) is separate from
        /// the FU pairs at 53959..53962.
        /// </summary>
        public const int HCLAID_FORMAT_TOPNOTE_EDIT = 53984;
        public const int HCLAID_FORMAT_TOPNOTE_SETTING = 53985;
        public const int HCLAID_FORMAT_TOPNOTE_SHOW = 53986;
        public const int HCLAID_FORMAT_FONT_SHAPE = 53987;
        public const int HCLAID_FORMAT_PARA_SHAPE = 53988;
        public const int HCLAID_FORMAT_PARA_NUMBER = 53989;
        public const int HCLAID_FORMAT_PARA_FIRST_CHAR = 53990;
        public const int HCLAID_FORMAT_OUTLINE_NUMBER_SHAPE = 53991;
        public const int HCLAID_FORMAT_OUTLINE_OPTION = 53992;
        public const int HCLAID_FORMAT_OUTLINE_INDENT = 53993;
        public const int HCLAID_FORMAT_OUTLINE_DESCENT = 53994;
        public const int HCLAID_FORMAT_FU_ACCOUNT = 53995;
        public const int HCLAID_FORMAT_FU_ACCOUNT_DOUBLE = 53996;
        /// <summary>
        /// 54000..54015 hold cell size, shade, conversion and several ids declared out of order.
        /// 54006 and 54007 are the height and width ids at 54000 and 54001 plus 6.
        /// </summary>
        public const int HCLAID_FORMAT_CELL_HEIGHT_EQUAL = 54000;
        public const int HCLAID_FORMAT_CELL_WIDTH_EQUAL = 54001;
        public const int HCLAID_FORMAT_CELL_INCREASE_SHADE = 54002;
        public const int HCLAID_FORMAT_CELL_DECREASE_SHADE = 54003;
        public const int HCLAID_FORMAT_NUMBERTOTEXT = 54004;
        public const int HCLAID_FORMAT_TEXTTONUMBER = 54005;
        public const int HCLAID_FORMAT_CELL_HEIGHT_EQUAL_BYCOMPATIBLEHANGUL = 54006;
        public const int HCLAID_FORMAT_CELL_WIDTH_EQUAL_BYCOMPATIBLEHANGUL = 54007;
        /// <summary>
        /// HCLAID_FORMAT_CELL_SHADE (54010) is distinct from HCLAID_FORMAT_CELL_SHADE_NONE (55296)
        /// and the numbered shade ids at 55297..55308.
        /// </summary>
        public const int HCLAID_FORMAT_CELL_SHADE = 54010;
        public const int HCLAID_CELL_TYPE = 54012;
        public const int HCLAID_FORMAT_PARA_TEXT_DIRECTION = 54008;
        public const int HCLAID_FORMAT_PARA_MARGIN = 54009;
        public const int HCLAID_CUSTOM_TEXT = 54011;
        public const int HCLAID_TEXT_OVERFLOW = 54015;
        /// <summary>
        /// The protect ids split into a sheet group (54017, on 54018, off 54019) and a workbook
        /// group (54020, on 54021, off 54022). Each workbook id is three above its sheet id, and
        /// cell protection follows at 54023.
        /// </summary>
        public const int HCLAID_TOOL_SELECT_HANJA = 54016;
        public const int HCLAID_TOOL_PROTECT_SHEET = 54017;
        public const int HCLAID_TOOL_PROTECT_SHEET_ON = 54018;
        public const int HCLAID_TOOL_PROTECT_SHEET_OFF = 54019;
        public const int HCLAID_TOOL_PROTECT_WORK_BOOK = 54020;
        public const int HCLAID_TOOL_PROTECT_WORK_BOOK_ON = 54021;
        public const int HCLAID_TOOL_PROTECT_WORK_BOOK_OFF = 54022;
        public const int HCLAID_TOOL_PROTECT_CELL = 54023;
        public const int HCLAID_TOOL_ALLOW_EDIT_RANGES = 54024;
        /// <summary>
        /// 54026 has no name. 54027 and 54028 close this run before the scenario ids at 54032.
        /// </summary>
        public const int HCLAID_PREDICT_ANALYZE_MENU = 54025;
        public const int HCLAID_TOOL_TRANSPOSE_ROWCOL = 54027;
        public const int HCLAID_TOOL_CONFIRM_EDIT_RANGES = 54028;
        /// <summary>
        /// The scenario ids run 54032..54039 without gaps. 54040 and 54041 have no name before the
        /// recalc ids.
        /// </summary>
        public const int HCLAID_TOOL_SCENARIO = 54032;
        public const int HCLAID_TOOL_SCENARIO_DISPLAY = 54033;
        public const int HCLAID_TOOL_SCENARIO_ADD = 54034;
        public const int HCLAID_TOOL_SCENARIO_EDIT = 54035;
        public const int HCLAID_TOOL_SCENARIO_VALUE = 54036;
        public const int HCLAID_TOOL_SCENARIO_SUMMARY = 54037;
        public const int HCLAID_TOOL_SCENARIO_EDIT_VALUE = 54038;
        public const int HCLAID_TOOL_SCENARIO_DELETE = 54039;
        public const int HCLAID_TOOL_RECALC_MENU = 54042;
        public const int HCLAID_TOOL_RECALC_AUTO = 54043;
        public const int HCLAID_TOOL_RECALC_MANUAL = 54044;
        /// <summary>
        /// The macro ids run 54048..54054. 54055 has no name, and 54056..54059 continue the group.
        /// </summary>
        public const int HCLAID_TOOL_MACRO_MACRO = 54048;
        public const int HCLAID_TOOL_MACRO_RECORD_NEW = 54049;
        public const int HCLAID_TOOL_MACRO_RECORD_STOP = 54050;
        public const int HCLAID_TOOL_MACRO_SECURITY = 54051;
        public const int HCLAID_TOOL_MACRO_VBSEDITOR = 54052;
        public const int HCLAID_TOOL_MACRO_RECORD_RELATIVE_REF = 54053;
        public const int HCLAID_TOOL_MACRO_MENU = 54054;
        public const int HCLAID_TOOL_SET_MACRO = 54056;
        public const int HCLAID_OPEN_MACRO_DLG = 54057;
        public const int HCLAID_MACRO_CODE_EDIT = 54058;
        public const int HCLAID_TOOL_MENUEX_DIC = 54059;
        /// <summary>
        /// The dictionary and romanization ids run 54064..54078, with 54070 unnamed.
        /// HCLAID_INSERT_ROME_USERDATA and _STRING (54072, 54073) sit inside this tool run despite
        /// their INSERT prefix.
        /// </summary>
        public const int HCLAID_TOOL_DIC_HANJA = 54064;
        public const int HCLAID_TOOL_DIC_ENG = 54065;
        public const int HCLAID_TOOL_DIC_THESAURUS = 54066;
        public const int HCLAID_TOOL_ADDRESS_SEARCH = 54067;
        public const int HCLAID_TOOL_SHOW_FOREIGN_LANG = 54068;
        public const int HCLAID_TOOL_CONV_ROME_LANG = 54069;
        public const int HCLAID_TOOL_GET_ROME_STRING = 54071;
        public const int HCLAID_INSERT_ROME_USERDATA = 54072;
        public const int HCLAID_INSERT_ROME_USERDATA_STRING = 54073;
        public const int HCLAID_TOOL_CONV_ROME_GENERAL = 54074;
        public const int HCLAID_TOOL_CONV_ROME_ADDRESS = 54075;
        public const int HCLAID_TOOL_CONV_ROME_NAME = 54076;
        public const int HCLAID_TOOL_RESTORE_ROME_TO_HANGUL = 54077;
        public const int HCLAID_TOOL_CONV_ROME_MENU = 54078;
        /// <summary>
        /// The trace ids run 54080..54089, and 54090..54094 follow directly.
        /// HCLAID_TOOL_TRACE_ANALYSIS shares the name stem but lies far below, at 53828.
        /// </summary>
        public const int HCLAID_TOOL_TRACE_DEPENDENTS = 54080;
        public const int HCLAID_TOOL_TRACE_PRECEDENTS = 54081;
        public const int HCLAID_TOOL_TRACE_LINES_MENU = 54082;
        public const int HCLAID_TOOL_CURRENT_REMOVE_TRACE_LINE = 54083;
        public const int HCLAID_TOOL_REMOVE_TRACE_LINES = 54084;
        public const int HCLAID_TOOL_REMOVE_DEPENDENTS_LINE = 54085;
        public const int HCLAID_TOOL_REMOVE_PRECEDENTS_LINE = 54086;
        public const int HCLAID_TOOL_TRACE_ERROR = 54087;
        public const int HCLAID_TOOL_CALC_FORMULA = 54088;
        public const int HCLAID_TOOL_SHOW_WATCH_WINDOW = 54089;
        public const int HCLAID_TOOL_DOWNLOAD_TEMPLATE = 54090;
        public const int HCLAID_TOOL_MELLEVAN_ONLINE = 54091;
        public const int HCLAID_TOOL_SEND_FAX = 54092;
        public const int HCLAID_TOOL_SEND_FAX_RESULT = 54093;
        public const int HCLAID_TOOL_SEND_FAX_MENU = 54094;
        /// <summary>
        /// The HIM ids 54096..54099 are contiguous. 54100 and 54101 have no name, 54102 and 54103
        /// follow, and 54104 and 54105 have no name.
        /// </summary>
        public const int HCLAID_HIM_AUTOCHANGERUN = 54096;
        public const int HCLAID_HIM_AUTOCHANGEHANGUL = 54097;
        public const int HCLAID_HIM_MANUALCHANGERUN = 54098;
        public const int HCLAID_TOOL_HIM_MENU = 54099;
        public const int HCLAID_TOOL_TWITTER_MENU = 54102;
        public const int HCLAID_TOOL_FACEBOOK_MENU = 54103;
        /// <summary>
        /// 54106..54112 are contiguous, ending with HCLAID_REMOVE_SEARCH_HISTORY. 54113 has no
        /// name, and HCLAID_TOOL_TEXTTO3D (54114) stands alone.
        /// </summary>
        public const int HCLAID_TOOL_LABELPRINT = 54106;
        public const int HCLAID_TOOL_ADDON = 54107;
        public const int HCLAID_TOOL_OPTION = 54108;
        public const int HCLAID_TOOL_ERROR_CHECK = 54109;
        public const int HCLAID_TOOL_OPTION_USERDEFINED = 54110;
        public const int HCLAID_TOOL_OPTION_USERDEFINE_GET_LIST = 54111;
        public const int HCLAID_REMOVE_SEARCH_HISTORY = 54112;
        public const int HCLAID_TOOL_TEXTTO3D = 54114;
        /// <summary>
        /// HCLAID_SPELLER (54128) and HCLAID_AUTOSPELL_CHECK (54129) sit directly below the
        /// numbered data ids. AUTO_SPELL_DATAn is therefore 54129 + n for n from 1 to 16; DATA10,
        /// for example, is 54139.
        /// </summary>
        public const int HCLAID_SPELLER = 54128;
        public const int HCLAID_AUTOSPELL_CHECK = 54129;
        public const int HCLAID_AUTO_SPELL_DATA1 = 54130;
        public const int HCLAID_AUTO_SPELL_DATA2 = 54131;
        public const int HCLAID_AUTO_SPELL_DATA3 = 54132;
        public const int HCLAID_AUTO_SPELL_DATA4 = 54133;
        public const int HCLAID_AUTO_SPELL_DATA5 = 54134;
        public const int HCLAID_AUTO_SPELL_DATA6 = 54135;
        public const int HCLAID_AUTO_SPELL_DATA7 = 54136;
        public const int HCLAID_AUTO_SPELL_DATA8 = 54137;
        public const int HCLAID_AUTO_SPELL_DATA9 = 54138;
        public const int HCLAID_AUTO_SPELL_DATA10 = 54139;
        public const int HCLAID_AUTO_SPELL_DATA11 = 54140;
        public const int HCLAID_AUTO_SPELL_DATA12 = 54141;
        public const int HCLAID_AUTO_SPELL_DATA13 = 54142;
        public const int HCLAID_AUTO_SPELL_DATA14 = 54143;
        public const int HCLAID_AUTO_SPELL_DATA15 = 54144;
        public const int HCLAID_AUTO_SPELL_DATA16 = 54145;
        /// <summary>
        /// HCLAID_AUTO_SPELL_DATA_BEGIN equals DATA1 and HCLAID_AUTO_SPELL_DATA_END equals DATA16,
        /// so both bounds are members. BEGIN &lt;= id &lt;= END takes all sixteen, and END - BEGIN
        /// + 1 gives that count.
        /// </summary>
        public const int HCLAID_AUTO_SPELL_DATA_BEGIN = 54130;
        public const int HCLAID_AUTO_SPELL_DATA_END = 54145;
        /// <summary>
        /// The quick-correct ids run 54149..54154, after three unnamed values (54146..54148).
        /// 54155..54158 continue the run directly.
        /// </summary>
        public const int HCLAID_QUICK_CORRECT = 54149;
        public const int HCLAID_QUICK_CORRECT_DATA = 54150;
        public const int HCLAID_QUICK_CORRECT_CHECK = 54151;
        public const int HCLAID_QUICK_CORRECT_SOUND = 54152;
        public const int HCLAID_QUICK_CORRECT_FLUSHDATA = 54153;
        public const int HCLAID_QUICK_COMMAND_CHECK = 54154;
        public const int HCLAID_TOOL_CONFIG_ACCOUNT = 54155;
        public const int HCLAID_TOOL_MELLEVAN_SHARE = 54156;
        public const int HCLAID_TOOL_MELLEVAN_LOGINOUT = 54157;
        public const int HCLAID_TOOL_MELLEVAN_ADDSERVICE = 54158;
        /// <summary>
        /// The sort ids step by two: SORT 54160, FORWARD 54162, BACKWARD 54164. This leaves 54161,
        /// 54163 and 54165 unnamed before steps of one resume at 54166.
        /// </summary>
        public const int HCLAID_DATA_SORT = 54160;
        public const int HCLAID_DATA_SORT_FORWARD = 54162;
        public const int HCLAID_DATA_SORT_BACKWARD = 54164;
        public const int HCLAID_DATA_SUB_TOTAL = 54166;
        public const int HCLAID_DATA_VALIDATE = 54167;
        public const int HCLAID_DATA_OPTABLE = 54168;
        public const int HCLAID_DATA_DIVIDE_TEXT = 54169;
        public const int HCLAID_DATA_COMBINE_TEXT = 54170;
        public const int HCLAID_DATA_CONSOLIDATION = 54171;
        public const int HCLAID_DATA_CONSOLIDATION_ADD = 54172;
        public const int HCLAID_DATA_CONSOLIDATION_DELETE = 54173;
        /// <summary>
        /// 54175 and 54176 have no name. The filter ids run 54177..54187 without gaps.
        /// </summary>
        public const int HCLAID_DATA_DUPLICATION = 54174;
        public const int HCLAID_DATA_FILTER_AUTO = 54177;
        public const int HCLAID_DATA_FILTER_SHOW_ALL = 54178;
        public const int HCLAID_DATA_FILTER_ADVANCED = 54179;
        public const int HCLAID_DATA_FILTER_REMOVE = 54180;
        public const int HCLAID_DATA_FILTER_TOP10 = 54181;
        public const int HCLAID_DATA_FILTER_CUSTOM = 54182;
        public const int HCLAID_DATA_FILTER_SELECT_CONTENTS = 54183;
        public const int HCLAID_DATA_FILTER_DYNAMIC = 54184;
        public const int HCLAID_DATA_FILTER_RECALC = 54185;
        public const int HCLAID_DATA_FILTER_MENU = 54186;
        public const int HCLAID_DATA_FILTER_COLOR = 54187;
        /// <summary>
        /// The group ids run 54192..54199. HCLAID_DATA_GROUP_RESET_MENU (54195) is followed by
        /// RESET and RESET_ALL.
        /// </summary>
        public const int HCLAID_DATA_GROUP_HIDE = 54192;
        public const int HCLAID_DATA_GROUP_SHOW = 54193;
        public const int HCLAID_DATA_GROUP_SET = 54194;
        public const int HCLAID_DATA_GROUP_RESET_MENU = 54195;
        public const int HCLAID_DATA_GROUP_RESET = 54196;
        public const int HCLAID_DATA_GROUP_RESET_ALL = 54197;
        public const int HCLAID_DATA_GROUP_FLIPFLOP = 54198;
        public const int HCLAID_DATA_GROUP_SHOW_LEVEL = 54199;
        /// <summary>
        /// The ids here are sparse: 54208, then 54224..54226, 54229, 54233 and 54241. Every value
        /// between them has no name.
        /// </summary>
        public const int HCLAID_DATA_PIVOT_TABLE_CHART_REPORT = 54208;
        public const int HCLAID_DATA_IMPORT_EXECUTE_QUERY = 54224;
        public const int HCLAID_DATA_IMPORT_NEW_QUERY = 54225;
        public const int HCLAID_DATA_IMPORT_EDIT_QUERY = 54226;
        public const int HCLAID_DATA_IMPORT_OLAP = 54229;
        public const int HCLAID_DATA_IMPORT_DATABASE = 54233;
        public const int HCLAID_DATA_GOAL_SEEK = 54241;
        /// <summary>
        /// 54256..54271 is nearly full, with only 54259 unnamed.
        /// </summary>
        public const int HCLAID_DATA_REFRESH = 54256;
        public const int HCLAID_DATA_RANGE_OPTION = 54257;
        public const int HCLAID_DATA_RECORD_MANAGE = 54258;
        public const int HCLAID_DATA_MERGE = 54260;
        public const int HCLAID_DATA_AUTO_OUTLINE = 54261;
        public const int HCLAID_DATA_DELETE_OUTLINE = 54262;
        public const int HCLAID_DATA_OUTLINE_SETTING = 54263;
        public const int HCLAID_DATA_GET_MENU = 54264;
        public const int HCLAID_DATA_RECMAN_ADD = 54265;
        public const int HCLAID_DATA_RECMAN_UPDATE = 54266;
        public const int HCLAID_DATA_RECMAN_DELETE = 54267;
        public const int HCLAID_DATA_TABLE_MENU = 54268;
        public const int HCLAID_DATA_TABLE_SET = 54269;
        public const int HCLAID_DATA_TABLE_RELEASE = 54270;
        public const int HCLAID_DATA_TABLE_OTHER = 54271;
        /// <summary>
        /// These two DATA_ANALYZE ids lie well above the data run. They follow
        /// HCLAID_DELETE_TEXT_IN_SHAPE (55697) after 15 unnamed values.
        /// </summary>
        public const int HCLAID_DATA_ANALYZE_BENFORD = 55713;
        public const int HCLAID_DATA_ANALYZE_BENFORD_CONFIRM = 55714;
        /// <summary>
        /// HCLAID_WINDOW_NEW is 54272, but the arrange ids that follow reuse the frame values
        /// 23346..23349, outside the action span. Only HCLAID_WINDOW_ARRANGE_CURRENT (54277) stays
        /// in the 54272 block.
        /// </summary>
        public const int HCLAID_WINDOW_NEW = 54272;
        public const int HCLAID_WINDOW_ARRANGE_HORZ = 23346;
        public const int HCLAID_WINDOW_ARRANGE_VERT = 23347;
        public const int HCLAID_WINDOW_ARRANGE_STEP = 23348;
        public const int HCLAID_WINDOW_ARRANGE_CURRENT = 54277;
        public const int HCLAID_WINDOW_ARRANGE_ALL_ICON = 23349;
        /// <summary>
        /// The slice ids run 54280..54283 (NONE, HORZ, VERT, ALL). 54284 and 54287 have no name,
        /// and the ids at 54288..54292 end the window run.
        /// </summary>
        public const int HCLAID_WINDOW_SLICE_NONE = 54280;
        public const int HCLAID_WINDOW_SLICE_HORZ = 54281;
        public const int HCLAID_WINDOW_SLICE_VERT = 54282;
        public const int HCLAID_WINDOW_SLICE_ALL = 54283;
        public const int HCLAID_WINDOW_LIST = 54285;
        public const int HCLAID_OPEN_WINDOW_LIST = 54286;
        public const int HCLAID_WINDOW_FIX_MENU = 54288;
        public const int HCLAID_WINDOW_FIX_MSO2010_MENU = 54289;
        public const int HCLAID_WINDOW_ARRANGE_MENU = 54290;
        public const int HCLAID_WINDOW_TAB_MENU = 54291;
        public const int HCLAID_WINDOW_SLICE_MENU = 54292;
        /// <summary>
        /// HCLAID_HELP is 40960, the same as HNCAID_HELP_CONTENTS and HNCAID_COMMON_START. The
        /// other help and info ids start at 54305; 54304, 54308 and 54312 have no name.
        /// </summary>
        public const int HCLAID_HELP = 40960;
        public const int HCLAID_HELP_SEARCH = 54305;
        public const int HCLAID_WEB_INFO_HELP = 54306;
        public const int HCLAID_WEB_INFO = 54307;
        public const int HCLAID_WEB_INFO_TELVENIA = 54309;
        public const int HCLAID_WEB_INFO_REGIST = 54310;
        public const int HCLAID_NEXCEL_INFO = 54311;
        public const int HCLAID_APP_UPDATE = 54313;
        public const int HCLAID_WEB_BUY_INFO = 54314;
        public const int HCLAID_HELP_DRAMEZA = 54315;
        public const int HCLAID_NEXCELVIEWER_INFO = 54316;
        public const int HCLAID_WEB_TORROLIX_INFO = 54317;
        /// <summary>
        /// The sheet navigation ids run 54336..54343. Each NEXT or PREV id has a WITHSHIFT twin one
        /// above it (54339/54340, 54341/54342).
        /// </summary>
        public const int HCLAID_SHEET_GROUP_CANCEL = 54336;
        public const int HCLAID_SELECT_ALL_SHEETS = 54337;
        public const int HCLAID_SHEET_CHECK_CODE = 54338;
        public const int HCLAID_NEXT_SHEET = 54339;
        public const int HCLAID_NEXT_SHEET_WITHSHIFT = 54340;
        public const int HCLAID_PREV_SHEET = 54341;
        public const int HCLAID_PREV_SHEET_WITHSHIFT = 54342;
        public const int HCLAID_NEXT_SHEET_CONTINUOUS = 54343;
        /// <summary>
        /// The pivot ids run 54352..54383 with only 54366 unnamed. HNCAID_PIVOT_SUMMARY_MENU
        /// (54394) has the HNCAID prefix but sits among the memo ids, between HCLAID_SHOWALL_MEMO
        /// (54393) and the memo id at 54395.
        /// </summary>
        public const int HCLAID_PIVOT_CHART = 54352;
        public const int HCLAID_PIVOT_LAYOUT = 54353;
        public const int HCLAID_PIVOT_WIZARD = 54354;
        public const int HCLAID_PIVOT_REFRESH_SRCDATA = 54355;
        public const int HCLAID_PIVOT_FORMULA_FIELD = 54356;
        public const int HCLAID_PIVOT_FORMULA_ITEM = 54357;
        public const int HCLAID_PIVOT_FORMULA_ORDER = 54358;
        public const int HCLAID_PIVOT_FIELD_SETTING = 54359;
        public const int HCLAID_PIVOT_TABLE_OPTION = 54360;
        public const int HCLAID_PIVOT_BUTTON_LIST = 54361;
        public const int HCLAID_PIVOT_ITEM_HIDE = 54362;
        public const int HCLAID_PIVOT_SOURCE_REPORT = 54363;
        public const int HCLAID_PIVOT_FIELD_LIST = 54364;
        public const int HCLAID_PIVOT_WS_FIELD_SETTING = 54365;
        public const int HCLAID_PIVOT_HIDE_DETAIL = 54367;
        public const int HCLAID_PIVOT_SHOW_DETAIL = 54368;
        public const int HCLAID_PIVOT_SHOW_FIELD_HEADER = 54369;
        public const int HCLAID_PIVOT_GROUP = 54370;
        public const int HCLAID_PIVOT_UNGROUP = 54371;
        public const int HCLAID_PIVOT_GROUP_FIELD = 54372;
        public const int HCLAID_PIVOT_EDIT_FIELD_NAME = 54373;
        public const int HCLAID_PIVOT_EDIT_ITEM_NAME = 54374;
        public const int HCLAID_PIVOT_EDIT_TABLE_NAME = 54375;
        /// <summary>
        /// ASCENT (54376) and DESCENT (54377) come before HCLAID_PIVOT_SORT (54378). The total ids
        /// at 54379..54381 then run ROW_SUM, COL_SUM and the menu.
        /// </summary>
        public const int HCLAID_PIVOT_SORT_ASCENT = 54376;
        public const int HCLAID_PIVOT_SORT_DESCENT = 54377;
        public const int HCLAID_PIVOT_SORT = 54378;
        public const int HCLAID_PIVOT_TOTAL_ROW_SUM = 54379;
        public const int HCLAID_PIVOT_TOTAL_COL_SUM = 54380;
        public const int HCLAID_PIVOT_TOTAL_SUM_MENU = 54381;
        public const int HCLAID_PIVOT_NUMGROUP = 54382;
        public const int HCLAID_PIVOT_DATA_FORMAT = 54383;
        public const int HNCAID_PIVOT_SUMMARY_MENU = 54394;
        /// <summary>
        /// The memo ids take 54384..54393 and 54395. HCLAID_FORMAT_CELL_BORDER_RTL (54396) follows,
        /// then the text-direction ids at 54397..54400.
        /// </summary>
        public const int HCLAID_INSERT_MEMO = 54384;
        public const int HCLAID_INSERT_MEMO_TB = 54385;
        public const int HCLAID_DELETE_MEMO = 54386;
        public const int HCLAID_EDIT_MEMO = 54387;
        public const int HCLAID_PREV_MEMO = 54388;
        public const int HCLAID_NEXT_MEMO = 54389;
        public const int HCLAID_SHOWHIDE_MEMO = 54390;
        public const int HCLAID_SHOWHIDE_CURRENT_MEMO = 54391;
        public const int HCLAID_SHOWHIDE_MEMO_TB = 54392;
        public const int HCLAID_SHOWALL_MEMO = 54393;
        public const int HCLAID_INSERT_MEMO_TB_MSO2010 = 54395;
        public const int HCLAID_FORMAT_CELL_BORDER_RTL = 54396;
        public const int HCLAID_TEXT_DIRECTION = 54397;
        public const int HCLAID_TEXT_DIRECTION_LTR = 54398;
        public const int HCLAID_TEXT_DIRECTION_RTL = 54399;
        public const int HCLAID_TEXT_DIRECTION_CONTEXT = 54400;
        /// <summary>
        /// The text-rotation ids 54410..54414 are contiguous. 54401, 54408 and 54409 have no name,
        /// and the object ids at 54402..54407 sit between the text-direction ids and these.
        /// </summary>
        public const int HCLAID_TEXT_ROTATION_ANGLE_CC = 54410;
        public const int HCLAID_TEXT_ROTATION_ANGLE_CLOCK = 54411;
        public const int HCLAID_TEXT_ROTATION_VER_TEXT = 54412;
        public const int HCLAID_TEXT_ROTATION_ROTATE_TEXT_UP = 54413;
        public const int HCLAID_TEXT_ROTATION_ROTATE_TEXT_DOWN = 54414;
        /// <summary>
        /// HCLAID_GROBJ_SELECTOBJ is 45575, in the HNCAID_COMMONAPP span and far from the other
        /// GROBJ ids. CAMERA, ALLOTEMENT and ALIGN take 54428..54430.
        /// </summary>
        public const int HCLAID_GROBJ_SELECTOBJ = 45575;
        public const int HCLAID_GROBJ_CAMERA = 54428;
        public const int HCLAID_GROBJ_ALLOTEMENT = 54429;
        public const int HCLAID_GROBJ_ALIGN = 54430;
        public const int HCLAID_DRAWING_OBJ_RATIO_FIXED = 54440;
        /// <summary>
        /// The four layer-order ids 54403..54406 run BRINGTOTOP, SENDTOBOTTOM, BRINGTOFRONT,
        /// SENDTOBACK, so each SEND id is one above the matching BRING id.
        /// </summary>
        public const int HCLAID_GROBJ_PROPERTY = 54402;
        public const int HCLAID_GROBJ_BRINGTOTOP = 54403;
        public const int HCLAID_GROBJ_SENDTOBOTTOM = 54404;
        public const int HCLAID_GROBJ_BRINGTOFRONT = 54405;
        public const int HCLAID_GROBJ_SENDTOBACK = 54406;
        /// <summary>
        /// HCLAID_INSERT_SCREENTSHOT_IMAGE (54407) follows the layer-order ids directly.
        /// </summary>
        public const int HCLAID_INSERT_SCREENTSHOT_IMAGE = 54407;
        /// <summary>
        /// 54415 has no name. HCLAID_PROPERTY_DLG takes 54416 and HCLAID_OBJ_CHAR_PROPERTY_DLG
        /// takes 54418.
        /// </summary>
        public const int HCLAID_PROPERTY_DLG = 54416;
        public const int HCLAID_OBJ_CHAR_PROPERTY_DLG = 54418;
        /// <summary>
        /// HCLAID_EDIT_TEXTBOX (54547) sits one below the conditional-format ids, which begin at
        /// 54548.
        /// </summary>
        public const int HCLAID_EDIT_TEXTBOX = 54547;
        /// <summary>
        /// HCLAID_FORMAT_CONDITIONALFORMAT_MENU (54548) is followed by seven MENU_ ids at
        /// 54549..54555 and the manager at 54556. The entries belonging to each group come after
        /// these, starting with the STRESS entries at 54557..54564.
        /// </summary>
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU = 54548;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS = 54549;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM = 54550;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DATABAR = 54551;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION = 54552;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON = 54553;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_NEW = 54554;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DELETEMENU = 54555;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_MANAGER = 54556;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_GREATER = 54557;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_SMALLER = 54558;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_BETWEEN = 54559;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_SAME = 54560;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_INCLUDETEXT = 54561;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_DATE = 54562;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_DUPLICATE = 54563;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_ETC = 54564;
        /// <summary>
        /// The top/bottom entries 54565..54571 are contiguous and end with the ETC entry.
        /// </summary>
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_TOP10 = 54565;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_TOP10PERCENT = 54566;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_BOTTOM10 = 54567;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_BOTTOM10PERCENT = 54568;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_OVEREVERAGE = 54569;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_UNDEREVERAGE = 54570;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_ETC = 54571;
        /// <summary>
        /// The data-bar entries are split. Entries 1..6 take 54572..54577 and ETC takes 54578, but
        /// entries 7..12 take 54617..54622, after the delete entries. DATABAR_n is 54571 + n for n
        /// up to 6 and 54610 + n for n from 7 to 12, so DATABAR_7 is 54617, not 54578.
        /// </summary>
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_1 = 54572;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_2 = 54573;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_3 = 54574;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_4 = 54575;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_5 = 54576;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_6 = 54577;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_7 = 54617;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_8 = 54618;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_9 = 54619;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_10 = 54620;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_11 = 54621;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_12 = 54622;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_ETC = 54578;
        /// <summary>
        /// Unlike the data bars, all twelve gradation entries are contiguous. GRADATION_n is 54578
        /// + n (n = 12 gives 54590), and GRADATION_ETC follows at 54591.
        /// </summary>
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_1 = 54579;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_2 = 54580;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_3 = 54581;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_4 = 54582;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_5 = 54583;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_6 = 54584;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_7 = 54585;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_8 = 54586;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_9 = 54587;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_10 = 54588;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_11 = 54589;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_12 = 54590;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_ETC = 54591;
        /// <summary>
        /// The twenty icon-set entries run 54592..54611, so ICON_n is 54591 + n (ICON_20 is 54611).
        /// ICON_ETC takes 54612.
        /// </summary>
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_1 = 54592;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_2 = 54593;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_3 = 54594;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_4 = 54595;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_5 = 54596;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_6 = 54597;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_7 = 54598;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_8 = 54599;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_9 = 54600;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_10 = 54601;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_11 = 54602;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_12 = 54603;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_13 = 54604;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_14 = 54605;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_15 = 54606;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_16 = 54607;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_17 = 54608;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_18 = 54609;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_19 = 54610;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_20 = 54611;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_ETC = 54612;
        /// <summary>
        /// The four delete entries 54613..54616 sit just below the second data-bar group at
        /// 54617..54622. HCLAID_TOOLBAR_FORMAT_CONDITIONALFORMAT_MENU_MANAGER (54623) is distinct
        /// from the manager id 54556.
        /// </summary>
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DELETEMENU_SELECTCELL = 54613;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DELETEMENU_SHEET = 54614;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DELETEMENU_THISTABLE = 54615;
        public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DELETEMENU_THISPIVOTTABLE = 54616;
        public const int HCLAID_TOOLBAR_FORMAT_CONDITIONALFORMAT_MENU_MANAGER = 54623;
        /// <summary>
        /// HCLAID_FORMAT_CELL_PATTERN (54864) heads nineteen pattern ids at 54865..54883, from
        /// PATTERN_NONE to PATTERN_CRISS_CROSS, and HCLAID_FORMAT_CELL_PATTERN_COLOR ends the run
        /// at 54884. The n-th pattern in declaration order, counting from 1, is 54864 + n.
        /// </summary>
        public const int HCLAID_FORMAT_CELL_PATTERN = 54864;
        public const int HCLAID_FORMAT_CELL_PATTERN_NONE = 54865;
        public const int HCLAID_FORMAT_CELL_PATTERN_SOLID = 54866;
        public const int HCLAID_FORMAT_CELL_PATTERN_GRAY75 = 54867;
        public const int HCLAID_FORMAT_CELL_PATTERN_GRAY50 = 54868;
        public const int HCLAID_FORMAT_CELL_PATTERN_GRAY25 = 54869;
        public const int HCLAID_FORMAT_CELL_PATTERN_GRAY16 = 54870;
        public const int HCLAID_FORMAT_CELL_PATTERN_GRAY8 = 54871;
        public const int HCLAID_FORMAT_CELL_PATTERN_HORZ = 54872;
        public const int HCLAID_FORMAT_CELL_PATTERN_VERT = 54873;
        public const int HCLAID_FORMAT_CELL_PATTERN_DOWN = 54874;
        public const int HCLAID_FORMAT_CELL_PATTERN_UP = 54875;
        public const int HCLAID_FORMAT_CELL_PATTERN_CHECKER = 54876;
        public const int HCLAID_FORMAT_CELL_PATTERN_SEMIGRAY75 = 54877;
        public const int HCLAID_FORMAT_CELL_PATTERN_LIGHT_HORZ = 54878;
        public const int HCLAID_FORMAT_CELL_PATTERN_LIGHT_VERT = 54879;
        public const int HCLAID_FORMAT_CELL_PATTERN_LIGHT_DOWN = 54880;
        public const int HCLAID_FORMAT_CELL_PATTERN_LIGHT_UP = 54881;
        public const int HCLAID_FORMAT_CELL_PATTERN_GRID = 54882;
        public const int HCLAID_FORMAT_CELL_PATTERN_CRISS_CROSS = 54883;
        public const int HCLAID_FORMAT_CELL_PATTERN_COLOR = 54884;
        /// <summary>
        /// The object position ids 54912..54915 are contiguous. 54916 has no name, and
        /// HCLAID_DRAWING_OBJ_PRINT is 54917.
        /// </summary>
        public const int HCLAID_DRAWING_OBJ_POS_MENU = 54912;
        public const int HCLAID_DRAWING_OBJ_POS_CHANGE_ALL = 54913;
        public const int HCLAID_DRAWING_OBJ_POS_CHANGE_ONLY = 54914;
        public const int HCLAID_DRAWING_OBJ_POS_CHANGE_NOTHING = 54915;
        public const int HCLAID_DRAWING_OBJ_PRINT = 54917;
        /// <summary>
        /// The advanced-border ids run 54944..54946, skip 54947 and 54948, run 54949..54951, skip
        /// 54952 and 54953, and end at 54954.
        /// </summary>
        public const int HCLAID_DRAW_ADVBORDER_MENU = 54944;
        public const int HCLAID_DRAW_ADVBORDER_NO_INSIDE = 54945;
        public const int HCLAID_DRAW_ADVBORDER_WITH_INSIDE = 54946;
        public const int HCLAID_ERASE_ADVBORDER = 54949;
        public const int HCLAID_ADVBORDER_TYPE = 54950;
        public const int HCLAID_ADVBORDER_COLOR = 54951;
        public const int HCLAID_ADVBORDER_OTHER = 54954;
        /// <summary>
        /// The form ids run 54960..54972 without gaps. Nine control ids come first, from the push
        /// button at 54960 to the group box at 54968, followed by the property, code, menu and
        /// list-item ids.
        /// </summary>
        public const int HCLAID_FORM_PUSHBUTTON = 54960;
        public const int HCLAID_FORM_CHECKBOX = 54961;
        public const int HCLAID_FORM_COMBOBOX = 54962;
        public const int HCLAID_FORM_RADIOBUTTON = 54963;
        public const int HCLAID_FORM_LISTBOX = 54964;
        public const int HCLAID_FORM_SCROLLBAR = 54965;
        public const int HCLAID_FORM_SPIN = 54966;
        public const int HCLAID_FORM_LABEL = 54967;
        public const int HCLAID_FORM_GROUPBOX = 54968;
        public const int HCLAID_FORM_CONTROL_PROPERTY = 54969;
        public const int HCLAID_FORM_CODE_EDIT = 54970;
        public const int HCLAID_FORM_MENU = 54971;
        public const int HCLAID_FORM_LISTITEMS = 54972;
        /// <summary>
        /// The wordshop ids between 54992 and 55019 mix HCLAID and HSLAID prefixes in one numeric
        /// run. 54997, 55007, 55009, 55016 and 55017 have no name.
        /// </summary>
        public const int HCLAID_WORDSHOP_INSERT = 54992;
        public const int HSLAID_INSERT_WORDSHOP = 54993;
        public const int HSLAID_INSERT_WORDSHOP_TB = 54994;
        public const int HSLAID_TEXTEDIT_WORDSHOP = 54995;
        public const int HCLAID_WORDSHOP_COLLECTION = 54996;
        public const int HCLAID_WORDSHOP_DRAWING = 54998;
        public const int HCLAID_WORDSHOP_DRAWING_EX = 54999;
        public const int HCLAID_WORDSHOP_FORMAT = 55000;
        public const int HCLAID_WORDSHOP_FORMAT_FONT = 55001;
        public const int HCLAID_WORDSHOP_FORMAT_FONT_HEIGHT = 55002;
        public const int HSLAID_WORDSHOP_FONT_BOLD = 55003;
        public const int HSLAID_WORDSHOP_FONT_ITALIC = 55004;
        public const int HSLAID_WORDSHOPSTYLE_IMAGE_GROUP_UI = 55005;
        public const int HCLAID_WORDSHOP_STYLE_EDIT_EX = 55006;
        public const int HSLAID_TEMPLATE_WORDSHOP = 55008;
        public const int HSLAID_CHANGE_WORDSHOP_STYLE = 55010;
        public const int HSLAID_CHANGE_WORDSHOPSTYLE_GROUP_UI = 55011;
        public const int HSLAID_TBOX_WORDSHOPFORM_IMAGE_GROUP = 55012;
        public const int HSLAID_TBOX_WORDSHOP_FORMS = 55013;
        public const int HSLAID_WORDSHOP_FACE_NAME = 55014;
        public const int HSLAID_WORDSHOP_FONT_SIZE = 55015;
        public const int HSLAID_WORDSHOP_WIDTH_UI = 55018;
        public const int HSLAID_WORDSHOP_HEIGHT_UI = 55019;
        /// <summary>
        /// These four names end in an underscore and take 55693..55696, far from the wordshop run.
        /// Two of them differ from earlier names only by that trailing underscore:
        /// HCLAID_WORDSHOP_FORMAT_FONT is 55001 and HCLAID_WORDSHOP_FORMAT_FONT_ is 55696.
        /// </summary>
        public const int HCLAID_CHANGE_WORDSHOP_STYLE_ = 55693;
        public const int HCLAID_CHANGE_WORDSHOP_FORM_ = 55694;
        public const int HCLAID_WORDSHOP_FORMAT_FONT_HEIGHT_ = 55695;
        public const int HCLAID_WORDSHOP_FORMAT_FONT_ = 55696;
        /// <summary>
        /// The hyperlink ids 55104..55106 run OPEN, EDIT, REMOVE.
        /// </summary>
        public const int HCLAID_HYPERLINK_OPEN = 55104;
        public const int HCLAID_HYPERLINK_EDIT = 55105;
        public const int HCLAID_HYPERLINK_REMOVE = 55106;
        /// <summary>
        /// The sparkline ids run 55648..55692 with only 55681 unnamed.
        /// HCLAID_SPARKLINE_GROUP_AXIS_H, _VMIN and _VMAX (55688..55690) are declared after the
        /// matching entries at 55670..55679 and are not adjacent to them.
        /// </summary>
        public const int HCLAID_SPARKLINE_DATAEDIT = 55648;
        public const int HCLAID_SPARKLINE_DATAEDIT_GROUPANDDATA = 55649;
        public const int HCLAID_SPARKLINE_DATAEDIT_SINGLEDATA = 55650;
        public const int HCLAID_SPARKLINE_DATAEDIT_HIDEEMPTY = 55651;
        public const int HCLAID_SPARKLINE_TYPEEDIT_LINE = 55652;
        public const int HCLAID_SPARKLINE_TYPEEDIT_COLUMN = 55653;
        public const int HCLAID_SPARKLINE_TYPEEDIT_STACK = 55654;
        public const int HCLAID_SPARKLINE_CHECK_HIGH = 55655;
        public const int HCLAID_SPARKLINE_CHECK_LOW = 55656;
        public const int HCLAID_SPARKLINE_CHECK_NEGATIVE = 55657;
        public const int HCLAID_SPARKLINE_CHECK_FIRST = 55658;
        public const int HCLAID_SPARKLINE_CHECK_LAST = 55659;
        public const int HCLAID_SPARKLINE_CHECK_MARKERS = 55660;
        public const int HCLAID_SPARKLINE_STYLE_SET = 55661;
        public const int HCLAID_SPARKLINE_STYLE_SERIESCOLOR = 55662;
        public const int HCLAID_SPARKLINE_STYLE_MARKERS_NEGATIVECOLOR = 55663;
        public const int HCLAID_SPARKLINE_STYLE_MARKERS_MARKERCOLOR = 55664;
        public const int HCLAID_SPARKLINE_STYLE_MARKERS_HIGHCOLOR = 55665;
        public const int HCLAID_SPARKLINE_STYLE_MARKERS_LOWCOLOR = 55666;
        public const int HCLAID_SPARKLINE_STYLE_MARKERS_FIRSTCOLOR = 55667;
        public const int HCLAID_SPARKLINE_STYLE_MARKERS_LASTCOLOR = 55668;
        public const int HCLAID_SPARKLINE_GROUP_AXIS = 55669;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_H_NORMAL = 55670;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_H_DATE = 55671;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_H_SHOWAXIS = 55672;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_H_RTOL = 55673;
        /// <summary>
        /// The VMIN and VMAX entries each run AUTO, SAME, MANUAL (55674..55676 and 55677..55679),
        /// so each VMAX entry is its VMIN entry plus 3.
        /// </summary>
        public const int HCLAID_SPARKLINE_GROUP_AXIS_VMIN_AUTO = 55674;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_VMIN_SAME = 55675;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_VMIN_MANUAL = 55676;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_VMAX_AUTO = 55677;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_VMAX_SAME = 55678;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_VMAX_MANUAL = 55679;
        public const int HCLAID_SPARKLINE_GROUP_SETGROUP = 55680;
        public const int HCLAID_SPARKLINE_GROUP_DEGROUP = 55682;
        public const int HCLAID_SPARKLINE_GROUP_DELETE = 55683;
        public const int HCLAID_SPARKLINE_GROUP_DELETE_CURRENT = 55684;
        public const int HCLAID_SPARKLINE_GROUP_DELETE_GROUP = 55685;
        public const int HCLAID_SPARKLINE_STYLE_MARKERSCOLOR = 55686;
        public const int HCLAID_SPARKLINE_DATAEDIT_ROWCOLFLIP = 55687;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_H = 55688;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_VMIN = 55689;
        public const int HCLAID_SPARKLINE_GROUP_AXIS_VMAX = 55690;
        public const int HCLAID_SPARKLINE_STYLE_LINE_MENU = 55691;
        public const int HCLAID_SPARKLINE_STYLE_LINE_MANUAL = 55692;
        /// <summary>
        /// 55120..55125 hold six ids with no gap.
        /// </summary>
        public const int HCLAID_MOVETO_ACTIVE_CELL = 55120;
        public const int HCLAID_WORKBOOK_RESTORE = 55121;
        public const int HCLAID_NEXT_PANE = 55122;
        public const int HCLAID_PREV_PANE = 55123;
        public const int HCLAID_CURRENT_RANGE = 55124;
        public const int HCLAID_SELECT_RANGE = 55125;
        /// <summary>
        /// The workspace ids (55264..55269) and the workspace view ids (55271..55278) are parallel
        /// lists: each view id is 7 above its workspace id, so clipart 55265 pairs with view
        /// clipart 55272. HCLAID_WS_VIEW_PIVOT and HCLAID_WS_VIEW_TALRETEC_COMM have no workspace
        /// counterpart.
        /// </summary>
        public const int HCLAID_WS_START = 55264;
        /// <summary>
        /// HCLAID_WS_START itself is not a workspace value. The first workspace id is WS_START + 1
        /// (55265), and the view ids likewise begin at HCLAID_WS_VIEW_START + 1 (55272). 55270 has
        /// no name.
        /// </summary>
        public const int HCLAID_WS_CLIPART = 55265;
        public const int HCLAID_WS_CLIPBOARD = 55266;
        public const int HCLAID_WS_NEXCELDIC = 55267;
        public const int HCLAID_WS_ACTION = 55268;
        public const int HCLAID_WS_WORKMEMO = 55269;
        public const int HCLAID_WS_VIEW_START = 55271;
        public const int HCLAID_WS_VIEW_CLIPART = 55272;
        public const int HCLAID_WS_VIEW_CLIPBOARD = 55273;
        public const int HCLAID_WS_VIEW_NEXCELDIC = 55274;
        public const int HCLAID_WS_VIEW_ACTION = 55275;
        public const int HCLAID_WS_VIEW_WORKMEMO = 55276;
        /// <summary>
        /// 55279 has no name, and HCLAID_FRAME_CUSTOMIZE_TOOLBAR takes 55280 right after the view
        /// list.
        /// </summary>
        public const int HCLAID_WS_VIEW_PIVOT = 55277;
        public const int HCLAID_WS_VIEW_TALRETEC_COMM = 55278;
        /// <summary>
        /// HCLAID_FRAME_CUSTOMIZE_TOOLBAR is 55280, not the 24103 of
        /// HNCAID_FRAME_CUSTOMIZE_TOOLBAR. HCLAID_FRAME_CUSTOMIZE_THEME, by contrast, keeps the
        /// HNCAID value 24104, so the two HCLAID CUSTOMIZE names lie in different spans.
        /// </summary>
        public const int HCLAID_FRAME_CUSTOMIZE_TOOLBAR = 55280;
        /// <summary>
        /// The shade steps run NONE 55296, INC01..INC06 at 55297..55302 and DEC01..DEC06 at
        /// 55303..55308. INCn is 55296 + n and DECn is 55302 + n, so DEC04 is 55306.
        /// </summary>
        public const int HCLAID_FORMAT_CELL_SHADE_NONE = 55296;
        public const int HCLAID_FORMAT_CELL_SHADE_INC01 = 55297;
        public const int HCLAID_FORMAT_CELL_SHADE_INC02 = 55298;
        public const int HCLAID_FORMAT_CELL_SHADE_INC03 = 55299;
        public const int HCLAID_FORMAT_CELL_SHADE_INC04 = 55300;
        public const int HCLAID_FORMAT_CELL_SHADE_INC05 = 55301;
        public const int HCLAID_FORMAT_CELL_SHADE_INC06 = 55302;
        public const int HCLAID_FORMAT_CELL_SHADE_DEC01 = 55303;
        public const int HCLAID_FORMAT_CELL_SHADE_DEC02 = 55304;
        public const int HCLAID_FORMAT_CELL_SHADE_DEC03 = 55305;
        public const int HCLAID_FORMAT_CELL_SHADE_DEC04 = 55306;
        public const int HCLAID_FORMAT_CELL_SHADE_DEC05 = 55307;
        public const int HCLAID_FORMAT_CELL_SHADE_DEC06 = 55308;
        /// <summary>
        /// The smart-table ids run 55312..55329 without gaps. 55330..55332 have no name, and the
        /// three smart-filter ids take 55333..55335.
        /// </summary>
        public const int HCLAID_DATA_SMART_TABLE_MENU = 55312;
        public const int HCLAID_DATA_SMART_TABLE_INSERT = 55313;
        public const int HCLAID_DATA_SMART_TABLE_RESIZE = 55314;
        public const int HCLAID_DATA_SMART_TABLE_TO_RANGE = 55315;
        public const int HCLAID_DATA_SMART_TABLE_TO_PIVOT = 55316;
        public const int HCLAID_DATA_SMART_TABLE_HEADER_ROW = 55317;
        public const int HCLAID_DATA_SMART_TABLE_SUM_ROW = 55318;
        public const int HCLAID_DATA_SMART_TABLE_FIRST_COL = 55319;
        public const int HCLAID_DATA_SMART_TABLE_LAST_COL = 55320;
        public const int HCLAID_DATA_SMART_TABLE_STRIPE_COL = 55321;
        public const int HCLAID_DATA_SMART_TABLE_STRIPE_ROW = 55322;
        public const int HCLAID_DATA_SMART_TABLE_REFRESH = 55323;
        public const int HCLAID_DATA_SMART_TABLE_NAME = 55324;
        public const int HCLAID_DATA_SMART_TABLE_OPTIMIZE = 55325;
        public const int HCLAID_DATA_SMART_TABLE_STYLE = 55326;
        public const int HCLAID_DATA_SMART_TABLE_STYLE_OPTION_MENU = 55327;
        public const int HCLAID_DATA_SMART_TABLE_CHANGE_NAME = 55328;
        public const int HCLAID_DATA_SMART_TABLE_SET_SUM = 55329;
        public const int HCLAID_DATA_SMART_FILTER_REMOVE = 55333;
        public const int HCLAID_DATA_SMART_FILTER_CUSTOM = 55334;
        public const int HCLAID_DATA_SMART_FILTER_TOP10 = 55335;
        /// <summary>
        /// HCLAID_AUTOMATION_APPLICATION_INPUTBOX (55344) stands alone between the smart-filter ids
        /// and the table-format ids at 55552.
        /// </summary>
        public const int HCLAID_AUTOMATION_APPLICATION_INPUTBOX = 55344;
        /// <summary>
        /// The table-format ids run 55552..55560 without gaps.
        /// </summary>
        public const int HCLAID_FORMAT_TABLE_RANGE = 55552;
        public const int HCLAID_FORMAT_TABLE_CANCEL = 55553;
        public const int HCLAID_FORMAT_TABLE_TO_PIVOT = 55554;
        public const int HCLAID_FORMAT_TABLE_REMOVE_DUP = 55555;
        public const int HCLAID_FORMAT_TABLE_SUMMARY_ROW = 55556;
        public const int HCLAID_FORMAT_TABLE_INSERT_ROW_BOTTOM = 55557;
        public const int HCLAID_FORMAT_TABLE_INSERT_COL_RIGHT = 55558;
        public const int HCLAID_FORMAT_TABLE_DELETE_ROW = 55559;
        public const int HCLAID_FORMAT_TABLE_DELETE_COL = 55560;
        /// <summary>
        /// The ids at 33776..33781 lie far below the frame-action span but inside
        /// HCLAID_ACTION_BEGIN..END, and HSLAID and HCLAID prefixes share the run.
        /// </summary>
        public const int HSLAID_ORDER_CATALOG = 33776;
        public const int HSLAID_ALIGN_CATALOG = 33777;
        public const int HSLAID_ROTATION_CATALOG = 33778;
        public const int HCLAID_SHAPE_DEFAULT_PROPERTY = 33779;
        public const int HCLAID_SHAPE_DEFAULT_PROPERTY_UI = 33780;
        public const int HCLAID_WIDGET_PROPERTY = 33781;
        /// <summary>
        /// 55632..55636 are contiguous. 55637..55647 have no name, and the sparkline ids start at
        /// 55648.
        /// </summary>
        public const int HCLAID_FORMAT_CELLS_MENU = 55632;
        public const int HCLAID_FORMAT_CELL_SIZE = 55633;
        public const int HCLAID_FORMAT_VISIBILITY = 55634;
        public const int HCLAID_FORMAT_ORGANIZE_SHEETS = 55635;
        public const int HCLAID_FORMAT_PROTECTION = 55636;
        /// <summary>
        /// The character-shape ids run 34048..34057, skip 34058..34063, and resume at 34064 with
        /// ENGRAVE.
        /// </summary>
        public const int HCLAID_CHAR_SHAPE = 34048;
        public const int HCLAID_CHAR_SHAPE_DIALOG = 34049;
        public const int HCLAID_CHAR_SHAPE_NORMAL = 34050;
        public const int HCLAID_CHAR_SHAPE_BOLD = 34051;
        public const int HCLAID_CHAR_SHAPE_ITALIC = 34052;
        public const int HCLAID_CHAR_SHAPE_UNDERLINE = 34053;
        public const int HCLAID_CHAR_SHAPE_SMALL_CAPS = 34054;
        public const int HCLAID_CHAR_SHAPE_OUTLINE = 34055;
        public const int HCLAID_CHAR_SHAPE_SHADOW = 34056;
        public const int HCLAID_CHAR_SHAPE_EMBOSS = 34057;
        public const int HCLAID_CHAR_SHAPE_ENGRAVE = 34064;
        public const int HCLAID_CHAR_SHAPE_SUPERSCRIPT = 34065;
        public const int HCLAID_CHAR_SHAPE_SUBSCRIPT = 34066;
        public const int HCLAID_CHAR_SHAPE_HEIGHT_INCREASE = 34067;
        public const int HCLAID_CHAR_SHAPE_HEIGHT_DECREASE = 34068;
        public const int HCLAID_CHAR_SHAPE_WIDTH_INCREASE = 34069;
        public const int HCLAID_CHAR_SHAPE_WIDTH_DECREASE = 34070;
        public const int HCLAID_CHAR_SHAPE_SPACING_INCREASE = 34071;
        public const int HCLAID_CHAR_SHAPE_SPACING_DECREASE = 34072;
        public const int HCLAID_CHAR_SHAPE_NEXT_FACENAME = 34073;
        public const int HCLAID_CHAR_SHAPE_PREV_FACENAME = 34074;
        public const int HCLAID_CHAR_SHAPE_SUPER_SUB_SCRIPT = 34075;
        /// <summary>
        /// The eight text colours are not evenly spaced. BLACK, RED, BLUE and VIOLET take
        /// 34076..34079, 34080 and 34081 have no name, and GREEN, YELLOW, BLUISH and WHITE take
        /// 34082..34085. The i-th colour in declaration order, counting from 0, is 34076 + i for i
        /// up to 3 and 34078 + i for i from 4 to 7; GREEN is 34078 + 4 = 34082.
        /// </summary>
        public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_BLACK = 34076;
        public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_RED = 34077;
        public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_BLUE = 34078;
        public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_VIOLET = 34079;
        public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_GREEN = 34082;
        public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_YELLOW = 34083;
        public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_BLUISH = 34084;
        public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_WHITE = 34085;
        /// <summary>
        /// 34112..34115 hold the language, typeface, height and text-colour ids; 34086..34111 have
        /// no name.
        /// </summary>
        public const int HCLAID_CHAR_SHAPE_LANGUAGE = 34112;
        public const int HCLAID_CHAR_SHAPE_TYPEFACE = 34113;
        public const int HCLAID_CHAR_SHAPE_HEIGHT = 34114;
        public const int HCLAID_CHAR_SHAPE_TEXTCOLOR = 34115;
        /// <summary>
        /// The paragraph-shape ids start with 34128 and 34129, then the alignments at 34144..34151
        /// with JUSTIFY first. The cell alignment ids at 53968 use a different order, with LEFT
        /// first and JUSTIFY far away at 53997.
        /// </summary>
        public const int HCLAID_PARA_SHAPE = 34128;
        public const int HCLAID_PARA_SHAPE_DIALOG = 34129;
        public const int HCLAID_PARA_SHAPE_ALIGN_JUSTIFY = 34144;
        public const int HCLAID_PARA_SHAPE_ALIGN_LEFT = 34145;
        public const int HCLAID_PARA_SHAPE_ALIGN_CENTER = 34146;
        public const int HCLAID_PARA_SHAPE_ALIGN_RIGHT = 34147;
        public const int HCLAID_PARA_SHAPE_ALIGN_FIT = 34148;
        public const int HCLAID_PARA_SHAPE_ALIGN_DIV = 34149;
        public const int HCLAID_PARA_SHAPE_ALIGN_FITCELL = 34150;
        public const int HCLAID_PARA_SHAPE_TEXT_DIRECTION = 34151;
        /// <summary>
        /// The margin, indent and line-spacing ids run 34162..34172 without gaps. Each margin pair
        /// puts INCREASE before DECREASE, but the line-spacing pair puts DECREASE (34169) before
        /// INCREASE (34170).
        /// </summary>
        public const int HCLAID_PARA_SHAPE_INCREASE_LEFT_MARGIN = 34162;
        public const int HCLAID_PARA_SHAPE_DECREASE_LEFT_MARGIN = 34163;
        public const int HCLAID_PARA_SHAPE_INCREASE_RIGHT_MARGIN = 34164;
        public const int HCLAID_PARA_SHAPE_DECREASE_RIGHT_MARGIN = 34165;
        public const int HCLAID_PARA_SHAPE_INDENT_AT_CARET = 34166;
        public const int HCLAID_PARA_SHAPE_INDENT_NEGATIVE = 34167;
        public const int HCLAID_PARA_SHAPE_INDENT_POSITIVE = 34168;
        public const int HCLAID_PARA_SHAPE_DECREASE_LINESPACING = 34169;
        public const int HCLAID_PARA_SHAPE_INCREASE_LINESPACING = 34170;
        public const int HCLAID_PARA_SHAPE_INCREASE_MARGIN = 34171;
        public const int HCLAID_PARA_SHAPE_DECREASE_MARGIN = 34172;
        /// <summary>
        /// The numbering ids take 34192 and 34193, leave 34194..34196 unnamed, and then run
        /// 34197..34205 without gaps.
        /// </summary>
        public const int HCLAID_PARA_NUMBER_BULLET = 34192;
        public const int HCLAID_OUTLINE_NUMBER = 34193;
        public const int HCLAID_PARA_NUMBER_BULLET_LEVELUP = 34197;
        public const int HCLAID_PARA_NUMBER_BULLET_LEVELDOWN = 34198;
        public const int HCLAID_PUT_PARA_NUMBER = 34199;
        public const int HCLAID_PUT_BULLET = 34200;
        public const int HCLAID_PUT_OUTLINE_NUMBER = 34201;
        public const int HCLAID_GETDEFAULT_PARA_NUMBER = 34202;
        public const int HCLAID_GETDEFAULT_BULLET = 34203;
        public const int HCLAID_STYLE_PARA_NUMBER_BULLET = 34204;
        public const int HCLAID_PUT_NEW_PARA_NUMBER = 34205;
        /// <summary>
        /// HXLAID_VERTICAL_SPLITER and HXLAID_HORIZON_SPLITER (34206, 34207) use a third prefix but
        /// continue the numbering run directly.
        /// </summary>
        public const int HXLAID_VERTICAL_SPLITER = 34206;
        public const int HXLAID_HORIZON_SPLITER = 34207;
        public const int HCLAID_SHAPE_COPY_PASTE = 34224;
        public const int HCLAID_DROP_CAP = 34225;
        /// <summary>
        /// HCLAID_STYLE is 34226 and the ten shortcuts follow it, so HCLAID_STYLE_SHORTCUTn is
        /// HCLAID_STYLE + n for n from 1 to 10; SHORTCUT7, for example, is 34233.
        /// </summary>
        public const int HCLAID_STYLE = 34226;
        public const int HCLAID_STYLE_SHORTCUT1 = 34227;
        public const int HCLAID_STYLE_SHORTCUT2 = 34228;
        public const int HCLAID_STYLE_SHORTCUT3 = 34229;
        public const int HCLAID_STYLE_SHORTCUT4 = 34230;
        public const int HCLAID_STYLE_SHORTCUT5 = 34231;
        public const int HCLAID_STYLE_SHORTCUT6 = 34232;
        public const int HCLAID_STYLE_SHORTCUT7 = 34233;
        public const int HCLAID_STYLE_SHORTCUT8 = 34234;
        public const int HCLAID_STYLE_SHORTCUT9 = 34235;
        public const int HCLAID_STYLE_SHORTCUT10 = 34236;
        /// <summary>
        /// 34237..34255 have no name. The ids from here run 34256..34275 with only 34271 unnamed.
        /// </summary>
        public const int HCLAID_STYLE_CLEAR_CHARSTYLE = 34256;
        public const int HCLAID_STYLE_TEMPLATE = 34257;
        public const int HCLAID_NEW_NUMBER = 34258;
        public const int HCLAID_NEW_NUMBER_MODIFY = 34259;
        public const int HCLAID_EDIT_ALL_FIND = 34260;
        public const int HCLAID_EDIT_EXEC_REPLACE = 34261;
        public const int HCLAID_EDIT_ALL_REPLACE = 34262;
        public const int HCLAID_EDIT_REPEAT_LAST_FIND = 34263;
        /// <summary>
        /// The PRIVATE ids 34264..34275 sit in this find and replace run.
        /// HCLAID_PRIVATE_REPLACE_DIRECT (53829) shares the prefix but lies in the insert run.
        /// </summary>
        public const int HCLAID_PRIVATE_REPLACE_MENU = 34264;
        public const int HCLAID_PRIVATE_REPLACE_BLOCK = 34265;
        public const int HCLAID_PRIVATE_REPLACE_SEARCH = 34266;
        public const int HCLAID_PRIVATE_REPLACE_CUSTOM = 34267;
        public const int HCLAID_PRIVATE_FIND = 34268;
        public const int HCLAID_PRIVATE_REGISTER_PATTERN = 34269;
        public const int HCLAID_PRIVATE_PROTECT = 34270;
        public const int HCLAID_PRIVATE_SEARCH_INFO = 34272;
        public const int HCLAID_PRIVATE_FIND_INFO = 34273;
        public const int HCLAID_PRIVATE_REPLACE_EDIT_INFO = 34274;
        public const int HCLAID_PRIVATE_ALL_REPLACE_EDIT_INFO = 34275;
        /// <summary>
        /// HCLAID_FORMAT_CURRENCY_LIST (34304) is followed by eight unnamed values before
        /// HCLAID_FORMAT_CURRENCY_MENU (34313). The six currency ids then run 34314..34319.
        /// </summary>
        public const int HCLAID_FORMAT_CURRENCY_LIST = 34304;
        public const int HCLAID_FORMAT_CURRENCY_MENU = 34313;
        public const int HCLAID_FORMAT_CURRENCY_WON = 34314;
        public const int HCLAID_FORMAT_CURRENCY_DOLLAR = 34315;
        public const int HCLAID_FORMAT_CURRENCY_POUND = 34316;
        public const int HCLAID_FORMAT_CURRENCY_EURO = 34317;
        public const int HCLAID_FORMAT_CURRENCY_YEN = 34318;
        public const int HCLAID_FORMAT_CURRENCY_YUAN = 34319;
        /// <summary>
        /// The pivot summary ids 34816..34823 run SUM, COUNT, AVERAGE, MAX, MIN, PRODUCT, STDDEVP,
        /// OTHERS. The status ids at 53377..53382 run AVERAGE, COUNT, COUNTNUMS, MAX, MIN, SUM, so
        /// the two lists are in different orders and no fixed offset converts one into the other.
        /// </summary>
        public const int HCLAID_PIVOT_SUMMARY_SUM = 34816;
        public const int HCLAID_PIVOT_SUMMARY_COUNT = 34817;
        public const int HCLAID_PIVOT_SUMMARY_AVERAGE = 34818;
        public const int HCLAID_PIVOT_SUMMARY_MAX = 34819;
        public const int HCLAID_PIVOT_SUMMARY_MIN = 34820;
        public const int HCLAID_PIVOT_SUMMARY_PRODUCT = 34821;
        public const int HCLAID_PIVOT_SUMMARY_STDDEVP = 34822;
        public const int HCLAID_PIVOT_SUMMARY_OTHERS = 34823;
        /// <summary>
        /// The pivot field and layout ids run 34832..34852, with gaps at 34835, 34836, 34842..34847
        /// and 34849.
        /// </summary>
        public const int HCLAID_PIVOT_FIELD_ADV = 34832;
        public const int HCLAID_PIVOT_CHANGE_NAME = 34833;
        public const int HCLAID_PIVOT_FIELD_CHANGE_NAME = 34834;
        public const int HCLAID_PIVOT_MODIFY_LAYOUT_MENU = 34837;
        public const int HCLAID_PIVOT_LAYOUT_COMPACT = 34838;
        public const int HCLAID_PIVOT_LAYOUT_OUTLINE = 34839;
        public const int HCLAID_PIVOT_LAYOUT_TABLE = 34840;
        public const int HCLAID_PIVOT_EXDATA_OLAP = 34841;
        public const int HCLAID_PIVOT_PROPERTY_FIELD = 34848;
        public const int HCLAID_PIVOT_CALC_MENU = 34850;
        public const int HCLAID_PIVOT_GET_FORMULA = 34851;
        public const int HCLAID_PIVOT_SET_FORMULA = 34852;
        /// <summary>
        /// The two account groups at 35072..35075 and 35082..35087 share the order DEFAULT,
        /// CURRENT_ACCOUNT, ACCOUNT_SELECT, ACCOUNT_LIST. Each id in the second group is 10 above
        /// its counterpart in the first (35074 + 10 = 35084), and only the second group has MANAGE
        /// and UPLOAD. 35076..35081 have no name.
        /// </summary>
        public const int HCLAID_TWITTER_DEFAULT = 35072;
        public const int HCLAID_TWITTER_CURRENT_ACCOUNT = 35073;
        public const int HCLAID_TWITTER_ACCOUNT_SELECT = 35074;
        public const int HCLAID_TWITTER_ACCOUNT_LIST = 35075;
        public const int HCLAID_FACEBOOK_DEFAULT = 35082;
        public const int HCLAID_FACEBOOK_CURRENT_ACCOUNT = 35083;
        public const int HCLAID_FACEBOOK_ACCOUNT_SELECT = 35084;
        public const int HCLAID_FACEBOOK_ACCOUNT_LIST = 35085;
        public const int HCLAID_FACEBOOK_ACCOUNT_MANAGE = 35086;
        public const int HCLAID_FACEBOOK_UPLOAD = 35087;
        /// <summary>
        /// 35088..35094 continue without gaps directly after the second account group.
        /// </summary>
        public const int HCLAID_WORDSHOP_PROPERTY_DLG = 35088;
        public const int HCLAID_SHAPE_CHART_PROPERTY_DLG = 35089;
        public const int HCLAID_PICTURE_PROPERTY_DLG = 35090;
        public const int HCLAID_FILE_NEW_HWORD = 35091;
        public const int HCLAID_PRINT_DLG_IMAGE = 35092;
        public const int HCLAID_PRINT_DLG_IMAGE2 = 35093;
        public const int HCLAID_RUN_EASTER_EGG = 35094;
        /// <summary>
        /// HCLAID_SHEET_TAB_LIST_BEGIN..END covers 512 values (36864..37375) and
        /// HCLAID_TOOLBAR_NAME_LIST_BEGIN..END covers 33 (38400..38432). No named constant falls
        /// inside either span.
        /// </summary>
        public const int HCLAID_SHEET_TAB_LIST_BEGIN = 36864;
        public const int HCLAID_SHEET_TAB_LIST_END = 37375;
        public const int HCLAID_TOOLBAR_NAME_LIST_BEGIN = 38400;
        public const int HCLAID_TOOLBAR_NAME_LIST_END = 38432;
        /// <summary>
        /// This is the third declaration of the add-on span 56064..56319, equal to
        /// HNCAID_ADDON_START/END and HNCAID_ADDONDLL_START/END.
        /// </summary>
        public const int HCLAID_ADDONDLL_START = 56064;
        public const int HCLAID_ADDONDLL_END = 56319;
        /// <summary>
        /// BEGIN_HNXLSTATUSBAR_ID (55728) sits one below HCLAID_INDICATOR_DEFAULT, the first of
        /// eight indicators at 55729..55736, and HCLAID_INDICATOR_END is 55737. INDICATOR_END does
        /// not close the indicator ids: 55738 has no name, and ten more HCLAID_INDICATOR_ ids
        /// follow at 55739..55748.
        /// </summary>
        public const int BEGIN_HNXLSTATUSBAR_ID = 55728;
        public const int HCLAID_INDICATOR_DEFAULT = 55729;
        public const int HCLAID_INDICATOR_EQUAINFO = 55730;
        public const int HCLAID_INDICATOR_MACRO_RECORD = 55731;
        public const int HCLAID_INDICATOR_MACRO_RECORD_STOP = 55732;
        public const int HCLAID_INDICATOR_SELMODE = 55733;
        public const int HCLAID_INDICATOR_NUM = 55734;
        public const int HCLAID_INDICATOR_CAPS = 55735;
        public const int HCLAID_INDICATOR_SCRL = 55736;
        public const int HCLAID_INDICATOR_END = 55737;
        public const int HCLAID_INDICATOR_PREVIEW = 55739;
        /// <summary>
        /// As a check of the 2363 offset from the status ids, HCLAID_STATUS_MAX is 53380 and 53380
        /// + 2363 = 55743, this block's MAX. 55746..55748 after SUM have no status counterpart.
        /// </summary>
        public const int HCLAID_INDICATOR_VALUE_AVERAGE = 55740;
        public const int HCLAID_INDICATOR_VALUE_COUNT = 55741;
        public const int HCLAID_INDICATOR_VALUE_COUNTNUMS = 55742;
        public const int HCLAID_INDICATOR_VALUE_MAX = 55743;
        public const int HCLAID_INDICATOR_VALUE_MIN = 55744;
        public const int HCLAID_INDICATOR_VALUE_SUM = 55745;
        public const int HCLAID_INDICATOR_VIEWMODECTRL = 55746;
        public const int HCLAID_INDICATOR_ZOOMCTRL = 55747;
        public const int HCLAID_INDICATOR_DESCRIPTION = 55748;
        /// <summary>
        /// BEGIN_TOOLBOXTAB_ID..END_TOOLBOXTAB_ID covers 224 values (23072..23295), directly below
        /// the tab-frame buttons at 23296. The BEGIN value is not itself a tab; the first named tab
        /// is 23073. Every HCLAID_TBOXTAB_ id from 23073 to 23159 lies in the span, while the
        /// touch-frame tab ids at 23584..23592 lie above it.
        /// </summary>
        public const int BEGIN_TOOLBOXTAB_ID = 23072;
        public const int END_TOOLBOXTAB_ID = 23295;
        /// <summary>
        /// The eight main tabs 23073..23080 are contiguous. The three _USA tabs at 23090, 23091 and
        /// 23095 are not a fixed distance from their main counterparts (EDIT +16, INSERT +15, TOOL
        /// +16), so each has to be named directly.
        /// </summary>
        public const int HCLAID_TBOXTAB_FILE = 23073;
        public const int HCLAID_TBOXTAB_EDIT = 23074;
        public const int HCLAID_TBOXTAB_VIEW = 23075;
        public const int HCLAID_TBOXTAB_INSERT = 23076;
        public const int HCLAID_TBOXTAB_FORMAT = 23077;
        public const int HCLAID_TBOXTAB_FORMULA = 23078;
        public const int HCLAID_TBOXTAB_TOOL = 23079;
        public const int HCLAID_TBOXTAB_DATA = 23080;
        public const int HCLAID_TBOXTAB_EDIT_USA = 23090;
        public const int HCLAID_TBOXTAB_INSERT_USA = 23091;
        public const int HCLAID_TBOXTAB_TOOL_USA = 23095;
        /// <summary>
        /// The second tab set runs 23105..23112 as eight contiguous entries, with a different set
        /// of names from the main tabs.
        /// </summary>
        public const int HCLAID_TBOXTAB_MSO2010_FILE = 23105;
        public const int HCLAID_TBOXTAB_MSO2010_HOME = 23106;
        public const int HCLAID_TBOXTAB_MSO2010_INSERT = 23107;
        public const int HCLAID_TBOXTAB_MSO2010_PAGELAYOUT = 23108;
        public const int HCLAID_TBOXTAB_MSO2010_VIEW = 23109;
        public const int HCLAID_TBOXTAB_MSO2010_FORMULA = 23110;
        public const int HCLAID_TBOXTAB_MSO2010_REVIEW = 23111;
        public const int HCLAID_TBOXTAB_MSO2010_DATA = 23112;
        /// <summary>
        /// The two preview tabs take 23121 and 23122.
        /// </summary>
        public const int HCLAID_TBOXTAB_PREVIEW = 23121;
        public const int HCLAID_TBOXTAB_MSO2010_PREVIEW = 23122;
        /// <summary>
        /// The object tabs at 23137..23142 and their second-set counterparts at 23153..23158 match
        /// by +16, SHAPEOBJ through SMART_TABLE (23137 + 16 = 23153). The second set's CHART_DESIGN
        /// is 23159, only 15 above HCLAID_TBOXTAB__CHART_DESIGN (23144). HCLAID_TBOXTAB__CHART and
        /// HCLAID_TBOXTAB_SPARKLINE have no second-set entry.
        /// </summary>
        public const int HCLAID_TBOXTAB_SHAPEOBJ = 23137;
        public const int HCLAID_TBOXTAB_PICTURE = 23138;
        public const int HCLAID_TBOXTAB_WORDSHOP = 23139;
        public const int HCLAID_TBOXTAB_CHART = 23140;
        public const int HCLAID_TBOXTAB_PIVOT = 23141;
        public const int HCLAID_TBOXTAB_SMART_TABLE = 23142;
        public const int HCLAID_TBOXTAB__CHART = 23143;
        public const int HCLAID_TBOXTAB__CHART_DESIGN = 23144;
        public const int HCLAID_TBOXTAB_SPARKLINE = 23145;
        public const int HCLAID_TBOXTAB_MSO2010_SHAPEOBJ = 23153;
        public const int HCLAID_TBOXTAB_MSO2010_PICTURE = 23154;
        public const int HCLAID_TBOXTAB_MSO2010_WORDSHOP = 23155;
        public const int HCLAID_TBOXTAB_MSO2010_CHART = 23156;
        public const int HCLAID_TBOXTAB_MSO2010_PIVOT = 23157;
        public const int HCLAID_TBOXTAB_MSO2010_SMART_TABLE = 23158;
        public const int HCLAID_TBOXTAB_MSO2010_CHART_DESIGN = 23159;
        /// <summary>
        /// The HSLAID chart ids run 33536..33583 without a gap, 48 values in all. They lie inside
        /// HCLAID_ACTION_BEGIN..END but below the frame-action span.
        /// </summary>
        public const int HSLAID_HORZBARTYPE_CHART_LIST = 33536;
        public const int HSLAID_VERTBARTYPE_CHART_LIST = 33537;
        public const int HSLAID_RANGETYPE_CHART_LIST = 33538;
        public const int HSLAID_CIRCLETYPE_CHART_LIST = 33539;
        public const int HSLAID_SCATTERTYPE_CHART_LIST = 33540;
        public const int HSLAID_ETCTYPE_CHART_LIST = 33541;
        public const int HSLAID_CHANGE_DATA_CHART = 33542;
        public const int HSLAID_CHART_ROW = 33543;
        public const int HSLAID_CHART_COL = 33544;
        public const int HSLAID_CHART_STYLE_TILE_UI = 33545;
        public const int HSLAID_CHART_STYLE_GROUP_UI = 33546;
        public const int HSLAID_CHART_STYLE_TYPE_UI = 33547;
        public const int HSLAID_CHART_COLORSET_LIST_UI = 33548;
        public const int HSLAID_CHART_PROP_FORM = 33549;
        public const int HSLAID_CHART_PROP_BACKGROUND = 33550;
        public const int HSLAID_CHART_PROP_SYSTEM_CATALOG = 33551;
        public const int HSLAID_CHART_PROP_PIVOT_CATALOG = 33552;
        public const int HSLAID_CHART_PROP_REMARK_CATALOG = 33553;
        public const int HSLAID_CHART_PROP_TITLE_CATALOG = 33554;
        public const int HSLAID_CHART_PROP_SYSTEM_SYSTEM = 33555;
        public const int HSLAID_CHART_PROP_SYSTEM_SYSTEMNAME = 33556;
        public const int HSLAID_CHART_PROP_SYSTEM_DATA = 33557;
        public const int HSLAID_CHART_PROP_SYSTEM_DATANAME = 33558;
        public const int HSLAID_CHART_PROP_PIVOT_PIVOT = 33559;
        public const int HSLAID_CHART_PROP_PIVOT_NAME = 33560;
        public const int HSLAID_CHART_PROP_PIVOT_TITLE = 33561;
        /// <summary>
        /// The REMARK and TITLE entries share the order TOP, BOTTOM, LEFTCENTER, RIGHTCENTER,
        /// NOTUSED, so each TITLE id is its REMARK id plus 6; for LEFTCENTER, 33564 + 6 = 33570.
        /// The sixth entries, REMARK_FORM (33567) and TITLE_EDIT (33573), keep the offset but have
        /// different names.
        /// </summary>
        public const int HSLAID_CHART_PROP_REMARK_TOP = 33562;
        public const int HSLAID_CHART_PROP_REMARK_BOTTOM = 33563;
        public const int HSLAID_CHART_PROP_REMARK_LEFTCENTER = 33564;
        public const int HSLAID_CHART_PROP_REMARK_RIGHTCENTER = 33565;
        public const int HSLAID_CHART_PROP_REMARK_NOTUSED = 33566;
        public const int HSLAID_CHART_PROP_REMARK_FORM = 33567;
        public const int HSLAID_CHART_PROP_TITLE_TOP = 33568;
        public const int HSLAID_CHART_PROP_TITLE_BOTTOM = 33569;
        public const int HSLAID_CHART_PROP_TITLE_LEFTCENTER = 33570;
        public const int HSLAID_CHART_PROP_TITLE_RIGHTCENTER = 33571;
        public const int HSLAID_CHART_PROP_TITLE_NOTUSED = 33572;
        public const int HSLAID_CHART_PROP_TITLE_EDIT = 33573;
        /// <summary>
        /// 33574..33576 and 33577..33579 are parallel triples, ALL_ and FIELD_, each in the order
        /// TYPE_UI, NONE, CONFIG, so each FIELD_ id is three above its ALL_ id.
        /// </summary>
        public const int HSLAID_CHART_STYLE_ALL_BG_TYPE_UI = 33574;
        public const int HSLAID_CHART_ALL_BACKGROUND_NONE = 33575;
        public const int HSLAID_CHART_ALL_BACKGROUND_CONFIG = 33576;
        public const int HSLAID_CHART_STYLE_FIELD_BG_TYPE_UI = 33577;
        public const int HSLAID_CHART_FIELD_BACKGROUND_NONE = 33578;
        public const int HSLAID_CHART_FIELD_BACKGROUND_CONFIG = 33579;
        public const int HSLAID_INSERT_CHART = 33580;
        public const int HSLAID_CHART_PROPERTY = 33581;
        public const int HSLAID_CHART_TEXT_PROPERTY_TOOLBAR = 33582;
        public const int HSLAID_SET_DATA_NEW_CHART = 33583;
        /// <summary>
        /// BEGIN_TOUCH_FRAME_TBOX equals its first member (23584), and the nine touch-frame tabs
        /// run 23584..23592. No END constant is declared, so only these members mark the length of
        /// the run.
        /// </summary>
        public const int BEGIN_TOUCH_FRAME_TBOX = 23584;
        public const int HCLAID_TBOXTAB_TOUCH_FRAME_EDIT_FORMAT = 23584;
        public const int HCLAID_TBOXTAB_TOUCH_FRAME_EDIT_WORDSHOP = 23585;
        public const int HCLAID_TBOXTAB_TOUCH_FRAME_EDIT_PICTURE = 23586;
        public const int HCLAID_TBOXTAB_TOUCH_FRAME_EDIT_SHAPEOBJECT = 23587;
        public const int HCLAID_TBOXTAB_TOUCH_FRAME_EDIT_CHART = 23588;
        public const int HCLAID_TBOXTAB_TOUCH_FRAME_INSERT = 23589;
        public const int HCLAID_TBOXTAB_TOUCH_FRAME_CELLFORMAT = 23590;
        public const int HCLAID_TBOXTAB_TOUCH_FRAME_DATA = 23591;
        public const int HCLAID_TBOXTAB_TOUCH_FRAME_FILE = 23592;
        /// <summary>
        /// BEGIN_TBOX_CTRL_ID..END_TBOX_CTRL_ID covers 256 values (49152..49407), starting one
        /// above HNCAID_COMMONAPP_END. The members start at 49153 and are not contiguous:
        /// 49162..49167, 49178..49183, 49187 and 49188 have no name. CATALOG_BRIGHTNESS_INC (49161)
        /// and CATALOG_BRIGHTNESS_DEC (49168) are therefore 7 apart.
        /// </summary>
        public const int BEGIN_TBOX_CTRL_ID = 49152;
        public const int END_TBOX_CTRL_ID = 49407;
        public const int HCLAID_CATALOG_LINE = 49153;
        public const int HCLAID_CATALOG_SHAPE = 49154;
        public const int HCLAID_CATALOG_ARROW = 49155;
        public const int HCLAID_CATALOG_ORDER = 49156;
        public const int HCLAID_CATALOG_STAR = 49157;
        public const int HCLAID_CATALOG_COMMENT = 49158;
        public const int HCLAID_CATALOG_BORDER = 49159;
        public const int HCLAID_CATALOG_PATTERN = 49160;
        public const int HCLAID_CATALOG_BRIGHTNESS_INC = 49161;
        public const int HCLAID_CATALOG_BRIGHTNESS_DEC = 49168;
        public const int HCLAID_CATALOG_CONTRAST_INC = 49169;
        public const int HCLAID_CATALOG_CONTRAST_DEC = 49170;
        public const int HCLAID_TBOX_SHAPE_IMAGE_TILE = 49171;
        public const int HCLAID_TBOX_SHAPE_IMAGE_GROUP = 49172;
        public const int HCLAID_TBOX_CHART_STYLE_TILE = 49173;
        public const int HCLAID_TBOX_CHART_GALLERY_GROUP = 49174;
        public const int HCLAID_TBOX_CHART_STYLE_GROUP = 49175;
        public const int HCLAID_TBOX_CHART_COLOR_GROUP = 49176;
        public const int HCLAID_TBOX_CHART_BG_GROUP = 49177;
        public const int HCLAID_TBOX_CHART_BG_RANGE_GROUP = 49184;
        public const int HCLAID_CATALOG_SHADE_INC = 49185;
        public const int HCLAID_CATALOG_SHADE_DEC = 49186;
        /// <summary>
        /// HCLAID_TBOX_TALRETEC_COMM (49189) is the highest named member. Values 49190..49407
        /// remain inside the span with no name.
        /// </summary>
        public const int HCLAID_TBOX_TALRETEC_COMM = 49189;
        /// <summary>
        /// BEGIN_HSL_EVENT_ID (49408) starts one above END_TBOX_CTRL_ID and has no END partner. The
        /// twenty event ids 49409..49428 form five blocks of four (MOVE_SHIFT, MOVE_ALT, SIZE,
        /// SIZE_SHIFT, SIZE_ALT), each ordered UP, DOWN, LEFT, RIGHT. An id is 49409 + 4 * block +
        /// direction; SIZE_ALT_LEFT, block 4 and direction 2, is 49409 + 16 + 2 = 49427.
        /// </summary>
        public const int BEGIN_HSL_EVENT_ID = 49408;
        public const int HCLAID_HSL_MOVE_SHIFT_UP = 49409;
        public const int HCLAID_HSL_MOVE_SHIFT_DOWN = 49410;
        public const int HCLAID_HSL_MOVE_SHIFT_LEFT = 49411;
        public const int HCLAID_HSL_MOVE_SHIFT_RIGHT = 49412;
        public const int HCLAID_HSL_MOVE_ALT_UP = 49413;
        public const int HCLAID_HSL_MOVE_ALT_DOWN = 49414;
        public const int HCLAID_HSL_MOVE_ALT_LEFT = 49415;
        public const int HCLAID_HSL_MOVE_ALT_RIGHT = 49416;
        public const int HCLAID_HSL_SIZE_UP = 49417;
        public const int HCLAID_HSL_SIZE_DOWN = 49418;
        public const int HCLAID_HSL_SIZE_LEFT = 49419;
        public const int HCLAID_HSL_SIZE_RIGHT = 49420;
        public const int HCLAID_HSL_SIZE_SHIFT_UP = 49421;
        public const int HCLAID_HSL_SIZE_SHIFT_DOWN = 49422;
        public const int HCLAID_HSL_SIZE_SHIFT_LEFT = 49423;
        public const int HCLAID_HSL_SIZE_SHIFT_RIGHT = 49424;
        public const int HCLAID_HSL_SIZE_ALT_UP = 49425;
        public const int HCLAID_HSL_SIZE_ALT_DOWN = 49426;
        public const int HCLAID_HSL_SIZE_ALT_LEFT = 49427;
        public const int HCLAID_HSL_SIZE_ALT_RIGHT = 49428;
        /// <summary>
        /// The id at 38656 stands alone, between the toolbar-name span (38400..38432) and
        /// HNCAID_COMMON_START (40960).
        /// </summary>
        public const int HCLAID_RUN_EZPHOTOLITE = 38656;
        /// <summary>
        /// HCLAID_DRAWING_FONT_COLOR reuses 53982, the value of HCLAID_FORMAT_FONT_COLOR. The other
        /// drawing colour ids start at 54784.
        /// </summary>
        public const int HCLAID_DRAWING_FONT_COLOR = 53982;
        /// <summary>
        /// The fill, line, outline, border and effects ids run 54784..54790. LINE_WIDTH (54810),
        /// LINE_STYLE (54825) and ARROW_STYLE (54843) follow, with 19, 14 and 17 unnamed values
        /// before each in turn.
        /// </summary>
        public const int HCLAID_DRAWING_FILL_COLOR = 54784;
        public const int HCLAID_DRAWING_FILL_COLOR_EFFECT = 54785;
        public const int HCLAID_DRAWING_LINE_COLOR = 54786;
        public const int HCLAID_DRAWING_LINE_COLOR_PATTERN = 54787;
        public const int HCLAID_DRAWING_OUTLINE_COLOR = 54788;
        public const int HCLAID_DRAWING_BORDER_COLOR = 54789;
        public const int HCLAID_DRAWING_EFFECTS_MENU = 54790;
        public const int HCLAID_DRAWING_LINE_WIDTH = 54810;
        public const int HCLAID_DRAWING_LINE_STYLE = 54825;
        public const int HCLAID_DRAWING_ARROW_STYLE = 54843;
        /// <summary>
        /// 54848..54850 close the drawing block. 54844..54847 have no name, and the cell-pattern
        /// ids begin at 54864.
        /// </summary>
        public const int HCLAID_ADD_SHAPE_CLONE = 54848;
        public const int HCLAID_FILE_PAGE_OTHER_MARGIN = 54849;
        public const int HCLAID_CHART_MOVE_SHEET = 54850;
        /// <summary>
        /// BEGIN_TOUCH_FRAME_ACTION_ID..END_TOUCH_FRAME_ACTION_ID covers 768 values (48384..49151)
        /// and ends on HNCAID_COMMONAPP_END, so the whole span is the top part of the
        /// HNCAID_COMMONAPP block. BEGIN is not itself a member value; the first named action is
        /// 48385.
        /// </summary>
        public const int BEGIN_TOUCH_FRAME_ACTION_ID = 48384;
        public const int END_TOUCH_FRAME_ACTION_ID = 49151;
        /// <summary>
        /// The image-tile ids run 48385..48397, 48398 has no name, and CHART_STYLE resumes at
        /// 48399. A step of one from CHART_TYPE (48397) therefore does not reach CHART_STYLE.
        /// </summary>
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_INSERT_SHAPE = 48385;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_INSERT_WORDSHOP = 48386;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_INSERT_CHART = 48387;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_CHARACTER_BULLET = 48388;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_PICTURE_BULLET = 48389;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_SHAPE_SHADOW = 48390;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_SHAPE_REFLECTION = 48391;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_SHAPE_NEON = 48392;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_SHAPE_EDGE = 48393;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_PICTURE_STYLE = 48394;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_WORDSHOP_TYPE = 48395;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_WORDSHOP_FORM = 48396;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_CHART_TYPE = 48397;
        public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_CHART_STYLE = 48399;
        /// <summary>
        /// 48400..48402 hold three contiguous ids. The line, thickness and arrow ids at
        /// 48480..48482 come after 77 unnamed values.
        /// </summary>
        public const int HCLAID_TOUCH_FRAME_CHAR_SHAPE_TYPEFACE = 48400;
        public const int HCLAID_TOUCH_FRAME_CHAR_SHAPE_HEIGHT = 48401;
        public const int HCLAID_TOUCH_FRAME_FORMAT_PARA_SPACING = 48402;
        public const int HCLAID_TOUCH_FRAME_LINE_TYPE = 48480;
        public const int HCLAID_TOUCH_FRAME_LINE_THICKNESS = 48481;
        public const int HCLAID_TOUCH_FRAME_ARROW_TYPE = 48482;
        /// <summary>
        /// The eight ids 48897..48904 follow 414 unnamed values (48483..48896). No value from 48905
        /// up to END_TOUCH_FRAME_ACTION_ID (49151) has a name.
        /// </summary>
        public const int HCLAID_TOUCH_FRAME_INSERT = 48897;
        public const int HCLAID_TOUCH_FRAME_EDIT = 48898;
        public const int HCLAID_TOUCH_FRAME_CELLFORMAT = 48899;
        public const int HCLAID_TOUCH_FRAME_UNDO = 48900;
        public const int HCLAID_TOUCH_FRAME_REDO = 48901;
        public const int HCLAID_TOUCH_FRAME_FILE = 48902;
        public const int HCLAID_TOUCH_FRAME_DELETE = 48903;
        public const int HCLAID_TOUCH_FRAME_DATA = 48904;
        /// <summary>
        /// HCLAID_SHAPE_COPY_DUMMY (54417) is declared last but belongs numerically between
        /// HCLAID_PROPERTY_DLG (54416) and HCLAID_OBJ_CHAR_PROPERTY_DLG (54418).
        /// </summary>
        public const int HCLAID_SHAPE_COPY_DUMMY = 54417;
    }
}
