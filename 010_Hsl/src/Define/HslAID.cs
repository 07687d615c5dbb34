/*
 * Defines, as compile-time integer constants on one static class, the identifiers that name
 * commands, toolbox tabs, status panes, pop-ups, string resources and shape presets. Every value
 * lies either in a low block at 0x5a00..0x5fff or in a main span at 0x8000..0xdfff. The main span
 * splits into contiguous base, preview, frame, user-action, add-on and dynamic sub-ranges, with
 * the common, common-app, touch and shape-engine ranges nested inside the base part. Many groups
 * are bracketed by BEGIN/START and END constants, so code can classify an ID with a range test.
 * Some END values are the last member and some are one past it, so each bound must be read from
 * its values. Several names share one value, either as a bound equal to its first member or as one
 * value published under both prefixes.
 */
namespace Hsl.Define {
    /// <summary>
    /// Every member is a const int, so the compiler copies each value into the code that uses it,
    /// including code in other assemblies. Changing a number here therefore takes effect only after
    /// everything that references it is rebuilt. Consts can serve as switch case labels and
    /// attribute arguments, but two names with equal values cannot both be case labels in one
    /// switch, because C# rejects duplicate case labels. The maximum value, 0xdfff, fits in ushort
    /// or char, but any value of 0x8000 or above turns negative when cast to short unchecked; for
    /// example (short)0xd000 is -12288.
    /// </summary>
    public static class HslAID {
        /// <summary>
        /// The base sub-range runs inclusive from 0x8000 to 0xc7ff, which is 0x4800 = 18432 values.
        /// HSLAID_ACTION_BEGIN has the same value as HNCAID_BASE. The common range
        /// (0xa000..0xafff), the common-app range (0xb000..0xbfff), the shape engine range
        /// (0x9000..0x9fff) and the control keys at 0xc000..0xc005 all sit inside it, so an ID that
        /// passes this test may also pass a narrower one.
        /// </summary>
        public const int HNCAID_BASE = 0x8000;
        public const int HNCAID_BASE_END = 0xc7ff;
        /// <summary>
        /// The preview sub-range starts at BASE_END + 1 (0xc7ff + 1 = 0xc800) and ends at 0xcfff,
        /// giving 2048 values. Apart from its own two bounds, no constant in this class has a value
        /// in this range.
        /// </summary>
        public const int HNCAID_PREVIEW = 0xc800;
        public const int HNCAID_PREVIEW_END = 0xcfff;
        /// <summary>
        /// The frame sub-range runs from 0xd000 to 0xd9ff, which is 2560 values.
        /// HSLAID_FRAME_ACTION_BEGIN equals its start. Every HSLAID frame action from 0xd001 up to
        /// the test actions ending at 0xd709 falls inside it. The HSLAID tab-frame buttons and
        /// window-arrange aliases declared among them hold 0x5bxx values, so this range test does
        /// not catch them.
        /// </summary>
        public const int HNCAID_FRAME = 0xd000;
        public const int HNCAID_FRAME_END = 0xd9ff;
        /// <summary>
        /// The user-action sub-range covers 0xda00..0xdaff, which is 256 values. Apart from its
        /// bounds, nothing in this class falls into it.
        /// </summary>
        public const int HNCAID_USERACTION_START = 0xda00;
        public const int HNCAID_USERACTION_END = 0xdaff;
        /// <summary>
        /// The add-on sub-range covers 0xdb00..0xdbff, which is 256 values. The same two numbers
        /// are published again as HNCAID_ADDONDLL_START/END and as HSLAID_ADDON_START/END, so a
        /// test written against any of the three pairs selects exactly the same IDs.
        /// </summary>
        public const int HNCAID_ADDON_START = 0xdb00;
        public const int HNCAID_ADDON_END = 0xdbff;
        /// <summary>
        /// The dynamic sub-range covers 0xdc00..0xdfff, which is 1024 values, and it is the last
        /// block of the main span. HNCAID_END repeats DYNAMIC_END.
        /// </summary>
        public const int HNCAID_DYNAMIC = 0xdc00;
        public const int HNCAID_DYNAMIC_END = 0xdfff;
        /// <summary>
        /// The whole main span is 0x8000..0xdfff, or 24576 values. It equals the sum of the six
        /// contiguous sub-ranges: 18432 + 2048 + 2560 + 256 + 256 + 1024. For example, 0xd047
        /// passes `id &gt;= HNCAID_BASE &amp;&amp; id &lt;= HNCAID_END` and lands in the frame
        /// part. By contrast, 0x5e45 is below HNCAID_BASE and fails the test, even though it is a
        /// frame-chrome command.
        /// </summary>
        public const int HNCAID_END = 0xdfff;
        /// <summary>
        /// These two values sit in the low block 0x5a00..0x5fff, not in the main span.
        /// HSLAID_REMOVE_RECENT_FILE_LIST repeats 0x5db0 under a different wording, and
        /// HSLAID_RECENTFILE_NOTEXIST_DEL repeats 0x5db1. Treat each such pair as one ID wherever
        /// values are compared.
        /// </summary>
        public const int HNCAID_RECENTFILE_EMPTY = 0x5db0;
        public const int HNCAID_RECENTFILE_NOTEXIST_DEL = 0x5db1;
        /// <summary>
        /// The workspace commands run from 0x5e20 to 0x5e29. The next two values, 0x5e2a and
        /// 0x5e2b, belong to string IDs declared much further down (IDS_HIDE_ALL_WORKSPACE,
        /// IDS_SHOW_ALL_WORKSPACE). Declaration order in this class does not follow numeric order,
        /// so a new value must be checked against the whole file, not just its neighbours.
        /// </summary>
        public const int HNCAID_WORKSPACE_LIST = 0x5e20;
        public const int HNCAID_SHOW_FLOAT_TABFRAME = 0x5e21;
        public const int HNCAID_WORKSPACE_SET_VIEW = 0x5e22;
        public const int HNCAID_SHOW_TOP_WORKSPACE = 0x5e23;
        /// <summary>
        /// The four side toggles are numbered top, left, bottom, right (0x5e23..0x5e26). This order
        /// is not the left, right, top, bottom order used by the HSLAID tab-frame buttons at
        /// 0xd012..0xd019, so no offset maps one set onto the other.
        /// </summary>
        public const int HNCAID_SHOW_LEFT_WORKSPACE = 0x5e24;
        public const int HNCAID_SHOW_BOTTOM_WORKSPACE = 0x5e25;
        public const int HNCAID_SHOW_RIGHT_WORKSPACE = 0x5e26;
        public const int HNCAID_FRAME_CUSTOMIZE_TOOLBAR = 0x5e27;
        public const int HNCAID_FRAME_CUSTOMIZE_THEME = 0x5e28;
        public const int HNCAID_SHOW_ALL_WORKSPACE = 0x5e29;
        /// <summary>
        /// The customize-action group is bracketed inclusively: BEGIN shares 0x5e30 with
        /// CUST_RESTORE_BUTTON, and END shares 0x5e39 with CUST_BUTTON_PASTE. The test `id &gt;=
        /// 0x5e30 &amp;&amp; id &lt;= 0x5e39` therefore catches exactly these ten actions, and the
        /// next value, 0x5e3a, falls outside it.
        /// </summary>
        public const int HNCAID_CUST_ACTION_BEGIN = 0x5e30;
        public const int HNCAID_CUST_RESTORE_BUTTON = 0x5e30;
        public const int HNCAID_CUST_RENAME_BUTTON = 0x5e31;
        public const int HNCAID_CUST_VIEW_NAME = 0x5e32;
        public const int HNCAID_CUST_VIEW_ICON = 0x5e33;
        public const int HNCAID_CUST_VIEW_ICON_NAME = 0x5e34;
        public const int HNCAID_CUST_INSERT_SEPERATOR = 0x5e35;
        public const int HNCAID_CUST_BUTTON_COPY = 0x5e36;
        public const int HNCAID_CUST_BUTTON_CUT = 0x5e37;
        public const int HNCAID_CUST_BUTTON_ERASE = 0x5e38;
        public const int HNCAID_CUST_BUTTON_PASTE = 0x5e39;
        /// <summary>
        /// This END is the last member itself, so range checks on this group need &lt;=. The
        /// shape-change, shadow, glow, reflection and style groups further down use an exclusive
        /// END that equals the next group's first value.
        /// </summary>
        public const int HNCAID_CUST_ACTION_END = 0x5e39;
        /// <summary>
        /// Values 0x5e3a..0x5e3e mix action, notification and menu-resource names in one numeric
        /// run. The prefix of a name therefore does not tell which kind of ID a value is; only its
        /// number places it in a block.
        /// </summary>
        public const int HNCAID_FRAME_WINDOW_LIST = 0x5e3a;
        public const int HNCNOTIFY_TOOLBAR_SHOW = 0x5e3b;
        public const int IDR_CUST_CONTEXT = 0x5e3c;
        public const int IDR_CONTEXT_MENU = 0x5e3d;
        public const int HNCAID_DOCKING_ALL_FLOAT_WORKSPACE = 0x5e3e;
        public const int HNCAID_CUST_QUICK_ADD = 0x5e40;
        public const int HNCAID_IMAGE_TILE_IMAGE_TILE_ITEM = 0x5e40;
        /// <summary>
        /// The scroll group's BEGIN shares 0x5e41 with the scroll-up button. The image-tile buttons
        /// then run up, down, drop-down at 0x5e41..0x5e43.
        /// </summary>
        public const int HNCAID_IMAGE_TILE_SCROLL_BEGIN = 0x5e41;
        public const int HNCAID_IMAGE_TILE_SCROLL_UP_BTN = 0x5e41;
        public const int HNCAID_IMAGE_TILE_SCROLL_DOWN_BTN = 0x5e42;
        public const int HNCAID_IMAGE_TILE_DROP_DOWN_BUTTON = 0x5e43;
        /// <summary>
        /// The toolbox initialise, add-on manager, fold and close IDs run 0x5e44..0x5e47. The
        /// add-on manager value 0x5e45 is also published as HSLAID_HNCADDONMANAGER further down.
        /// </summary>
        public const int HNCAID_TOOLBOX_INIT = 0x5e44;
        public const int HNCAID_FRAME_HNCADDONMANAGER = 0x5e45;
        public const int HNCAID_FRAME_TOOLBOX_FOLDBTN = 0x5e46;
        public const int HNCAID_FRAME_TOOLBOX_CLOSEBTN = 0x5e47;
        /// <summary>
        /// The toolbar button IDs occupy 0x5e80..0x5e85. A toolbox help-list ID is interleaved at
        /// 0x5e83 between the two resize buttons before and after it, so the run is not made of
        /// buttons alone.
        /// </summary>
        public const int HNCAID_TBGRIP_BTN_ID = 0x5e80;
        public const int HNCAID_TBEXT_BTN_ID = 0x5e81;
        public const int HNCAID_TBMENUTRANSFORM_BTN_ID = 0x5e82;
        public const int HNCAID_TOOLBOXTAB_HELP_LIST = 0x5e83;
        public const int HNCAID_TBMENURESIZEXY_BTN_ID = 0x5e84;
        public const int HNCAID_TBMENURESIZEY_BTN_ID = 0x5e85;
        /// <summary>
        /// These string IDs fill 0x5e2a and 0x5e2b, between SHOW_ALL_WORKSPACE (0x5e29) and
        /// WORKSPACE_FOLDBTN (0x5e2c). The fold/unfold buttons that follow use 0x5e2c, 0x5e2d and
        /// 0x5e2f.
        /// </summary>
        public const int IDS_HIDE_ALL_WORKSPACE = 0x5e2a;
        public const int IDS_SHOW_ALL_WORKSPACE = 0x5e2b;
        public const int HNCAID_WORKSPACE_FOLDBTN = 0x5e2c;
        public const int HNCAID_TOOLBOX_FOLDBTN = 0x5e2d;
        public const int HNCAID_TOOLBOX_UNFOLDBTN = 0x5e2f;
        /// <summary>
        /// These two values sit just below the window-arrange IDs at 0x5b32..0x5b35, which are
        /// declared further down. All of them lie in the low block, not the common range where the
        /// neighbouring declarations start.
        /// </summary>
        public const int HNCAID_RECENT_GROUP_ITEM = 0x5b30;
        public const int HNCAID_TOOLBOXTAB_HELP = 0x5b31;
        /// <summary>
        /// Eight theme-set string IDs occupy 0x5ba0..0x5ba7 consecutively, inside the low block
        /// 0x5a00..0x5fff.
        /// </summary>
        public const int IDS_THEMESET_HOFFICE8 = 0x5ba0;
        public const int IDS_THEMESET_HOFFICE8_USA = 0x5ba1;
        public const int IDS_THEMESET_MSO2010 = 0x5ba2;
        public const int IDS_THEMESET_MSO2010_USA = 0x5ba3;
        public const int IDS_THEMESET_HOFFICE7 = 0x5ba4;
        public const int IDS_THEMESET_MSO2003 = 0x5ba5;
        public const int IDS_THEMESET_MSO2003_USA = 0x5ba6;
        public const int IDS_THEMESET_HOFFICE9 = 0x5ba7;
        /// <summary>
        /// The common range 0xa000..0xafff and the common-app range 0xb000..0xbfff hold 4096 values
        /// each and adjoin at 0xafff + 1 = 0xb000. Both lie inside HNCAID_BASE. A value such as
        /// 0xa005 passes the base test and the common test alike, so a classifier that checks the
        /// base range first never reaches a common branch placed after it.
        /// </summary>
        public const int HNCAID_COMMON_START = 0xa000;
        public const int HNCAID_COMMON_END = 0xafff;
        /// <summary>
        /// The touch-frame IDs (0xbd00..0xbfff) form the top 768 values of this range.
        /// END_TOUCH_FRAME_ACTION_ID equals COMMONAPP_END, so an ID in the touch range also
        /// satisfies the common-app and base tests.
        /// </summary>
        public const int HNCAID_COMMONAPP_START = 0xb000;
        public const int HNCAID_COMMONAPP_END = 0xbfff;
        /// <summary>
        /// The common commands start at the range's first value: HELP_CONTENTS shares 0xa000 with
        /// COMMON_START and with HSLAID_HELP declared further down. The assigned common IDs run
        /// 0xa000..0xa00d, 0xa010..0xa015 and 0xa020..0xa021.
        /// </summary>
        public const int HNCAID_HELP_CONTENTS = 0xa000;
        public const int HNCAID_SEARCHADDRESS = 0xa001;
        public const int HNCAID_CHANGEROME = 0xa002;
        public const int HNCAID_GETROME_STRING = 0xa003;
        public const int HNCAID_CHANGEROME_STRING = 0xa004;
        public const int HNCAID_CHANGEROMEUSER = 0xa005;
        public const int HNCAID_CHANGEROMEUSER_INSERT = 0xa006;
        /// <summary>
        /// The three property-dialog IDs 0xa007..0xa009, and the screenshot ID at 0xa00c, are
        /// repeated under HSLAID names further down. Those copies therefore resolve to the common
        /// range, not to the base picture block at 0x81e5..0x81f9.
        /// </summary>
        public const int HNCAID_INSERT_PICTURE_PROPERTY_DLG = 0xa007;
        public const int HNCAID_INSERT_CLIPART_PROPERTY_DLG = 0xa008;
        public const int HNCAID_INSERT_CLIPBOARD_PROPERTY_DLG = 0xa009;
        public const int HNCAID_TWITTER_UPLOAD = 0xa00a;
        public const int HNCAID_TWITTER_ACCOUNT_MANAGE = 0xa00b;
        public const int HNCAID_INSERT_SCREENTSHOT_IMAGE = 0xa00c;
        public const int HNCAID_INSERT_SCAN_IMAGE = 0xa00d;
        /// <summary>
        /// The second group of common IDs starts at 0xa010 and runs through 0xa015, with its pop-up
        /// variant last. Values 0xa00e, 0xa00f and 0xa016..0xa01f carry no constant in this class.
        /// </summary>
        public const int HNCAID_SNS_MENUEX = 0xa010;
        public const int HNCAID_SNS_MANAGE_ACCOUNT = 0xa011;
        public const int HNCAID_SNS_UPLOAD_TWITTER = 0xa012;
        public const int HNCAID_SNS_UPLOAD_FACEBOOK = 0xa013;
        public const int HNCAID_SNS_UPLOAD_ME2DAY = 0xa014;
        public const int HNCAID_SNS_MENUEX_POPUP = 0xa015;
        /// <summary>
        /// The account and global-setting IDs are 0xa020 and 0xa021. HSLAID_NETFFICE_MANAGE_ACCOUNT
        /// repeats 0xa020. HSLAID_CHANGE_GLOBAL_SETTING is 0xd07c, a different value in the frame
        /// range despite the matching suffix, so names alone cannot be used to pair the two
        /// prefixes.
        /// </summary>
        public const int HNCAID_NETFFICE_MANAGE_ACCOUNT = 0xa020;
        public const int HNCAID_CHANGE_GLOBAL_SETTING = 0xa021;
        /// <summary>
        /// The window-arrange IDs are 0x5b32 horizontal, 0x5b33 vertical, 0x5b34 cascade and 0x5b35
        /// icon. Three of them are repeated under HSLAID names: HSLAID_WINDOW_TILE_HORZ is 0x5b32,
        /// HSLAID_WINDOW_CASCADE is 0x5b34, and HSLAID_WINDOW_ARRANGE is 0x5b35, which is the value
        /// of the icon variant here.
        /// </summary>
        public const int HNCAID_WINDOW_ARRANGE_HORZ = 0x5b32;
        public const int HNCAID_WINDOW_ARRANGE_VERT = 0x5b33;
        public const int HNCAID_WINDOW_ARRANGE_CASCADE = 0x5b34;
        public const int HNCAID_WINDOW_ARRANGE_ICON = 0x5b35;
        /// <summary>
        /// The add-on DLL workspace range 0xac00..0xacff (256 values) lies inside the common range.
        /// The add-on DLL command range on the next lines is the frame-side add-on block
        /// 0xdb00..0xdbff, so the two add-on ranges are 0x2f00 apart and never overlap.
        /// </summary>
        public const int HNCAID_ADDONDLL_WORKSPACE_START = 0xac00;
        public const int HNCAID_ADDONDLL_WORKSPACE_END = 0xacff;
        public const int HNCAID_ADDONDLL_START = 0xdb00;
        public const int HNCAID_ADDONDLL_END = 0xdbff;
        /// <summary>
        /// The low block 0x5a00..0x5fff holds 1536 values and ends below HNCAID_BASE, so it never
        /// overlaps the main span. It contains the toolbox-tab range 0x5a20..0x5aff, the tab-frame
        /// buttons at 0x5b00.., the window-arrange, recent-file and workspace IDs, and the toolbar
        /// buttons up to 0x5e85.
        /// </summary>
        public const int HNCAID_HNCFRMAE_BEGIN = 0x5a00;
        public const int HNCAID_HNCFRMAE_END = 0x5fff;
        public const int HNCAID_BUILD_OPTION_DIALOG = 0x5b31;
        /// <summary>
        /// The tab-frame buttons come as left three (workspace pushpin, tab pushpin, fold) at
        /// 0x5b00..0x5b02, then right three in the same order at 0x5b03..0x5b05, so each right
        /// button equals the left one + 3. 0x5b06 carries no constant, and the format-toolbar fold
        /// button follows at 0x5b07.
        /// </summary>
        public const int HNCAID_LEFT_TABFRAME_WSPUSHPINBTN = 0x5b00;
        public const int HNCAID_LEFT_TABFRAME_TABPUSHPINBTN = 0x5b01;
        public const int HNCAID_LEFT_TABFRAME_FOLDBTN = 0x5b02;
        public const int HNCAID_RIGHT_TABFRAME_WSPUSHPINBTN = 0x5b03;
        public const int HNCAID_RIGHT_TABFRAME_TABPUSHPINBTN = 0x5b04;
        public const int HNCAID_RIGHT_TABFRAME_FOLDBTN = 0x5b05;
        public const int HNCAID_FORMAT_TOOLBAR_FOLDBTN = 0x5b07;
        public const int HNCAID_TAB_CLOSE = 0x5b08;
        /// <summary>
        /// HSLAID_FRAME_ACTION_BEGIN equals HNCAID_FRAME (0xd000), and HSLAID_ACTION_BEGIN equals
        /// HNCAID_BASE (0x8000). Neither begin value is used by a member: the first HSLAID frame
        /// action is 0xd001 and the first base action is HSLAID_CCL_INSERT at 0x8001.
        /// </summary>
        public const int HSLAID_FRAME_ACTION_BEGIN = 0xd000;
        public const int HSLAID_ACTION_BEGIN = 0x8000;
        /// <summary>
        /// The five workspace IDs run 0xd001..0xd005. For the first four, the matching WS_VIEW
        /// constant is the value + 9; for example, LAYOUT 0xd002 pairs with WS_VIEW_LAYOUT 0xd00b.
        /// The dictionary view breaks the pattern: WS_VIEW_DIC is 0xd01c, not 0xd005 + 9.
        /// </summary>
        public const int HSLAID_ANIMATION = 0xd001;
        public const int HSLAID_LAYOUT = 0xd002;
        public const int HSLAID_TRANSITION = 0xd003;
        public const int HSLAID_DESIGN = 0xd004;
        public const int HSLAID_DIC = 0xd005;
        public const int HSLAID_WS_VIEW_ANIMATION = 0xd00a;
        public const int HSLAID_WS_VIEW_LAYOUT = 0xd00b;
        public const int HSLAID_WS_VIEW_TRANSITION = 0xd00c;
        public const int HSLAID_WS_VIEW_DESIGN = 0xd00d;
        public const int HSLAID_WS_VIEW_CLIPBOARD = 0xd010;
        public const int HSLAID_CALL_WS_ANIMATION = 0xd011;
        /// <summary>
        /// Each side has a menu button and a close button at 0xd012..0xd019. Left and right list
        /// the menu button first (0xd012/0xd013, 0xd016/0xd017), while top and bottom list close
        /// first (0xd014/0xd015, 0xd018/0xd019). Adding 1 to a menu-button ID gives the close ID
        /// only for the left and right sides.
        /// </summary>
        public const int HSLAID_LEFT_TABFRAME_MENUBTN = 0xd012;
        public const int HSLAID_LEFT_TABFRAME_CLOSE = 0xd013;
        public const int HSLAID_TOP_TABFRAME_CLOSE = 0xd014;
        public const int HSLAID_TOP_TABFRAME_MENUBTN = 0xd015;
        public const int HSLAID_RIGHT_TABFRAME_MENUBTN = 0xd016;
        public const int HSLAID_RIGHT_TABFRAME_CLOSE = 0xd017;
        public const int HSLAID_BOTTOM_TABFRAME_CLOSE = 0xd018;
        public const int HSLAID_BOTTOM_TABFRAME_MENUBTN = 0xd019;
        /// <summary>
        /// HSLAID_WORKSPACE_LIST is 0xd01a, while HNCAID_WORKSPACE_LIST is 0x5e20. The matching
        /// suffix does not mean a matching value, so the two are distinct IDs.
        /// </summary>
        public const int HSLAID_WORKSPACE_LIST = 0xd01a;
        public const int HSLAID_WORKSPACE_TOGGLE = 0xd01b;
        public const int HSLAID_WS_VIEW_DIC = 0xd01c;
        public const int HSLAID_WS_VIEW_SELECTION = 0xd01d;
        public const int HSLAID_WS_VIEW_HNC_COMM = 0xd01e;
        public const int HSLAID_ANIMATION_WORKSPACE_SETFOCUS = 0xd01f;
        public const int HSLAID_WS_VIEW_USERCATALOG = 0xd020;
        public const int HSLAID_WS_TEXT_TRANSLATE = 0xd021;
        public const int HSLAID_WS_PLUGIN = 0xd022;
        public const int HSLAID_WS_MEMO = 0xd023;
        /// <summary>
        /// These six HSLAID names repeat the HNCAID tab-frame values 0x5b00..0x5b05 one for one.
        /// Although they are declared among frame actions, their values lie in the low block, so a
        /// FRAME range test on them returns false.
        /// </summary>
        public const int HSLAID_LEFT_TABFRAME_WSPUSHPINBTN = 0x5b00;
        public const int HSLAID_LEFT_TABFRAME_TABPUSHPINBTN = 0x5b01;
        public const int HSLAID_LEFT_TABFRAME_FOLDBTN = 0x5b02;
        public const int HSLAID_RIGHT_TABFRAME_WSPUSHPINBTN = 0x5b03;
        public const int HSLAID_RIGHT_TABFRAME_TABPUSHPINBTN = 0x5b04;
        public const int HSLAID_RIGHT_TABFRAME_FOLDBTN = 0x5b05;
        /// <summary>
        /// The master and view-mode switches occupy 0xd040..0xd046, and preview follows at 0xd047.
        /// </summary>
        public const int HSLAID_MAIN_MASTER = 0xd040;
        public const int HSLAID_HANDOUT_MASTER = 0xd041;
        public const int HSLAID_NOTE_MASTER = 0xd042;
        public const int HSLAID_NORMAL_VIEW = 0xd043;
        public const int HSLAID_SORTER_VIEW = 0xd044;
        public const int HSLAID_SLIDENOTE_VIEW = 0xd045;
        public const int HSLAID_CLOSE_MASTER = 0xd046;
        public const int HSLAID_PREVIEW = 0xd047;
        /// <summary>
        /// The colour-type selector at 0xd048 is followed by its three options at 0xd049..0xd04b.
        /// Print preview has its own auto, grayscale and black-and-white IDs at 0xd1b8..0xd1ba,
        /// which are separate values for the same option names.
        /// </summary>
        public const int HSLAID_COLORTYPE_SELECT = 0xd048;
        public const int HSLAID_TBOX_COLORTYPE_AUTO = 0xd049;
        public const int HSLAID_TBOX_COLORTYPE_GRAYSCALE = 0xd04a;
        public const int HSLAID_TBOX_COLORTYPE_BW = 0xd04b;
        /// <summary>
        /// Zoom exists in several places under different values: 0xd04c..0xd04f here, the
        /// status-pane zoom at 0xd0a7..0xd0aa, the preview zoom at 0xd1b3..0xd1b5, and the preview
        /// shortcut variants at 0xd1c8/0xd1c9. A handler must list each value it wants to match.
        /// </summary>
        public const int HSLAID_ZOOM = 0xd04c;
        public const int HSLAID_ZOOM_COMBO = 0xd04d;
        public const int HSLAID_ZOOM_IN = 0xd04e;
        public const int HSLAID_ZOOM_OUT = 0xd04f;
        /// <summary>
        /// GRID_DLG is 0xd050 and the toggles start at 0xd053. The two values between them, 0xd051
        /// and 0xd052, carry no constant in this class.
        /// </summary>
        public const int HSLAID_GRID_DLG = 0xd050;
        public const int HSLAID_TOGGLE_TIP = 0xd053;
        public const int HSLAID_TOGGLE_GUIDELINE = 0xd054;
        public const int HSLAID_TOGGLE_VISIBLE_RULER = 0xd055;
        public const int HSLAID_VISIBLE_RULER = 0xd056;
        public const int HSLAID_MAINVIEW_ZOOM = 0xd057;
        public const int HSLAID_NEXT_PANE = 0xd058;
        public const int HSLAID_PREV_PANE = 0xd059;
        public const int HSLAID_OUTLINETAB_CHANGE = 0xd05a;
        public const int HSLAID_TBOX_WINDOW_CHANGE = 0xd05b;
        public const int HSLAID_TBOX_WINDOW_CATALOG = 0xd05c;
        /// <summary>
        /// These three window commands hold 0x5b34, 0x5b32 and 0x5b35, shared with the HNCAID
        /// window-arrange IDs, although they are declared among 0xd05x/0xd06x values. A value-based
        /// switch can list either the HSLAID or the HNCAID name for each, but not both.
        /// </summary>
        public const int HSLAID_WINDOW_CASCADE = 0x5b34;
        public const int HSLAID_WINDOW_TILE_HORZ = 0x5b32;
        public const int HSLAID_WINDOW_ARRANGE = 0x5b35;
        /// <summary>
        /// The window-list, restore, zoom-fit and view IDs run consecutively from 0xd060 to 0xd06a.
        /// </summary>
        public const int HSLAID_WINDOWLIST = 0xd060;
        public const int HSLAID_OPENWINDOW_LIST = 0xd061;
        public const int HSLAID_NORMAL_VIEW_RESTORE = 0xd062;
        public const int HSLAID_FIT_ZOOM = 0xd063;
        public const int HSLAID_TEN_PERCENT_ZOOM = 0xd064;
        public const int HSLAID_OUTLINE_VIEW = 0xd065;
        public const int HSLAID_STATUSBAR_NORMAL_VIEW = 0xd066;
        public const int HSLAID_STATUSBAR_SORTER_VIEW = 0xd067;
        public const int HSLAID_COLOR_TYPE_GROUP_BUTTON_GROUP = 0xd068;
        public const int HSLAID_VIEW_DIRECTION_BUTTON_GROUP = 0xd069;
        public const int HSLAID_SLIDENOTETEXT_VIEW = 0xd06a;
        /// <summary>
        /// The tool commands run 0xd070..0xd081. The add-on manager entry among them repeats 0x5e45
        /// from the low block, so it does not fall in the frame range like its neighbours.
        /// </summary>
        public const int HSLAID_TOOLBAR = 0xd070;
        public const int HSLAID_FRAME_CUSTOMIZE_THEME = 0xd071;
        public const int HSLAID_KEYBOARD_CATALOG = 0xd072;
        public const int HSLAID_KEYBOARD_CHANGE = 0xd073;
        public const int HSLAID_KEYBOARD_VIEW = 0xd074;
        public const int HSLAID_KEYBOARD_MAKE = 0xd075;
        public const int HSLAID_KEYBOARD_CONFIG = 0xd076;
        public const int HSLAID_AUTO_CORRECT = 0xd077;
        public const int HSLAID_CUSTOMIZE = 0xd078;
        public const int HSLAID_HNCADDONMANAGER = 0x5e45;
        public const int HSLAID_PELRERO = 0xd079;
        public const int HSLAID_LINK_MS_FILE_HANSHOW = 0xd07a;
        public const int HSLAID_LINK_MS_FILE_PPT = 0xd07b;
        /// <summary>
        /// This global-setting ID (0xd07c) differs from HNCAID_CHANGE_GLOBAL_SETTING (0xa021), so
        /// the two names are not interchangeable in comparisons.
        /// </summary>
        public const int HSLAID_CHANGE_GLOBAL_SETTING = 0xd07c;
        public const int HSLAID_TEXTTO3D = 0xd07d;
        public const int HSLAID_HIM_KEYBOARD_BUTTON_GROUP = 0xd07e;
        public const int HSLAID_USER_CONFIG_DLG = 0xd07f;
        public const int HSLAID_DRAMEZA_ASSET_DLG = 0xd080;
        public const int HSLAID_SMART_TOOLS = 0xd081;
        /// <summary>
        /// The online and fax commands occupy 0xd090..0xd097, consecutive, with the catalog at the
        /// start.
        /// </summary>
        public const int HSLAID_INTERNET_FAX_CATALOG = 0xd090;
        public const int HSLAID_SEND_FAX = 0xd091;
        public const int HSLAID_RESULT_FAX = 0xd092;
        public const int HSLAID_DOWNLOAD_DOCTEMPLATE = 0xd093;
        public const int HSLAID_MELLEVAN_DRIVE = 0xd094;
        public const int HSLAID_ONLINE_OPTION_MELLEVAN_SHARE = 0xd095;
        public const int HSLAID_TFDRIVE_LOGINOUT = 0xd096;
        public const int HSLAID_TFDRIVE_ADD_SERVICE = 0xd097;
        /// <summary>
        /// This repeats 0xa020 from the common range, so it is the only entry in this stretch whose
        /// value lies outside the frame sub-range.
        /// </summary>
        public const int HSLAID_NETFFICE_MANAGE_ACCOUNT = 0xa020;
        /// <summary>
        /// The eleven status-bar pane IDs run consecutively from 0xd0a0 to 0xd0aa, with the three
        /// pane-zoom actions at the end.
        /// </summary>
        public const int HSLAID_PANE_VIEWMODE = 0xd0a0;
        public const int HSLAID_PANE_VIEWMODECTRL = 0xd0a1;
        public const int HSLAID_PANE_PAGEINFO = 0xd0a2;
        public const int HSLAID_PANE_MASTERNAME = 0xd0a3;
        public const int HSLAID_PANE_POSINFO = 0xd0a4;
        public const int HSLAID_PANE_DESC = 0xd0a5;
        public const int HSLAID_PANE_OBJINFO = 0xd0a6;
        public const int HSLAID_PANE_ZOOM = 0xd0a7;
        public const int HSLAID_PANE_ZOOM_FIT_PAGE = 0xd0a8;
        public const int HSLAID_PANE_ZOOM_INC = 0xd0a9;
        public const int HSLAID_PANE_ZOOM_DEC = 0xd0aa;
        /// <summary>
        /// The slide-show commands take 0xd0c0..0xd0e6 with no gaps. Rehearsal appears at 0xd0c6
        /// and again as a six-step control group at 0xd0cd..0xd0d2; the button groups close the run
        /// at 0xd0e1..0xd0e6.
        /// </summary>
        public const int HSLAID_PLAY_SHOW = 0xd0c0;
        public const int HSLAID_PREVIEW_TRANSITION_SHOW = 0xd0c1;
        public const int HSLAID_PREVIEW_SHAPE_ANIMATION_SHOW = 0xd0c2;
        public const int HSLAID_RUN_SHOW = 0xd0c3;
        public const int HSLAID_RUN_SHOWS = 0xd0c4;
        public const int HSLAID_CURRENT_SHOW = 0xd0c5;
        public const int HSLAID_REHEARSAL = 0xd0c6;
        public const int HSLAID_THEME_SHOW_GROUP_UI = 0xd0c7;
        public const int HSLAID_THEME_SHOW = 0xd0c8;
        public const int HSLAID_STAMP1_GROUP_UI = 0xd0c9;
        public const int HSLAID_STAMP2_GROUP_UI = 0xd0ca;
        public const int HSLAID_SHOW_MONITOR_COMBO = 0xd0cb;
        public const int HSLAID_TBOX_SHOWCUSTOM_CATALOG = 0xd0cc;
        public const int HSLAID_REHEARSAL_GO = 0xd0cd;
        public const int HSLAID_REHEARSAL_PAUSE = 0xd0ce;
        public const int HSLAID_REHEARSAL_REPEAT = 0xd0cf;
        public const int HSLAID_REHEARSAL_TIME = 0xd0d0;
        public const int HSLAID_REHEARSAL_TOTAL_TIME = 0xd0d1;
        public const int HSLAID_REHEARSAL_END = 0xd0d2;
        public const int HSLAID_SHOWS_ADD_CONFIG_ITEM = 0xd0d3;
        public const int HSLAID_SHOW_MEDIA_CTRLS = 0xd0d4;
        /// <summary>
        /// The recording IDs run 0xd0d5..0xd0dc. The time and audio removals alternate current-page
        /// and whole-show variants, so each current-page variant is its whole-show partner - 1.
        /// </summary>
        public const int HSLAID_TBOX_RECORD_SHOW = 0xd0d5;
        public const int HSLAID_RECORD_SHOW = 0xd0d6;
        public const int HSLAID_RECORD_SHOW_CREATEMOVIE = 0xd0d7;
        public const int HSLAID_RECORD_SHOW_CURRENT_PAGE = 0xd0d8;
        public const int HSLAID_REMOVE_RECORD_TIME_CURRENT_PAGE = 0xd0d9;
        public const int HSLAID_REMOVE_RECORD_TIME = 0xd0da;
        public const int HSLAID_REMOVE_RECORD_AUDIO_CURRENT_PAGE = 0xd0db;
        public const int HSLAID_REMOVE_RECORD_AUDIO = 0xd0dc;
        public const int HSLAID_SHOW_SLIDE_LIST_DLG = 0xd0dd;
        public const int HSLAID_PREVIEW_STOP_SHAPE_ANIMATION_SHOW = 0xd0de;
        public const int HSLAID_STAMP_GROUP_UI_CATALOG = 0xd0df;
        public const int HSLAID_STATUSBAR_CURRENT_SHOW = 0xd0e0;
        public const int HSLAID_THEME_SHOW_BUTTON_GROUP = 0xd0e1;
        public const int HSLAID_RECORD_SHOW_BUTTON_GROUP = 0xd0e2;
        public const int HSLAID_REMOVE_RECORD_SHOW_BUTTON_GROUP = 0xd0e3;
        public const int HSLAID_STAMP_BUTTON_GROUP = 0xd0e4;
        public const int HSLAID_STAMP1_GROUP = 0xd0e5;
        public const int HSLAID_STAMP2_GROUP = 0xd0e6;
        /// <summary>
        /// HSLAID_HELP shares 0xa000 with HNCAID_HELP_CONTENTS and COMMON_START, so it lies in the
        /// common range, not with the other help IDs. Those run 0xd0f1..0xd0f6 and 0xd0f8..0xd0fb,
        /// leaving 0xd0f7 without a constant.
        /// </summary>
        public const int HSLAID_HELP = 0xa000;
        public const int HSLAID_HELP_INDEX = 0xd0f1;
        public const int HSLAID_ONLINE_SUPPORT = 0xd0f2;
        public const int HSLAID_HOMEPAGE = 0xd0f3;
        public const int HSLAID_TELVENIA = 0xd0f4;
        public const int HSLAID_REGISTER = 0xd0f5;
        public const int HSLAID_ABOUT = 0xd0f6;
        public const int HSLAID_APP_UPDATE = 0xd0f8;
        public const int HSLAID_HELP_DRAMEZA = 0xd0f9;
        public const int HSLAID_BETA_SUPPORT = 0xd0fa;
        public const int HSLAID_BUY_PRODUCT = 0xd0fb;
        /// <summary>
        /// The OLE link ID (0xd160) and the font-name and font-size jump IDs (0xd190, 0xd191) stand
        /// apart from the consecutive runs around them.
        /// </summary>
        public const int HSLAID_LINK_OLE = 0xd160;
        public const int HSLAID_GOTO_FONT_NAME = 0xd190;
        public const int HSLAID_GOTO_FONT_SIZE = 0xd191;
        /// <summary>
        /// The print-preview commands run 0xd1b0..0xd1da. Page navigation, targets, zoom,
        /// orientation, colour type and print toggles are interleaved by number rather than
        /// grouped.
        /// </summary>
        public const int HSLAID_GOTO_PREV_PAGE = 0xd1b0;
        public const int HSLAID_GOTO_NEXT_PAGE = 0xd1b1;
        public const int HSLAID_PREVIEW_TARGET = 0xd1b2;
        public const int HSLAID_PREVIEW_ZOOM = 0xd1b3;
        public const int HSLAID_PREVIEW_ZOOMIN = 0xd1b4;
        public const int HSLAID_PREVIEW_ZOOMOUT = 0xd1b5;
        public const int HSLAID_LANDSCAPE = 0xd1b6;
        public const int HSLAID_PORTRAIT = 0xd1b7;
        public const int HSLAID_COLORTYPE_AUTO = 0xd1b8;
        public const int HSLAID_COLORTYPE_GRAYSCALE = 0xd1b9;
        public const int HSLAID_COLORTYPE_BW = 0xd1ba;
        public const int HSLAID_FIT_PAGE = 0xd1bb;
        public const int HSLAID_PREVIEW_ADJUSTPAPER = 0xd1bc;
        public const int HSLAID_PRINT_BORDER = 0xd1bd;
        public const int HSLAID_PREVIEW_SLIDEOUTLINE = 0xd1be;
        public const int HSLAID_PRINT_HIDDEN = 0xd1bf;
        public const int HSLAID_PREVIEW_HIDEPRINT = 0xd1c0;
        public const int HSLAID_PRINT_HORZ = 0xd1c1;
        public const int HSLAID_PRINT_VERT = 0xd1c2;
        public const int HSLAID_NOTELINE = 0xd1c3;
        public const int HSLAID_CLOSE_PREVIEW = 0xd1c4;
        public const int HSLAID_TBOX_PREVIEW_WATERMARK = 0xd1c5;
        public const int HSLAID_GOTO_FIRST_PAGE = 0xd1c6;
        public const int HSLAID_GOTO_LAST_PAGE = 0xd1c7;
        public const int HSLAID_PREVIEW_ZOOMIN_SHOTCUT = 0xd1c8;
        public const int HSLAID_PREVIEW_ZOOMOUT_SHOTCUT = 0xd1c9;
        public const int HSLAID_PRINT_MEMO = 0xd1ca;
        public const int HSLAID_PREVIEW_MEMOPRINT = 0xd1cb;
        public const int HSLAID_PRINT_ORDER_CATALOG = 0xd1cc;
        public const int HSLAID_PRINT_INK = 0xd1cd;
        public const int HSLAID_PREVIEW_INKPRINT = 0xd1ce;
        /// <summary>
        /// The preview targets are numbered in sequence, not by slide count: HANDOUT_1..HANDOUT_9
        /// take 0xd1d0..0xd1d5. HANDOUT_6 is 0xd1d4, so the number in a name cannot be added to a
        /// base to get its ID. The slide target is 0xd1cf, and the slide-note and outline targets
        /// follow at 0xd1d6 and 0xd1d7.
        /// </summary>
        public const int HSLAID_PREVIEW_TARGET_SLIDE = 0xd1cf;
        public const int HSLAID_PREVIEW_TARGET_HANDOUT_1 = 0xd1d0;
        public const int HSLAID_PREVIEW_TARGET_HANDOUT_2 = 0xd1d1;
        public const int HSLAID_PREVIEW_TARGET_HANDOUT_3 = 0xd1d2;
        public const int HSLAID_PREVIEW_TARGET_HANDOUT_4 = 0xd1d3;
        public const int HSLAID_PREVIEW_TARGET_HANDOUT_6 = 0xd1d4;
        public const int HSLAID_PREVIEW_TARGET_HANDOUT_9 = 0xd1d5;
        public const int HSLAID_PREVIEW_TARGET_SLIDE_NOTE = 0xd1d6;
        public const int HSLAID_PREVIEW_TARGET_OUTLINE = 0xd1d7;
        public const int HSLAID_PREVIEW_TARGET_BUTTON_GROUP = 0xd1d8;
        public const int HSLAID_PRINT_ORDER_BUTTON_GROUP = 0xd1d9;
        public const int HSLAID_EDIT_CURRENT_PAGE = 0xd1da;
        /// <summary>
        /// The document commands take 0xd200..0xd246. Values 0xd20d, 0xd211, 0xd218, 0xd220 and
        /// 0xd229..0xd22f carry no constant in this class.
        /// </summary>
        public const int HSLAID_NEW_DOCUMENT = 0xd200;
        public const int HSLAID_OPEN_DOCUMENT = 0xd201;
        public const int HSLAID_OPEN_DOCUMENT_EX = 0xd202;
        public const int HSLAID_CLOSE_DOCUMENT = 0xd203;
        public const int HSLAID_CLOSE_DOCUMENT_MENU = 0xd204;
        public const int HSLAID_CLOSE_EXIT_DOCUMENT = 0xd205;
        public const int HSLAID_SAVE_DOCUMENT = 0xd206;
        public const int HSLAID_SAVE_AS_DOCUMENT = 0xd207;
        public const int HSLAID_SAVE_HTML = 0xd208;
        public const int HSLAID_SAVE_HTML_OPTION = 0xd209;
        public const int HSLAID_SAVE_HTML_TITLE = 0xd20a;
        public const int HSLAID_SAVE_HTML_SAVE = 0xd20b;
        public const int HSLAID_DOCUMENT_FINDER = 0xd20c;
        public const int HSLAID_CD_PACKAGE = 0xd20e;
        public const int HSLAID_CD_PACKAGE_OPTION = 0xd20f;
        public const int HSLAID_SEND_MAIL = 0xd210;
        public const int HSLAID_PRINT_TO_PDF = 0xd212;
        public const int HSLAID_PRINT_TO_PDF_BY_OPTION = 0xd213;
        public const int HSLAID_PDF_SETTING = 0xd214;
        public const int HSLAID_LOBBY = 0xd215;
        public const int HSLAID_AUTO_SAVE_DOCUMENT = 0xd216;
        public const int HSLAID_OPEN_AUTO_SAVE_DOCUMENT = 0xd217;
        public const int HSLAID_SELECT_THEME_LOBBY = 0xd219;
        public const int HSLAID_EXECUTE_HANGUL = 0xd21a;
        public const int HSLAID_EXECUTE_NEXEL = 0xd21b;
        public const int HSLAID_NEW_DOCUMENT_EX = 0xd21c;
        public const int HSLAID_RECENT_FILE = 0xd21d;
        public const int HSLAID_RECENT_FILELIST = 0xd21e;
        public const int HSLAID_EXIT_APP = 0xd21f;
        public const int HSLAID_SAVE_MOBILE = 0xd221;
        public const int HSLAID_SAVE_DOCUMENT_EX = 0xd222;
        public const int HSLAID_CONVERT_BRAILLE = 0xd223;
        public const int HSLAID_CONVERT_BRAILLE_OPTION = 0xd224;
        public const int HSLAID_CONVERT_BRAILLE_SELECT = 0xd225;
        public const int HSLAID_CREATE_MOVIE = 0xd226;
        public const int HSLAID_EXECUTE_HWORD = 0xd227;
        public const int HSLAID_FILE_SAVE_AS_TEMP = 0xd228;
        public const int HSLAID_OPEN_DOCUMENT_MELLEVAN = 0xd230;
        public const int HSLAID_SAVE_AS_DOCUMENT_MELLEVAN = 0xd231;
        public const int HSLAID_TOOL_CONFIG_ACCOUNT = 0xd232;
        public const int HSLAID_AUTO_SAVE_HANCOMSPACE = 0xd233;
        /// <summary>
        /// Three aliases are interleaved with this run: TAB_CLOSE (0x5b08), REMOVE_RECENT_FILE_LIST
        /// (0x5db0) and RECENTFILE_NOTEXIST_DEL (0x5db1). Their values lie in the low block, so
        /// only the 0xd24x names here fall in the frame range.
        /// </summary>
        public const int HSLAID_ADD_CD_PACKAGE_ITEM = 0xd240;
        public const int HSLAID_SAVE_IMAGE_DOCUMENT = 0xd241;
        public const int HSLAID_CHANGE_FRAME_THEME = 0xd242;
        public const int HSLAID_TAB_CLOSE = 0x5b08;
        public const int HSLAID_REMOVE_RECENT_FILE_LIST = 0x5db0;
        public const int HSLAID_RECENTFILE_NOTEXIST_DEL = 0x5db1;
        public const int HSLAID_PRINT_DIALOG = 0xd243;
        public const int HSLAID_PDFCONVERTER_MENU = 0xd244;
        public const int HSLAID_CONVERT_BRAILLE_GROUP = 0xd245;
        public const int HSLAID_SEND_TO_TALKAFE = 0xd246;
        /// <summary>
        /// The pop-up IDs come in pairs where the _EP form is the plain form + 1, starting on an
        /// even value: seven pairs cover 0xd300..0xd30d. For example, EFFECT is 0xd306 and
        /// EFFECT_EP is 0xd307.
        /// </summary>
        public const int HSLAID_VIEW_GROUP_POP_UP = 0xd300;
        public const int HSLAID_VIEW_GROUP_POP_UP_EP = 0xd301;
        public const int HSLAID_SHOW_SET_GROUP_POP_UP = 0xd302;
        public const int HSLAID_SHOW_SET_GROUP_POP_UP_EP = 0xd303;
        public const int HSLAID_MONITOR_GROUP_POP_UP = 0xd304;
        public const int HSLAID_MONITOR_GROUP_POP_UP_EP = 0xd305;
        public const int HSLAID_EFFECT_GROUP_POP_UP = 0xd306;
        public const int HSLAID_EFFECT_GROUP_POP_UP_EP = 0xd307;
        public const int HSLAID_HANDOUT_OBJECT_GROUP_POP_UP = 0xd308;
        public const int HSLAID_HANDOUT_OBJECT_GROUP_POP_UP_EP = 0xd309;
        public const int HSLAID_NOTES_OBJECT_GROUP_POP_UP = 0xd30a;
        public const int HSLAID_NOTES_OBJECT_GROUP_POP_UP_EP = 0xd30b;
        public const int HSLAID_PREVIEW_SET_GROUP_POP_UP = 0xd30c;
        public const int HSLAID_PREVIEW_SET_GROUP_POP_UP_EP = 0xd30d;
        /// <summary>
        /// This _EP value (0xd30e) is not the table-option catalog + 1, because that catalog is
        /// 0x81a1. The media _EP at 0xd30f likewise has no plain partner in this class, so the +1
        /// pairing holds only for 0xd300..0xd30d.
        /// </summary>
        public const int HSLAID_TBOX_TABLEOPTION_CATALOG_EP = 0xd30e;
        public const int HSLAID_MEDIA_PLAY_TYPE_GROUP_POP_UP_EP = 0xd30f;
        public const int HSLAID_TBOX_HNC_COMM = 0xd310;
        public const int HSLAID_TBOX_TEXT_TRANSLATE_MENUEX = 0xd311;
        /// <summary>
        /// The tool-launch and document-authentication dialogs occupy 0xd400..0xd405.
        /// </summary>
        public const int HSLAID_RUN_EZPHOTOLITE = 0xd400;
        public const int HSLAID_RUN_ALBUMMAKER_TO_EZPHOTOLITE = 0xd401;
        public const int HSLAID_TOOLS_DOC_AUTH_REGISTER_DLG = 0xd402;
        public const int HSLAID_TOOLS_DOC_AUTH_UPDATE_DLG = 0xd403;
        public const int HSLAID_TOOLS_DOC_AUTH_HISTORY_DLG = 0xd404;
        public const int HSLAID_PDF_SECURITY_DLG = 0xd405;
        /// <summary>
        /// The touch range 0xbd00..0xbfff (768 values) lies in the common-app and base ranges, not
        /// in the frame sub-range that starts at 0xd000, even though the names say frame.
        /// </summary>
        public const int BEGIN_TOUCH_FRAME_ACTION_ID = 0xbd00;
        public const int END_TOUCH_FRAME_ACTION_ID = 0xbfff;
        /// <summary>
        /// BEGIN_TOUCH_FRAME_ACTION_ID shares 0xbd00 with the first tile ID. The tile, line, arrow
        /// and font entries run consecutively up to 0xbd16, which makes 23 IDs.
        /// </summary>
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_INSERT_SHAPE = 0xbd00;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_INSERT_WORDSHOP = 0xbd01;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_INSERT_TABLE = 0xbd02;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_INSERT_CHART = 0xbd03;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_CHAR_BULLET = 0xbd04;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_PICTURE_BULLET = 0xbd05;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_EFFECT_SHADOW = 0xbd06;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_EFFECT_REFLECTION = 0xbd07;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_EFFECT_NEON = 0xbd08;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_EFFECT_EDGE = 0xbd09;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_SHAPE_STYLE = 0xbd0a;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_WORDSHOP_STYLE = 0xbd0b;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_WORDSHOP_FORM = 0xbd0c;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_TABLE_TEMPLATE = 0xbd0d;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_PICTURE_STYLE = 0xbd0e;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_CHART_TYPE = 0xbd0f;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_CHART_STYLE = 0xbd10;
        public const int HSLAID_TOUCH_FRAME_IMAGE_TILE_TRANSITION_TYPE = 0xbd11;
        public const int HSLAID_TOUCH_FRAME_LINE_THICKNESS = 0xbd12;
        public const int HSLAID_TOUCH_FRAME_LINE_TYPE = 0xbd13;
        public const int HSLAID_TOUCH_FRAME_ARROW_TYPE = 0xbd14;
        public const int HSLAID_TOUCH_FRAME_TEXT_FACE_NAME = 0xbd15;
        public const int HSLAID_TOUCH_FRAME_TEXT_FONT_SIZE = 0xbd16;
        /// <summary>
        /// The eight top-level touch commands (edit through insert) take 0xbf00..0xbf07, near the
        /// top of the touch range.
        /// </summary>
        public const int HSLAID_TOUCH_FRAME_EDIT = 0xbf00;
        public const int HSLAID_TOUCH_FRAME_TRANSITION = 0xbf01;
        public const int HSLAID_TOUCH_FRAME_RUN_SHOW = 0xbf02;
        public const int HSLAID_TOUCH_FRAME_UNDO = 0xbf03;
        public const int HSLAID_TOUCH_FRAME_REDO = 0xbf04;
        public const int HSLAID_TOUCH_FRAME_FILE = 0xbf05;
        public const int HSLAID_TOUCH_FRAME_DELETE = 0xbf06;
        public const int HSLAID_TOUCH_FRAME_INSERT = 0xbf07;
        /// <summary>
        /// The test actions are bracketed inclusively. BEGIN equals TESTACTION_1, and END equals
        /// TESTACTION_9, so TESTACTION_n is 0xd700 + n; for example, TESTACTION_5 is 0xd705. The
        /// group's own base ID, 0xd700, lies outside [BEGIN, END].
        /// </summary>
        public const int HSLAID_TESTACTION = 0xd700;
        public const int HSLAID_TESTACTION_BEGIN = 0xd701;
        public const int HSLAID_TESTACTION_1 = 0xd701;
        public const int HSLAID_TESTACTION_2 = 0xd702;
        public const int HSLAID_TESTACTION_3 = 0xd703;
        public const int HSLAID_TESTACTION_4 = 0xd704;
        public const int HSLAID_TESTACTION_5 = 0xd705;
        public const int HSLAID_TESTACTION_6 = 0xd706;
        public const int HSLAID_TESTACTION_7 = 0xd707;
        public const int HSLAID_TESTACTION_8 = 0xd708;
        public const int HSLAID_TESTACTION_9 = 0xd709;
        public const int HSLAID_TESTACTION_END = 0xd709;
        /// <summary>
        /// The base actions start at 0x8001; 0x8000 is used only as a range start. The setup,
        /// document-info and password family runs 0x8001..0x800e, with the read/write password
        /// variants at 0x8008..0x800b.
        /// </summary>
        public const int HSLAID_CCL_INSERT = 0x8001;
        public const int HSLAID_SETUP_PAGE = 0x8002;
        public const int HSLAID_DOCUMENT_INFO = 0x8003;
        public const int HSLAID_PASSWORD = 0x8004;
        public const int HSLAID_OPEN_PASSWORD = 0x8005;
        public const int HSLAID_SETUP_PAGE_DIALOG = 0x8006;
        public const int HSLAID_CD_PACKAGE_PASSWORD = 0x8007;
        public const int HSLAID_RWPASSWORD = 0x8008;
        public const int HSLAID_OPEN_READ_PASSWORD = 0x8009;
        public const int HSLAID_OPEN_WRITE_PASSWORD = 0x800a;
        public const int HSLAID_PASSWORD_DIALOG = 0x800b;
        public const int HSLAID_REMOTE_FILE_COPY = 0x800c;
        public const int HSLAID_FILE_LOG = 0x800d;
        public const int HSLAID_DOCUMENT_SECURITY = 0x800e;
        /// <summary>
        /// The print IDs are 0x8010..0x8013 and the slide-size options 0x8014..0x8017. The generic
        /// size selector comes before its three fixed-ratio choices.
        /// </summary>
        public const int HSLAID_PRINT = 0x8010;
        public const int HSLAID_PRINT_DOCUMENT = 0x8011;
        public const int HSLAID_PRINT_PDF = 0x8012;
        public const int HSLAID_PRINT_TO_FILE = 0x8013;
        public const int HSLAID_SLIDE_SIZE_UI = 0x8014;
        public const int HSLAID_SLIDE_SIZE_43_UI = 0x8015;
        public const int HSLAID_SLIDE_SIZE_169_UI = 0x8016;
        public const int HSLAID_SLIDE_SIZE_WIDE_169_UI = 0x8017;
        /// <summary>
        /// The insert ID at 0x8020 is followed numerically by two utility IDs at 0x8021 and 0x8022
        /// that are declared much later. The next free value in this run therefore cannot be read
        /// from the declarations nearby.
        /// </summary>
        public const int HSLAID_KOGL_INSERT = 0x8020;
        /// <summary>
        /// The edit commands occupy 0x80a0..0x80d5 without gaps. Find, replace, clipboard,
        /// selection and smart-tag IDs are mixed by number rather than bracketed, so they can only
        /// be matched by name.
        /// </summary>
        public const int HSLAID_FIND = 0x80a0;
        public const int HSLAID_REPLACE = 0x80a1;
        public const int HSLAID_REMOVE_MASTER = 0x80a2;
        public const int HSLAID_EDIT_REPEAT_LAST_FIND = 0x80a3;
        public const int HSLAID_EDIT_EXEC_REPLACE = 0x80a4;
        public const int HSLAID_EDIT_ALL_REPLACE = 0x80a5;
        public const int HSLAID_UNDO = 0x80a6;
        public const int HSLAID_REDO = 0x80a7;
        public const int HSLAID_CUT = 0x80a8;
        public const int HSLAID_COPY = 0x80a9;
        public const int HSLAID_PASTE = 0x80aa;
        public const int HSLAID_TBOX_PASTE_CATALOG = 0x80ab;
        public const int HSLAID_PASTE_SPECIAL = 0x80ac;
        public const int HSLAID_DELETE = 0x80ad;
        public const int HSLAID_SELECT_ALL = 0x80ae;
        public const int HSLAID_DUPLICATE = 0x80af;
        public const int HSLAID_COPY_PROPERTY = 0x80b0;
        public const int HSLAID_EDIT_EASYFIND = 0x80b1;
        public const int HSLAID_TBOX_BACKWARDFIND = 0x80b2;
        public const int HSLAID_TBOX_FORWARDFIND = 0x80b3;
        public const int HSLAID_SMARTTAG_ORIGINAL = 0x80b4;
        public const int HSLAID_SMARTTAG_CURRENT_THEME = 0x80b5;
        public const int HSLAID_SMARTTAG_ONLY_TEXT = 0x80b6;
        public const int HSLAID_SELECT_NEXT_PLACEHOLDER = 0x80b7;
        public const int HSLAID_EDIT_TEXT_TITLEPLACEHOLDER = 0x80b8;
        public const int HSLAID_TBOX_FINDCATALOG = 0x80b9;
        public const int HSLAID_TBOX_FINDGOING = 0x80ba;
        /// <summary>
        /// The private-information search and replace IDs run 0x80bb..0x80bf, and their catalog
        /// sits apart at 0x80ca.
        /// </summary>
        public const int HSLAID_REPLACE_PRIVATE_INFO = 0x80bb;
        public const int HSLAID_SEARCH_PRIVATE_INFO = 0x80bc;
        public const int HSLAID_FIND_PRIVATE_INFO = 0x80bd;
        public const int HSLAID_REPLACE_EDIT_PRIVATE_INFO = 0x80be;
        public const int HSLAID_ALL_REPLACE_EDIT_PRIVATE_INFO = 0x80bf;
        public const int HSLAID_TBOX_COPY_PROPERTY_CATALOG = 0x80c0;
        public const int HSLAID_SETUP_COPY_PROPERTY = 0x80c1;
        public const int HSLAID_COPY_PROPERTY_MULTI = 0x80c2;
        public const int HSLAID_PASTE_WORKSPACE = 0x80c3;
        public const int HSLAID_UNSELECT = 0x80c4;
        public const int HSLAID_SELECT_WORD = 0x80c5;
        public const int HSLAID_COPY_SHAPE_STYLE = 0x80c6;
        public const int HSLAID_PASTE_SHAPE_STYLE = 0x80c7;
        public const int HSLAID_LAST_WORK_EXCUTE = 0x80c8;
        public const int HSLAID_TBOX_PASTE_CATALOG_2013 = 0x80c9;
        public const int HSLAID_PRIVATE_INFO_CATALOG = 0x80ca;
        public const int HSLAID_DELETE_SHAPE = 0x80cb;
        public const int HSLAID_PASTE_TO_IMAGE = 0x80cc;
        public const int HSLAID_TBOX_COPY_CATALOG = 0x80cd;
        public const int HSLAID_EDIT_FIND_ALL = 0x80ce;
        public const int HSLAID_EDIT_QUICKFIND = 0x80cf;
        public const int HSLAID_INSERT_FILE = 0x80d0;
        public const int HSLAID_SMART_SEARCH_PEN = 0x80d1;
        public const int HSLAID_SMART_SEARCH = 0x80d2;
        public const int HSLAID_CANCEL_SEARCH_PEN = 0x80d3;
        public const int HSLAID_INSERT_NOTE_STRING = 0x80d4;
        public const int HSLAID_SMARTTAG_PASTE_IMAGE = 0x80d5;
        /// <summary>
        /// The ink-visibility, outline fold/expand and reading-direction IDs take 0x8100..0x8109.
        /// The direction catalog and slide-size groups follow at 0x8110..0x8113.
        /// </summary>
        public const int HSLAID_VISIBLE_INK = 0x8100;
        public const int HSLAID_TBOX_VISIBLE_INK = 0x8101;
        public const int HSLAID_OUTLINE_ALL_FOLD = 0x8102;
        public const int HSLAID_OUTLINE_ALL_EXPEND = 0x8103;
        public const int HSLAID_OUTLINE_FOLD = 0x8104;
        public const int HSLAID_OUTLINE_EXPEND = 0x8105;
        public const int HSLAID_PARAGRAPH_UP = 0x8106;
        public const int HSLAID_PARAGRAPH_DOWN = 0x8107;
        public const int HSLAID_LTR_VIEW = 0x8108;
        public const int HSLAID_RTL_VIEW = 0x8109;
        public const int HSLAID_TBOX_VIEW_DIRECTION_CATALOG = 0x8110;
        public const int HSLAID_SETUP_SLIDE_SIZE = 0x8111;
        public const int HSLAID_SLIDE_DIRECTION_BUTTON_GROUP = 0x8112;
        public const int HSLAID_SLIDE_SIZE_BUTTON_GROUP = 0x8113;
        public const int HSLAID_OUTLINE_SHOW_TEXT_FORMAT = 0x8120;
        public const int HSLAID_OUTLINE_REMOVE_SLIDE = 0x8121;
        /// <summary>
        /// Text direction is chosen at 0x8143 and set at 0x8149. The five options sit between them
        /// at 0x8144..0x8148, while the sixth, right-to-left option is placed after them at 0x8150.
        /// </summary>
        public const int HSLAID_TEXTBOX_DIRECTION = 0x8143;
        public const int HSLAID_TBOX_TEXTDIR_HORIZON = 0x8144;
        public const int HSLAID_TBOX_TEXTDIR_VERTICAL = 0x8145;
        public const int HSLAID_TBOX_TEXTDIR_90 = 0x8146;
        public const int HSLAID_TBOX_TEXTDIR_270 = 0x8147;
        public const int HSLAID_TBOX_TEXTDIR_SERO = 0x8148;
        public const int HSLAID_SET_TEXT_DIRECTION = 0x8149;
        public const int HSLAID_TBOX_TEXTDIR_SERO_RTL = 0x8150;
        /// <summary>
        /// The table commands run 0x8160..0x81da. 0x8162 carries no constant, and the background
        /// fill options at 0x8167..0x8169 sit between the brush and pen settings.
        /// </summary>
        public const int HSLAID_ADD_TABLE_DLG = 0x8160;
        public const int HSLAID_ADD_TABLE_UI = 0x8161;
        public const int HSLAID_DRAW_TABLE_UI = 0x8163;
        public const int HSLAID_ERASE_TABLE_UI = 0x8164;
        public const int HSLAID_TABLE_BRUSH_COLOR_UI = 0x8165;
        public const int HSLAID_TABLE_BACKGROUND_BRUSH_COLOR_UI = 0x8166;
        public const int HSLAID_FILL_TABLE_BACKGROUND_EMPTY = 0x8167;
        public const int HSLAID_FILL_TABLE_BACKGROUND_COLOR = 0x8168;
        public const int HSLAID_FILL_TABLE_BACKGROUND_IMAGE = 0x8169;
        public const int HSLAID_TABLE_PEN_COLOR_UI = 0x816a;
        public const int HSLAID_TABLE_PEN_THICKNESS_UI = 0x816b;
        public const int HSLAID_TABLE_DASH_STYLE_UI = 0x816c;
        public const int HSLAID_OUTLINE_CELL = 0x816d;
        public const int HSLAID_TABLE_STYLE_TILE_UI = 0x816e;
        public const int HSLAID_TABLE_STYLE_GROUP_UI = 0x816f;
        public const int HSLAID_REMOVE_TABLE_STYLE = 0x8170;
        public const int HSLAID_MERGE_CELL = 0x8171;
        public const int HSLAID_SPLIT_CELL = 0x8172;
        public const int HSLAID_CELL_WIDTH_UI = 0x8173;
        public const int HSLAID_CELL_HEIGHT_UI = 0x8174;
        public const int HSLAID_SET_CELL_WIDTH = 0x8175;
        public const int HSLAID_SET_CELL_HEIGHT = 0x8176;
        public const int HSLAID_INSERT_LEFT_COL = 0x8177;
        public const int HSLAID_INSERT_RIGHT_COL = 0x8178;
        public const int HSLAID_INSERT_UP_ROW = 0x8179;
        public const int HSLAID_INSERT_DOWN_ROW = 0x817a;
        public const int HSLAID_REMOVE_COL = 0x817b;
        public const int HSLAID_REMOVE_ROW = 0x817c;
        public const int HSLAID_EQUALIZE_ROW_HEIGHT = 0x817d;
        public const int HSLAID_EQUALIZE_COL_WIDTH = 0x817e;
        public const int HSLAID_TABLE_EFFECT_UI = 0x817f;
        public const int HSLAID_INSERT_TABLE_PLACEHOLDER = 0x8180;
        public const int HSLAID_SET_TABLE_STYLE = 0x8181;
        public const int HSLAID_TABLE_STYLE_KEEP_USER = 0x8182;
        public const int HSLAID_SET_DEFAULT_TABLE_STYLE = 0x8183;
        /// <summary>
        /// The resize steps come as decrease width, decrease height, increase width, increase
        /// height at 0x8184..0x8187. The forced variants repeat that order, so each is the plain ID
        /// + 4; for example, forced increase height is 0x8187 + 4 = 0x818b.
        /// </summary>
        public const int HSLAID_RESIZE_DEC_WIDTH = 0x8184;
        public const int HSLAID_RESIZE_DEC_HEIGHT = 0x8185;
        public const int HSLAID_RESIZE_INC_WIDTH = 0x8186;
        public const int HSLAID_RESIZE_INC_HEIGHT = 0x8187;
        public const int HSLAID_FORCED_RESIZE_DEC_WIDTH = 0x8188;
        public const int HSLAID_FORCED_RESIZE_DEC_HEIGHT = 0x8189;
        public const int HSLAID_FORCED_RESIZE_INC_WIDTH = 0x818a;
        public const int HSLAID_FORCED_RESIZE_INC_HEIGHT = 0x818b;
        /// <summary>
        /// Single-cell moves are ordered left, top, right, bottom (0x818c..0x818f). Cell-block
        /// moves at 0x819b..0x819e are ordered left, right, up, down, so the same position in the
        /// two groups does not mean the same direction.
        /// </summary>
        public const int HSLAID_MOVE_CELL_LEFT = 0x818c;
        public const int HSLAID_MOVE_CELL_TOP = 0x818d;
        public const int HSLAID_MOVE_CELL_RIGHT = 0x818e;
        public const int HSLAID_MOVE_CELL_BOTTOM = 0x818f;
        public const int HSLAID_VISIBLE_TABLE_TOOL = 0x8190;
        public const int HSLAID_MOVE_NEXT_CELL = 0x8191;
        public const int HSLAID_MOVE_PREVIOUS_CELL = 0x8192;
        public const int HSLAID_SELECT_FIRST_CELL = 0x8193;
        public const int HSLAID_SELECT_ALL_COL_CELL = 0x8194;
        public const int HSLAID_SELECT_ALL_ROW_CELL = 0x8195;
        public const int HSLAID_SELECT_CELL_BLOCK_EXT = 0x8196;
        public const int HSLAID_REMOVE_ROWCOL_ENU_UI = 0x8197;
        public const int HSLAID_CURRENT_CELL_EDIT = 0x8198;
        public const int HSLAID_TABLE_INSERTLINE = 0x8199;
        public const int HSLAID_TABLE_DELETELINE = 0x819a;
        public const int HSLAID_MOVE_CELL_BLOCK_LEFT = 0x819b;
        public const int HSLAID_MOVE_CELL_BLOCK_RIGHT = 0x819c;
        public const int HSLAID_MOVE_CELL_BLOCK_UP = 0x819d;
        public const int HSLAID_MOVE_CELL_BLOCK_DOWN = 0x819e;
        public const int HSLAID_SELECT_ALL_CELL = 0x819f;
        /// <summary>
        /// The table-option catalog (0x81a1) is followed by its six options at 0x81a2..0x81a7. The
        /// cell-margin catalog (0x81a8) is followed by its five options at 0x81a9..0x81ad. Neither
        /// 0x81a0 nor 0x81ae carries a constant.
        /// </summary>
        public const int HSLAID_TBOX_TABLEOPTION_CATALOG = 0x81a1;
        public const int HSLAID_TBOX_TABLEOPTION_HEADERROW = 0x81a2;
        public const int HSLAID_TBOX_TABLEOPTION_HEADERCOL = 0x81a3;
        public const int HSLAID_TBOX_TABLEOPTION_LASTROW = 0x81a4;
        public const int HSLAID_TBOX_TABLEOPTION_LASTCOL = 0x81a5;
        public const int HSLAID_TBOX_TABLEOPTION_LINEROW = 0x81a6;
        public const int HSLAID_TBOX_TABLEOPTION_LINECOL = 0x81a7;
        public const int HSLAID_TBOX_CELLMARGIN_CATALOG = 0x81a8;
        public const int HSLAID_TBOX_CELLMARGIN_NORMAL = 0x81a9;
        public const int HSLAID_TBOX_CELLMARGIN_WIDE = 0x81aa;
        public const int HSLAID_TBOX_CELLMARGIN_NARROW = 0x81ab;
        public const int HSLAID_TBOX_CELLMARGIN_NOT = 0x81ac;
        public const int HSLAID_TBOX_CELLMARGIN_ETC = 0x81ad;
        public const int HSLAID_TBOX_TABLE_VIEW_GUIDELINE = 0x81af;
        public const int HSLAID_DIRECTION_SIGN = 0x81b0;
        public const int HSLAID_TABLE_BORDER_OPTION_UI = 0x81b1;
        public const int HSLAID_SELECT_TABLE = 0x81b2;
        public const int HSLAID_SET_OUTLINE_CELL = 0x81b3;
        /// <summary>
        /// The five cell operations add, subtract, multiply, divide and average take
        /// 0x81b4..0x81b8, and their shared UI entry follows at 0x81b9.
        /// </summary>
        public const int HSLAID_TABLE_ADD = 0x81b4;
        public const int HSLAID_TABLE_SUB = 0x81b5;
        public const int HSLAID_TABLE_MUL = 0x81b6;
        public const int HSLAID_TABLE_DIV = 0x81b7;
        public const int HSLAID_TABLE_AVG = 0x81b8;
        public const int HSLAID_TABLE_OPERATION_UI = 0x81b9;
        public const int HSLAID_TABLE_AUTO_FILL = 0x81ba;
        public const int HSLAID_TABLE_AUTO_FILL_DLG = 0x81bb;
        /// <summary>
        /// The auto-fill list entry is 0x81bc. Its item range spans BEGIN 0x81c0 to END 0x81cf,
        /// which is 16 values if END is taken inclusively. Values 0x81bd..0x81bf lie between the
        /// list ID and the range and carry no constant.
        /// </summary>
        public const int HSLAID_AUTO_FILL_LIST = 0x81bc;
        public const int HSLAID_AUTO_FILL_LIST_BEGIN = 0x81c0;
        public const int HSLAID_AUTO_FILL_LIST_END = 0x81cf;
        public const int HSLAID_TABLE_AUTO_FILL_UI = 0x81d0;
        public const int HSLAID_TABLE_STYLE_DLG = 0x81d1;
        public const int HSLAID_TABLE_LINE_CATALOG = 0x81d2;
        public const int HSLAID_TABLE_STYLE_GROUP_UI_2013 = 0x81d3;
        public const int HSLAID_OUTLINE_CELL_EX = 0x81d4;
        public const int HSLAID_TEXT_ALIGN_CATALOG_TABLE_UI = 0x81d5;
        public const int HSLAID_TEXTBOX_DIRECTION_TABLE_UI = 0x81d6;
        public const int HSLAID_TABLE_BORDER_COLOR = 0x81d7;
        public const int HSLAID_TABLE_BORDER_EMPTY = 0x81d8;
        public const int HSLAID_TABLE_DASH_STYLE = 0x81d9;
        public const int HSLAID_TABLE_PEN_WIDTH_STYLE = 0x81da;
        /// <summary>
        /// The picture commands run 0x81e5..0x81f9, skipping 0x81ee and 0x81ef. Placeholder
        /// inserts, contrast and brightness steps, and tool launchers are interleaved.
        /// </summary>
        public const int HSLAID_INSERT_PICTURE_PLACEHOLDER = 0x81e5;
        public const int HSLAID_INSERT_CLIPART_PLACEHOLDER = 0x81e6;
        public const int HSLAID_INSERT_PICTURE_OBJECT_PLACEHOLDER = 0x81e7;
        public const int HSLAID_INSERT_MULTI_IMAGE_DLG = 0x81e8;
        public const int HSLAID_INC_CONTRAST = 0x81e9;
        public const int HSLAID_DEC_CONTRAST = 0x81ea;
        public const int HSLAID_INC_BRIGHT = 0x81eb;
        public const int HSLAID_DEC_BRIGHT = 0x81ec;
        public const int HSLAID_PICTURE_PROPERTY_DLG = 0x81ed;
        public const int HSLAID_TBOX_PICTURE_ANTIWAR = 0x81f0;
        public const int HSLAID_TBOX_PICTURE_REPAINT = 0x81f1;
        public const int HSLAID_INSERT_CLIPART_ITEM = 0x81f2;
        public const int HSLAID_RUN_ALBUMMAKER = 0x81f3;
        public const int HSLAID_RUN_PICTURESTYLER = 0x81f4;
        public const int HSLAID_RUN_VIDEOEDITOR = 0x81f5;
        public const int HSLAID_INSERT_ALBUM = 0x81f6;
        public const int HSLAID_INSERT_STYLEDPICTURE = 0x81f7;
        public const int HSLAID_INSERT_EDITEDVIDEO = 0x81f8;
        public const int HSLAID_TBOX_PICTURE_CATALOG = 0x81f9;
        /// <summary>
        /// These four HSLAID names repeat common-range values (0xa007..0xa009 and 0xa00c) one for
        /// one with the HNCAID dialog IDs. They are not part of the picture block above.
        /// </summary>
        public const int HSLAID_INSERT_PICTURE_PROPERTY_DLG = 0xa007;
        public const int HSLAID_INSERT_CLIPART_PROPERTY_DLG = 0xa008;
        public const int HSLAID_INSERT_CLIPBOARD_PROPERTY_DLG = 0xa009;
        public const int HSLAID_INSERT_SCREENTSHOT_IMAGE = 0xa00c;
        /// <summary>
        /// The word-art commands occupy 0x8200..0x8217 consecutively, ending with the two equation
        /// IDs.
        /// </summary>
        public const int HSLAID_INSERT_WORDSHOP = 0x8200;
        public const int HSLAID_WORDSHOP_FACE_NAME = 0x8201;
        public const int HSLAID_WORDSHOP_FONT_SIZE = 0x8202;
        public const int HSLAID_WORDSHOP_FONT_BOLD = 0x8203;
        public const int HSLAID_WORDSHOP_FONT_ITALIC = 0x8204;
        public const int HSLAID_TEXTEDIT_WORDSHOP = 0x8205;
        public const int HSLAID_TEMPLATE_WORDSHOP = 0x8206;
        public const int HSLAID_FORM_WORDSHOP = 0x8207;
        public const int HSLAID_SHAPE_WORDSHOP = 0x8208;
        public const int HSLAID_CHANGE_WORDSHOP_STYLE = 0x8209;
        public const int HSLAID_TBOX_WORDSHOP_FILLTEXT = 0x820a;
        public const int HSLAID_TBOX_WORDSHOP_TEXTOUTLINE = 0x820b;
        public const int HSLAID_TBOX_WORDSHOP_OUTLINETYPE = 0x820c;
        public const int HSLAID_TBOX_WORDSHOP_OUTLINEWIDTH = 0x820d;
        public const int HSLAID_TBOX_WORDSHOP_FORMS = 0x820e;
        public const int HSLAID_WORDSHOPSTYLE_IMAGE_GROUP_UI = 0x820f;
        public const int HSLAID_TBOX_WORDSHOPFORM_IMAGE_GROUP = 0x8210;
        public const int HSLAID_CHANGE_WORDSHOPSTYLE_GROUP_UI = 0x8211;
        public const int HSLAID_WORDSHOP_STYLE_DLG = 0x8212;
        public const int HSLAID_INSERT_WORDSHOPSTYLE = 0x8213;
        public const int HSLAID_TBOX_NEW_INSERT_WORDSHOPSTYLE = 0x8214;
        public const int HSLAID_INSERT_NEW_WORDSHOPSTYLE = 0x8215;
        public const int HSLAID_INSERT_EQUATION = 0x8216;
        public const int HSLAID_INSERT_EQUATION_EDITOR = 0x8217;
        /// <summary>
        /// The media commands run 0x8260..0x829c. The volume options sit at 0x826a..0x826d with
        /// their catalog at 0x826e, and 0x826f carries no constant.
        /// </summary>
        public const int HSLAID_TBOX_INSERTVIDEO = 0x8260;
        public const int HSLAID_TBOX_INSERTAUDIO = 0x8261;
        public const int HSLAID_INSERT_MULTIMEDIA = 0x8262;
        public const int HSLAID_TBOX_PREVIEW_MEDIA = 0x8263;
        public const int HSLAID_INSERT_MEDIA_PLACEHOLDER = 0x8264;
        public const int HSLAID_INSERT_FLASH = 0x8265;
        public const int HSLAID_MEDIA_REPEAT_PLAY = 0x8266;
        public const int HSLAID_MEDIA_AUTOPLAY = 0x8267;
        public const int HSLAID_MEDIA_CLICKPLAY = 0x8268;
        public const int HSLAID_TBOX_MEDIA_ALLSLIDEPLAY = 0x8269;
        public const int HSLAID_TBOX_MEDIA_VOLUME_LOW = 0x826a;
        public const int HSLAID_TBOX_MEDIA_VOLUME_MID = 0x826b;
        public const int HSLAID_TBOX_MEDIA_VOLUME_HIGH = 0x826c;
        public const int HSLAID_TBOX_MEDIA_VOLUME_NOT = 0x826d;
        public const int HSLAID_TBOX_MEDIA_VOLUME_CATALOG = 0x826e;
        public const int HSLAID_TBOX_MEDIA_FULLSC_PLAY = 0x8270;
        public const int HSLAID_MEDIA_PLAY_TYPE = 0x8271;
        public const int HSLAID_MEDIA_PLAY_TYPE_COMBO = 0x8272;
        /// <summary>
        /// The scale-mode entry (0x8273) and its combo (0x8274) precede the three mode values at
        /// 0x8275..0x8277.
        /// </summary>
        public const int HSLAID_FLASH_SCALE_MODE = 0x8273;
        public const int HSLAID_FLASH_SCALE_MODE_COMBO = 0x8274;
        public const int HSLAID_FLASH_SCALE_MODE_SHOWALL = 0x8275;
        public const int HSLAID_FLASH_SCALE_MODE_NOSCALE = 0x8276;
        public const int HSLAID_FLASH_SCALE_MODE_EXACTFIT = 0x8277;
        public const int HSLAID_TBOX_AUDIO_CATALOG = 0x8278;
        public const int HSLAID_INSERT_AUDIO_RECORDER = 0x8279;
        public const int HSLAID_INSERT_NARRATION_AUDIO = 0x827a;
        public const int HSLAID_TBOX_VIDEO_CATALOG = 0x827b;
        public const int HSLAID_TB_MEDIA_OPTION_MENU = 0x827c;
        public const int HSLAID_MEDIA_PLAY_PROPERTY = 0x827d;
        public const int HSLAID_TBOX_MEDIA_HIDE_OBJECT = 0x827e;
        public const int HSLAID_TBOX_AUDIO_HIDE_OBJECT = 0x827f;
        public const int HSLAID_TOOLBAR_MEDIA_HIDE_OBJECT = 0x8280;
        public const int HSLAID_INSERT_WEB_VIDEO = 0x8281;
        public const int HSLAID_PREVIEW_OPEN_MEDIA = 0x8282;
        public const int HSLAID_MEDIA_VOLUME = 0x8283;
        public const int HSLAID_MEDIA_VOLUME_MUTE = 0x8284;
        public const int HSLAID_TBOX_MEDIA_PLAY_UI = 0x8285;
        public const int HSLAID_MEDIA_PLAY = 0x8286;
        public const int HSLAID_MEDIA_PAUSE = 0x8287;
        public const int HSLAID_OPEN_MEDIA_SHOW = 0x8288;
        public const int HSLAID_MEDIA_NEXT = 0x8289;
        public const int HSLAID_MEDIA_PREV = 0x8290;
        public const int HSLAID_MEDIA_MUTE = 0x8291;
        public const int HSLAID_MEDIA_PLAY_ALL_SLIDE = 0x8292;
        public const int HSLAID_MEDIA_REWIND_AFTER_PLAYING = 0x8293;
        public const int HSLAID_MEDIA_PLAY_BY_DEFAULT = 0x8294;
        public const int HSLAID_MEDIA_PLAY_IN_BACKGROUND = 0x8295;
        public const int HSLAID_MEDIA_PLAY_SETTING = 0x8296;
        public const int HSLAID_MODIFY_VIDEOPATH = 0x8297;
        public const int HSLAID_MODIFY_AUDIOPATH = 0x8298;
        public const int HSLAID_MODIFY_FLASHPATH = 0x8299;
        public const int HSLAID_INSERT_MULTIMEDIA_BUTTON_GROUP = 0x829a;
        public const int HSLAID_TRIM_MEDIA = 0x829b;
        public const int HSLAID_SAVEAS_MEDIA = 0x829c;
        /// <summary>
        /// The OLE insert, verb and ActiveX property IDs are 0x82a0..0x82a2.
        /// </summary>
        public const int HSLAID_INSERT_OLE = 0x82a0;
        public const int HSLAID_OLE_VERB = 0x82a1;
        public const int HSLAID_ACTIVEX_PROPERTY_DLG = 0x82a2;
        /// <summary>
        /// The comment commands run 0x82d0..0x82e5. Previous and next are 0x82d2/0x82d3, while
        /// first and last sit later at 0x82e0/0x82e1, so the four navigation IDs are not one block.
        /// </summary>
        public const int HSLAID_INSERT_COMMENT = 0x82d0;
        public const int HSLAID_VISIBLE_COMMENT = 0x82d1;
        public const int HSLAID_PREV_COMMENT = 0x82d2;
        public const int HSLAID_NEXT_COMMENT = 0x82d3;
        public const int HSLAID_EDIT_COMMENT = 0x82d4;
        public const int HSLAID_REMOVE_COMMENT = 0x82d5;
        public const int HSLAID_CLEAR_COMMENT = 0x82d6;
        public const int HSLAID_COPY_COMMENT = 0x82d7;
        public const int HSLAID_COPY_ALL_COMMENT = 0x82d8;
        public const int HSLAID_SAVE_COMMENT = 0x82d9;
        public const int HSLAID_REMOVE_COMMENT_MAIN = 0x82da;
        public const int HSLAID_COMMENT_CLIP_CATALOG = 0x82db;
        public const int HSLAID_TBOX_COMMENT_STYLE = 0x82dc;
        public const int HSLAID_COMMENT_COLOR_GROUP_UI = 0x82dd;
        public const int HSLAID_COMMENT_ALPHA_GROUP_UI = 0x82de;
        public const int HSLAID_CLEAR_ALL_COMMENT = 0x82df;
        public const int HSLAID_FIRST_COMMENT = 0x82e0;
        public const int HSLAID_LAST_COMMENT = 0x82e1;
        public const int HSLAID_COMMENT_COLOR = 0x82e2;
        public const int HSLAID_COMMENT_ALPHA = 0x82e3;
        public const int HSLAID_DELETE_MEMO_BUTTON_GROUP = 0x82e4;
        public const int HSLAID_MEMO_STYLE_BUTTON_GROUP = 0x82e5;
        /// <summary>
        /// The six chart-type list IDs run 0x8300..0x8305. Chart data, row/column and style entries
        /// follow, and 0x830a carries no constant.
        /// </summary>
        public const int HSLAID_HORZBARTYPE_CHART_LIST = 0x8300;
        public const int HSLAID_VERTBARTYPE_CHART_LIST = 0x8301;
        public const int HSLAID_RANGETYPE_CHART_LIST = 0x8302;
        public const int HSLAID_CIRCLETYPE_CHART_LIST = 0x8303;
        public const int HSLAID_SCATTERTYPE_CHART_LIST = 0x8304;
        public const int HSLAID_ETCTYPE_CHART_LIST = 0x8305;
        public const int HSLAID_CHANGE_DATA_CHART = 0x8306;
        public const int HSLAID_CHART_ROW = 0x8307;
        public const int HSLAID_CHART_COL = 0x8308;
        public const int HSLAID_CHART_STYLE_TILE_UI = 0x8309;
        public const int HSLAID_CHART_STYLE_TYPE_UI = 0x830b;
        public const int HSLAID_CHART_COLORSET_LIST_UI = 0x830c;
        /// <summary>
        /// The four property catalogs at 0x830f..0x8312 (system, pivot, remark, title) are followed
        /// by their members in the same order. The remark positions (0x831a..0x831e) and the title
        /// positions (0x8320..0x8324) share the order top, bottom, left-centre, right-centre,
        /// not-used, so each title ID is its remark counterpart + 6. For example, title bottom is
        /// 0x831b + 6 = 0x8321; remark form (0x831f) and title edit (0x8325) also keep that offset.
        /// </summary>
        public const int HSLAID_CHART_PROP_FORM = 0x830d;
        public const int HSLAID_CHART_PROP_BACKGROUND = 0x830e;
        public const int HSLAID_CHART_PROP_SYSTEM_CATALOG = 0x830f;
        public const int HSLAID_CHART_PROP_PIVOT_CATALOG = 0x8310;
        public const int HSLAID_CHART_PROP_REMARK_CATALOG = 0x8311;
        public const int HSLAID_CHART_PROP_TITLE_CATALOG = 0x8312;
        public const int HSLAID_CHART_PROP_SYSTEM_SYSTEM = 0x8313;
        public const int HSLAID_CHART_PROP_SYSTEM_SYSTEMNAME = 0x8314;
        public const int HSLAID_CHART_PROP_SYSTEM_DATA = 0x8315;
        public const int HSLAID_CHART_PROP_SYSTEM_DATANAME = 0x8316;
        public const int HSLAID_CHART_PROP_PIVOT_PIVOT = 0x8317;
        public const int HSLAID_CHART_PROP_PIVOT_NAME = 0x8318;
        public const int HSLAID_CHART_PROP_PIVOT_TITLE = 0x8319;
        public const int HSLAID_CHART_PROP_REMARK_TOP = 0x831a;
        public const int HSLAID_CHART_PROP_REMARK_BOTTOM = 0x831b;
        public const int HSLAID_CHART_PROP_REMARK_LEFTCENTER = 0x831c;
        public const int HSLAID_CHART_PROP_REMARK_RIGHTCENTER = 0x831d;
        public const int HSLAID_CHART_PROP_REMARK_NOTUSED = 0x831e;
        public const int HSLAID_CHART_PROP_REMARK_FORM = 0x831f;
        public const int HSLAID_CHART_PROP_TITLE_TOP = 0x8320;
        public const int HSLAID_CHART_PROP_TITLE_BOTTOM = 0x8321;
        public const int HSLAID_CHART_PROP_TITLE_LEFTCENTER = 0x8322;
        public const int HSLAID_CHART_PROP_TITLE_RIGHTCENTER = 0x8323;
        public const int HSLAID_CHART_PROP_TITLE_NOTUSED = 0x8324;
        public const int HSLAID_CHART_PROP_TITLE_EDIT = 0x8325;
        /// <summary>
        /// Each background group is a type UI followed by none and config. The field group repeats
        /// the whole-chart group at + 3; for example, field config is 0x8328 + 3 = 0x832b.
        /// </summary>
        public const int HSLAID_CHART_STYLE_ALL_BG_TYPE_UI = 0x8326;
        public const int HSLAID_CHART_ALL_BACKGROUND_NONE = 0x8327;
        public const int HSLAID_CHART_ALL_BACKGROUND_CONFIG = 0x8328;
        public const int HSLAID_CHART_STYLE_FIELD_BG_TYPE_UI = 0x8329;
        public const int HSLAID_CHART_FIELD_BACKGROUND_NONE = 0x832a;
        public const int HSLAID_CHART_FIELD_BACKGROUND_CONFIG = 0x832b;
        public const int HSLAID_INSERT_CHART = 0x832c;
        public const int HSLAID_CHART_PROPERTY = 0x832d;
        public const int HSLAID_CHART_TEXT_PROPERTY_TOOLBAR = 0x832e;
        public const int HSLAID_SET_DATA_NEW_CHART = 0x832f;
        public const int HSLAID_INSERT_CHART_PLACEHOLDER = 0x8330;
        /// <summary>
        /// The width UIs for table, media and word-art are 0x8360..0x8362. The height UIs follow in
        /// the same order, so each height ID is its width ID + 3.
        /// </summary>
        public const int HSLAID_TABLE_WIDTH_UI = 0x8360;
        public const int HSLAID_MEDIA_WIDTH_UI = 0x8361;
        public const int HSLAID_WORDSHOP_WIDTH_UI = 0x8362;
        public const int HSLAID_TABLE_HEIGHT_UI = 0x8363;
        public const int HSLAID_MEDIA_HEIGHT_UI = 0x8364;
        public const int HSLAID_WORDSHOP_HEIGHT_UI = 0x8365;
        public const int HSLAID_OBJECT_ALIGN_MODE = 0x8366;
        public const int HSLAID_PAGE_ALIGN_MODE = 0x8367;
        public const int HSLAID_SET_ALIGN_MODE = 0x8368;
        public const int HSLAID_SHAPE_DEFAULT_PROPERTY = 0x8369;
        public const int HSLAID_LINE_DEFAULT_PROPERTY = 0x836a;
        public const int HSLAID_TEXTBOX_DEFAULT_PROPERTY = 0x836b;
        public const int HSLAID_EXECUTE_BUTTON_UI = 0x836c;
        public const int HSLAID_SHAPE_DEFAULT_PROPERTY_UI = 0x836d;
        public const int HSLAID_LINE_DEFAULT_PROPERTY_UI = 0x836e;
        public const int HSLAID_DRAW_AND_RESIZE = 0x836f;
        /// <summary>
        /// The shape size steps take 0x8370..0x8373 in the order width up, width down, height up,
        /// height down. The table resize IDs at 0x8184.. order decrease before increase, so the two
        /// groups do not line up.
        /// </summary>
        public const int HSLAID_SHAPE_WIDTH_INCREASE = 0x8370;
        public const int HSLAID_SHAPE_WIDTH_DECREASE = 0x8371;
        public const int HSLAID_SHAPE_HEIGHT_INCREASE = 0x8372;
        public const int HSLAID_SHAPE_HEIGHT_DECREASE = 0x8373;
        public const int HSLAID_FIILOVERLAY_FILE_REMOVE = 0x8374;
        public const int HSLAID_TBOX_SHAPE_LINE_STYLE = 0x8375;
        public const int HSLAID_TBOX_LINE_STYLE_NO_ARROW = 0x8376;
        public const int HSLAID_TBOX_LINE_STYLE = 0x8377;
        public const int HSLAID_TBOX_GROUPING_CATALOG = 0x8378;
        public const int HSLAID_SHAPE_PROPERTY_DLG = 0x8379;
        public const int HSLAID_TBOX_SHAPE_EFFECT_CATALOG = 0x837a;
        public const int HSLAID_TBOX_TEXT_OUTLINE_STYLE = 0x837b;
        public const int HSLAID_INSERT_ELLIPSE_SHAPE = 0x837c;
        public const int HSLAID_INSERT_POLYGON_SHAPE = 0x837d;
        public const int HSLAID_INSERT_LINE_SHAPE = 0x837e;
        public const int HSLAID_ADD_SHAPE = 0x837f;
        public const int HSLAID_TBOX_TEXT_OUTLINE_STYLE_NO_SEPARATOR = 0x8380;
        public const int HSLAID_TBOX_LINE_STYLE_NO_SEPARATOR = 0x8381;
        public const int HSLAID_SHAPE_ALIGN_WIDTH = 0x8382;
        public const int HSLAID_SHAPE_ALIGN_HEIGHT = 0x8383;
        public const int HSLAID_SHAPE_ALIGN_SIZE = 0x8384;
        public const int HSLAID_EXECUTE_BUTTON_SHAPE_BUTTON_GROUP = 0x8385;
        /// <summary>
        /// The five combine operations run 0x83f0..0x83f4, then the order, move, align and rotation
        /// catalogs at 0x83f6..0x83f9. MOVE is 0x83fa and SIZE is 0x83fc, leaving 0x83f5 and 0x83fb
        /// without constants.
        /// </summary>
        public const int HSLAID_COMBINE_AND = 0x83f0;
        public const int HSLAID_COMBINE_OR = 0x83f1;
        public const int HSLAID_COMBINE_XOR = 0x83f2;
        public const int HSLAID_COMBINE_SUBTRACE = 0x83f3;
        public const int HSLAID_COMBINE_BREAKAPART = 0x83f4;
        public const int HSLAID_ORDER_CATALOG = 0x83f6;
        public const int HSLAID_MOVE_CATALOG = 0x83f7;
        public const int HSLAID_ALIGN_CATALOG = 0x83f8;
        public const int HSLAID_ROTATION_CATALOG = 0x83f9;
        public const int HSLAID_MOVE = 0x83fa;
        public const int HSLAID_SIZE = 0x83fc;
        public const int HSLAID_TBOX_POSITION_CATALOG = 0x83fd;
        /// <summary>
        /// The text commands run 0x8400..0x849d. 0x8426 and 0x8428 carry no constant, so the run is
        /// not fully contiguous.
        /// </summary>
        public const int HSLAID_EDIT_TEXT = 0x8400;
        public const int HSLAID_ADD_TEXT = 0x8401;
        public const int HSLAID_INSERT_SYMBOL = 0x8402;
        public const int HSLAID_INSERT_RECENT_SYMBOL = 0x8403;
        public const int HSLAID_FONT = 0x8404;
        public const int HSLAID_BULLET = 0x8405;
        /// <summary>
        /// Horizontal alignment takes 0x8406..0x840a and vertical alignment takes 0x840b..0x840d. A
        /// test `id &gt;= 0x8406 &amp;&amp; id &lt;= 0x840d` therefore matches all eight alignment
        /// IDs together.
        /// </summary>
        public const int HSLAID_ALIGN_TEXT_LEFT = 0x8406;
        public const int HSLAID_ALIGN_TEXT_CENTER = 0x8407;
        public const int HSLAID_ALIGN_TEXT_RIGHT = 0x8408;
        public const int HSLAID_ALIGN_TEXT_SHARE = 0x8409;
        public const int HSLAID_ALIGN_TEXT_EVEN = 0x840a;
        public const int HSLAID_ALIGN_TEXT_TOP = 0x840b;
        public const int HSLAID_ALIGN_TEXT_MIDDLE = 0x840c;
        public const int HSLAID_ALIGN_TEXT_BOTTOM = 0x840d;
        public const int HSLAID_PARA_LINEGAP = 0x840e;
        public const int HSLAID_REPLACE_TYPEFACE = 0x840f;
        public const int HSLAID_FACE_NAME = 0x8410;
        public const int HSLAID_FONT_SIZE = 0x8411;
        public const int HSLAID_SMALL_FONT = 0x8412;
        public const int HSLAID_LARGE_FONT = 0x8413;
        public const int HSLAID_SMALL_FONT_1 = 0x8414;
        public const int HSLAID_LARGE_FONT_1 = 0x8415;
        public const int HSLAID_FONT_BOLD = 0x8416;
        public const int HSLAID_FONT_ITALIC = 0x8417;
        public const int HSLAID_FONT_UNDERLINE = 0x8418;
        public const int HSLAID_FONT_SHADOW = 0x8419;
        public const int HSLAID_FONT_STRIKE = 0x841a;
        public const int HSLAID_FONT_EMBOSSED = 0x841b;
        public const int HSLAID_TEXT_COLOR = 0x841c;
        public const int HSLAID_LETTER_SPACE_INC = 0x841d;
        public const int HSLAID_LETTER_SPACE_DEC = 0x841e;
        public const int HSLAID_INDENT_INCREASE = 0x841f;
        public const int HSLAID_INDENT_DECREASE = 0x8420;
        public const int HSLAID_WIDE_SPACE = 0x8421;
        public const int HSLAID_NARROW_SPACE = 0x8422;
        public const int HSLAID_CHECK_SPELL = 0x8423;
        public const int HSLAID_INSERT_HANJA = 0x8424;
        public const int HSLAID_CHANGECHAR_HANGUL = 0x8425;
        public const int HSLAID_EXIT_TEXT_EDIT = 0x8427;
        public const int HSLAID_DOWN_FONT = 0x8429;
        public const int HSLAID_UP_FONT = 0x842a;
        public const int HSLAID_NUMBER_BULLET = 0x842b;
        public const int HSLAID_CHARACTER_BULLET = 0x842c;
        public const int HSLAID_REMOVE_UPDOWN_FONT = 0x842d;
        public const int HSLAID_NORMAL_FONT = 0x842e;
        /// <summary>
        /// The case-change options are split: 0x842f..0x8432 here, then two more at 0x843b and
        /// 0x843c. Their catalog is 0x843d, and a second catalog name sits at 0x8451.
        /// </summary>
        public const int HSLAID_TBOX_CHANGECHAR_ALLUPCHAR = 0x842f;
        public const int HSLAID_TBOX_CHANGECHAR_ALLDOWNCHAR = 0x8430;
        public const int HSLAID_TBOX_CHANGECHAR_UPDOWN = 0x8431;
        public const int HSLAID_TBOX_CHANGECHAR_FIRSTUP = 0x8432;
        public const int HSLAID_CHARACTER_BULLET_GROUP_UI = 0x8434;
        public const int HSLAID_NUMBER_BULLET_GROUP_UI = 0x8435;
        /// <summary>
        /// The multi-paragraph group has its entry at 0x8436 and four options at 0x8437..0x843a.
        /// </summary>
        public const int HSLAID_TBOX_MULTIPARA = 0x8436;
        public const int HSLAID_TBOX_MULTIPARA_1 = 0x8437;
        public const int HSLAID_TBOX_MULTIPARA_2 = 0x8438;
        public const int HSLAID_TBOX_MULTIPARA_3 = 0x8439;
        public const int HSLAID_TBOX_MULTIPARA_OVER = 0x843a;
        public const int HSLAID_TBOX_CHANGECHAR_FIRSTWORDUP = 0x843b;
        public const int HSLAID_TBOX_CHANGECHAR_FIRSTCHARUP = 0x843c;
        public const int HSLAID_TBOX_CHANGECHAR_CATALOG = 0x843d;
        public const int HSLAID_TBOX_LINESPACE_COMBO = 0x843e;
        public const int HSLAID_PARA = 0x843f;
        public const int HSLAID_UP_DOWN_FONT = 0x8440;
        public const int HSLAID_FONT_DIALOG = 0x8441;
        public const int HSLAID_PARA_DIALOG = 0x8442;
        public const int HSLAID_DELETE_NEXT = 0x8443;
        public const int HSLAID_DELETE_PREV = 0x8444;
        public const int HSLAID_ALIGN_TEXT_ENU_UI = 0x8445;
        public const int HSLAID_REPLACE_ENU_UI = 0x8446;
        public const int HSLAID_REPLACE_FONT_TYPEFACE = 0x8447;
        public const int HSLAID_TEXT_ALIGN_HORZ = 0x8448;
        public const int HSLAID_TEXT_ALIGN_VERT = 0x8449;
        public const int HSLAID_TEXT_LINESPACE = 0x844a;
        public const int HSLAID_SET_TEXT_FACE_NAME = 0x844b;
        public const int HSLAID_SET_TEXT_FONT_SIZE = 0x844c;
        public const int HSLAID_SET_NUMBER_BULLET = 0x844d;
        public const int HSLAID_SET_CHARACTER_BULLET = 0x844e;
        public const int HSLAID_DELETE_FONT_PROPERTY = 0x844f;
        public const int HSLAID_SWITCH_HANYONG = 0x8450;
        public const int HSLAID_CHANGECHAR_CATALOG = 0x8451;
        public const int HSLAID_TEXT_ALIGN_CATALOG = 0x8452;
        public const int HSLAID_INPUT_SPECIAL_LETTER = 0x8453;
        /// <summary>
        /// These highlight-mode IDs (0x8454..0x8458) are separate from the text-highlight pair at
        /// 0x849c/0x849d further down.
        /// </summary>
        public const int HSLAID_FILL_TEXT_HIGHLIGHT = 0x8454;
        public const int HSLAID_EMPTY_TEXT_HIGHLIGHT = 0x8455;
        public const int HSLAID_CHANGE_TEXT_HIGHLIGHT_MODE = 0x8456;
        public const int HSLAID_CHANGE_TEXT_HIGHLIGHT_SECOND_MODE = 0x8457;
        public const int HSLAID_CANCEL_TEXT_HIGHLIGHT_MODE = 0x8458;
        public const int HSLAID_FONT_STYLE = 0x8470;
        public const int HSLAID_CHARACTER_BULLET_DLG = 0x8471;
        public const int HSLAID_NUMBER_BULLET_DLG = 0x8472;
        public const int HSLAID_TEXT_UNDERLINE_COLOR = 0x8473;
        public const int HSLAID_FONT_UNDERLINE_TYPE = 0x8474;
        public const int HSLAID_TBOX_LINEBREAK = 0x8475;
        public const int HSLAID_TBOX_EASTASIAN_LINEBREAK = 0x8476;
        public const int HSLAID_TBOX_HANGING_PUNCTUATION = 0x8477;
        public const int HSLAID_TBOX_TEXT_KUMIMOJI = 0x8478;
        public const int HSLAID_TBOX_TEXT_PARA_LTR = 0x8479;
        public const int HSLAID_TBOX_TEXT_PARA_RTL = 0x8480;
        public const int HSLAID_FONT_DBLSTRIKE = 0x8481;
        public const int HSLAID_PICTURE_BULLET_GROUP_UI = 0x8482;
        public const int HSLAID_TEXT_COLOR_UI = 0x8483;
        public const int HSLAID_TEXT_TRANSLATE_APPLY = 0x8484;
        public const int HSLAID_TEXT_TRANSLATE = 0x8485;
        public const int HSLAID_INSERT_RECENT_SYMBOL_UI = 0x8486;
        /// <summary>
        /// The case-change commands run 0x8487..0x848e, with the dialog at 0x848d and the
        /// sentence-only variant last.
        /// </summary>
        public const int HSLAID_TEXT_CHANGE_CASE = 0x8487;
        public const int HSLAID_TEXT_SENTENCE_CASE = 0x8488;
        public const int HSLAID_TEXT_LOWER_CASE = 0x8489;
        public const int HSLAID_TEXT_UPPER_CASE = 0x848a;
        public const int HSLAID_TEXT_CAPITALIZE_EACH_WORD = 0x848b;
        public const int HSLAID_TEXT_TOGGLE_CASE = 0x848c;
        public const int HSLAID_TEXT_CHANGE_CASE_DLG = 0x848d;
        public const int HSLAID_TEXT_SENTENCE_CASE_ONLY = 0x848e;
        /// <summary>
        /// The inset-margin entry 0x8490 is followed by left, top, right, bottom at 0x8491..0x8494,
        /// so the side order is fixed by value.
        /// </summary>
        public const int HSLAID_TEXT_INSET_MARGIN = 0x8490;
        public const int HSLAID_TEXT_INSET_MARGIN_LEFT = 0x8491;
        public const int HSLAID_TEXT_INSET_MARGIN_TOP = 0x8492;
        public const int HSLAID_TEXT_INSET_MARGIN_RIGHT = 0x8493;
        public const int HSLAID_TEXT_INSET_MARGIN_BOTTOM = 0x8494;
        public const int HSLAID_TEXT_IN_OBJECT_SIZE = 0x8495;
        public const int HSLAID_TEXT_AUTO_FIT = 0x8496;
        public const int HSLAID_SLIDE_TRANSLATE_APPLY = 0x8497;
        public const int HSLAID_TRANSLATE_INSERT = 0x8498;
        public const int HSLAID_TRANSLATE_INSERT_ALL = 0x8499;
        public const int HSLAID_TRANSLATE_COPY = 0x849a;
        public const int HSLAID_INSERT_HANJA_PERSONS_NAME = 0x849b;
        public const int HSLAID_TEXT_HIGHLIGHT = 0x849c;
        public const int HSLAID_TEXT_HIGHLIGHT_EMPTY = 0x849d;
        /// <summary>
        /// Applying design to selected and to all slides uses 0x84a0/0x84a1. The matching agree and
        /// specified variants are at 0x84d1 and 0x84d2, far from them, and 0x84d0 carries no
        /// constant.
        /// </summary>
        public const int HSLAID_APPLY_DESIGN_SELECT_SLIDE = 0x84a0;
        public const int HSLAID_APPLY_DESIGN_ALL_SLIDE = 0x84a1;
        public const int HSLAID_DESIGN_EFFECT_GROUP_UI = 0x84a2;
        public const int HSLAID_DESIGN_FONT_GROUP_UI = 0x84a3;
        /// <summary>
        /// The seven design-effect scopes (all pages through handout master) run 0x84a4..0x84aa.
        /// The design-font scopes repeat that order at 0x84ac..0x84b2, so each font scope is its
        /// effect scope + 8; for example, the notes-master font scope is 0x84a9 + 8 = 0x84b1. The
        /// delete IDs do not follow this offset: 0x84ab versus 0x84b4.
        /// </summary>
        public const int HSLAID_DESIGN_EFFECT_ALL_PAGE = 0x84a4;
        public const int HSLAID_DESIGN_EFFECT_AGREE_PAGE = 0x84a5;
        public const int HSLAID_DESIGN_EFFECT_MASTER = 0x84a6;
        public const int HSLAID_DESIGN_EFFECT_ALL_MASTER = 0x84a7;
        public const int HSLAID_DESIGN_EFFECT_ALL_NOTES = 0x84a8;
        public const int HSLAID_DESIGN_EFFECT_NOTES_MASTER = 0x84a9;
        public const int HSLAID_DESIGN_EFFECT_HANDOUT_MASTER = 0x84aa;
        public const int HSLAID_DESIGN_EFFECT_DELETE = 0x84ab;
        public const int HSLAID_DESIGN_FONT_ALL_PAGE = 0x84ac;
        public const int HSLAID_DESIGN_FONT_AGREE_PAGE = 0x84ad;
        public const int HSLAID_DESIGN_FONT_MASTER = 0x84ae;
        public const int HSLAID_DESIGN_FONT_ALL_MASTER = 0x84af;
        public const int HSLAID_DESIGN_FONT_ALL_NOTES = 0x84b0;
        public const int HSLAID_DESIGN_FONT_NOTES_MASTER = 0x84b1;
        public const int HSLAID_DESIGN_FONT_HANDOUT_MASTER = 0x84b2;
        public const int HSLAID_DESIGN_FONT_EDIT = 0x84b3;
        public const int HSLAID_DESIGN_FONT_DELETE = 0x84b4;
        public const int HSLAID_DESIGN_FONT_NEW = 0x84b5;
        /// <summary>
        /// The theme group UI and gallery are 0x84b6/0x84b7, the five apply scopes follow at
        /// 0x84b8..0x84bc, and default, delete, find and save end the run at 0x84c0.
        /// </summary>
        public const int HSLAID_THEME_GROUP_UI = 0x84b6;
        public const int HSLAID_THEME_GALLERY = 0x84b7;
        public const int HSLAID_THEME_SELECT_SLIDE_MASTER = 0x84b8;
        public const int HSLAID_THEME_NEW_SLIDE_MASTER = 0x84b9;
        public const int HSLAID_THEME_AGREE_SLIDE_PAGE = 0x84ba;
        public const int HSLAID_THEME_ALL_SLIDE_PAGE = 0x84bb;
        public const int HSLAID_THEME_SELECT_SLIDE_PAGE = 0x84bc;
        public const int HSLAID_SET_DEFAULT_THEME = 0x84bd;
        public const int HSLAID_DELETE_THEME = 0x84be;
        public const int HSLAID_FIND_THEME = 0x84bf;
        public const int HSLAID_SAVE_CURRENT_THEME = 0x84c0;
        /// <summary>
        /// The colour-set list UI, new and redo come first (0x84c1..0x84c3). The ten apply scopes
        /// follow at 0x84c4..0x84cd, then edit and delete.
        /// </summary>
        public const int HSLAID_COLORSET_LIST_UI = 0x84c1;
        public const int HSLAID_COLORSET_LIST_NEW = 0x84c2;
        public const int HSLAID_COLORSET_LIST_REDO = 0x84c3;
        public const int HSLAID_COLORSET_ALL_PAGE = 0x84c4;
        public const int HSLAID_COLORSET_AGREE_PAGE = 0x84c5;
        public const int HSLAID_COLORSET_SELECT_PAGE = 0x84c6;
        public const int HSLAID_COLORSET_MASTER = 0x84c7;
        public const int HSLAID_COLORSET_ALL_MASTER = 0x84c8;
        public const int HSLAID_COLORSET_SELECT_LAYOUT = 0x84c9;
        public const int HSLAID_COLORSET_ALL_NOTES = 0x84ca;
        public const int HSLAID_COLORSET_NOTE = 0x84cb;
        public const int HSLAID_COLORSET_NOTES_MASTER = 0x84cc;
        public const int HSLAID_COLORSET_HANDOUT_MASTER = 0x84cd;
        public const int HSLAID_COLORSET_EDIT = 0x84ce;
        public const int HSLAID_COLORSET_DELETE = 0x84cf;
        public const int HSLAID_APPLY_DESIGN_AGREE_SLIDE = 0x84d1;
        public const int HSLAID_THEME_SPECIFIED_PAGES = 0x84d2;
        /// <summary>
        /// The master and layout commands run 0x8500..0x8532, with 0x852a and 0x852c carrying no
        /// constant.
        /// </summary>
        public const int HSLAID_INSERT_MASTER = 0x8500;
        public const int HSLAID_INSERT_LAYOUT_GROUP_UI = 0x8501;
        public const int HSLAID_INSERT_SLIDE_LAYOUT = 0x8502;
        public const int HSLAID_CHANGE_MASTER_NAME = 0x8503;
        public const int HSLAID_DELETE_MASTER = 0x8504;
        public const int HSLAID_KEEP_MASTER = 0x8505;
        public const int HSLAID_MASTER_LAYOUT = 0x8506;
        public const int HSLAID_INSERT_LAYOUT_OBJECT = 0x8507;
        public const int HSLAID_HEADER_TITLE = 0x8508;
        public const int HSLAID_FOOTER_BOTTOM = 0x8509;
        /// <summary>
        /// The layout placeholder inserts take 0x850a..0x8512, but the chart layout insert is at
        /// 0x8555 inside the background block. A range test over 0x850a..0x8512 therefore misses
        /// it.
        /// </summary>
        public const int HSLAID_INSERT_OBJECT_LAYOUT = 0x850a;
        public const int HSLAID_INSERT_VERTICAL_OBJECT_LAYOUT = 0x850b;
        public const int HSLAID_INSERT_TEXT_LAYOUT = 0x850c;
        public const int HSLAID_INSERT_VERTICAL_TEXT_LAYOUT = 0x850d;
        public const int HSLAID_INSERT_TABLE_LAYOUT = 0x850e;
        public const int HSLAID_INSERT_PICTURE_LAYOUT = 0x850f;
        public const int HSLAID_INSERT_MEDIA_LAYOUT = 0x8510;
        public const int HSLAID_INSERT_CLIPART_LAYOUT = 0x8511;
        public const int HSLAID_OTHER_LAYOUT = 0x8512;
        public const int HSLAID_COPY_SELECTED_SLIDE = 0x8513;
        public const int HSLAID_SLIDE_DIR_CATALOG = 0x8514;
        public const int HSLAID_SLIDE_WIDE = 0x8515;
        public const int HSLAID_SLIDE_SLIM = 0x8516;
        public const int HSLAID_BACKGROUND_STYLE_UI = 0x8517;
        public const int HSLAID_BACKGROUND_PROPERTY_UI = 0x8518;
        public const int HSLAID_BACKGROUND_PROPERTY = 0x8519;
        public const int HSLAID_SHOW_BACKGROUND = 0x851a;
        public const int HSLAID_ORIGINAL_SLIDE_PAGE = 0x851b;
        /// <summary>
        /// The seven background-style scopes run 0x851c..0x8522. The specified-page scope sits at
        /// 0x852f, and the notes and handout scopes are at 0x85b7..0x85ba.
        /// </summary>
        public const int HSLAID_BACKGROUND_STYLE_ALL_PAGE = 0x851c;
        public const int HSLAID_BACKGROUND_STYLE_ALL_MASTER = 0x851d;
        public const int HSLAID_BACKGROUND_STYLE_ALL_LAYOUT = 0x851e;
        public const int HSLAID_BACKGROUND_STYLE_SELECT_PAGE = 0x851f;
        public const int HSLAID_BACKGROUND_STYLE_AGREE_PAGE = 0x8520;
        public const int HSLAID_BACKGROUND_STYLE_SELECT_MASTER = 0x8521;
        public const int HSLAID_BACKGROUND_STYLE_SELECT_LAYOUT = 0x8522;
        public const int HSLAID_ORIGINAL_BG_STYLE = 0x8523;
        public const int HSLAID_MOVE_SLIDE_MASTER = 0x8524;
        public const int HSLAID_MOVE_SLIDE_LAYOUT = 0x8525;
        public const int HSLAID_SET_SLIDE_LAYOUT_TYPE = 0x8526;
        public const int HSLAID_APPLY_DESIGN_SELECT_SLIDEMASTER = 0x8527;
        public const int HSLAID_APPLY_DESIGN_INSERT_NEW_SLIDEMASTER = 0x8528;
        public const int HSLAID_BACKGROUND_STYLE_ENU_UI = 0x8529;
        public const int HSLAID_INSERT_PLACEHOLDER_OBJECT = 0x852b;
        public const int HSLAID_CLEAN_SLIDE_MASTER = 0x852d;
        public const int HSLAID_DELETE_SPECIFIED_MASTER = 0x852e;
        public const int HSLAID_BACKGROUND_STYLE_SPECIFIED_PAGE = 0x852f;
        public const int HSLAID_APPLY_DESIGN_SPECIFIED_SLIDE = 0x8530;
        public const int HSLAID_SLIDE_DIR_CATALOG_2013 = 0x8531;
        public const int HSLAID_CLEAN_SLIDE_MASTER_AT_SAVE = 0x8532;
        /// <summary>
        /// The background fill settings run 0x8533..0x8558. Values 0x853a..0x853f and
        /// 0x854a..0x854f carry no constant, and 0x8555 holds a layout insert, so this is not one
        /// contiguous block.
        /// </summary>
        public const int HSLAID_BACKGROUND_GRADIENT_PRESET = 0x8533;
        public const int HSLAID_BACKGROUND_GRADIENT_DIRECTION = 0x8534;
        public const int HSLAID_BACKGROUND_GRADIENT_ANGLE = 0x8535;
        public const int HSLAID_BACKGROUND_GRADIENT_STOP = 0x8536;
        public const int HSLAID_BACKGROUND_HATCH_PRESET = 0x8537;
        public const int HSLAID_BACKGROUND_HATCH_FOREGROUND_COLOR = 0x8538;
        public const int HSLAID_BACKGROUND_HATCH_FOREGROUND_ALPHA = 0x8539;
        public const int HSLAID_BACKGROUND_HATCH_BACKGROUND_COLOR = 0x8540;
        public const int HSLAID_BACKGROUND_HATCH_BACKGROUND_ALPHA = 0x8541;
        public const int HSLAID_BACKGROUND_TEXTURE_PRESET = 0x8542;
        public const int HSLAID_BACKGROUND_IMAGE = 0x8543;
        public const int HSLAID_BACKGROUND_INSERT_CLIPART = 0x8544;
        public const int HSLAID_BACKGROUND_INSERT_CLIPBOARD = 0x8545;
        public const int HSLAID_BACKGROUND_IMAGE_TRANSPARENCY = 0x8546;
        public const int HSLAID_BACKGROUND_IMAGE_TILE = 0x8547;
        public const int HSLAID_BACKGROUND_IMAGE_STRETCH = 0x8548;
        public const int HSLAID_BACKGROUND_COLOR_EFFECT = 0x8549;
        public const int HSLAID_BACKGROUND_DUOTONE = 0x8550;
        public const int HSLAID_BACKGROUND_BRIGHTNESS = 0x8551;
        public const int HSLAID_BACKGROUND_CONTRAST = 0x8552;
        public const int HSLAID_BACKGROUND_WATERMARK = 0x8553;
        public const int HSLAID_BACKGROUND_COLOR_AUTO = 0x8554;
        public const int HSLAID_INSERT_CHART_LAYOUT = 0x8555;
        public const int HSLAID_BACKGROUND_COLOR_TEMPERATURE = 0x8556;
        public const int HSLAID_BACKGROUND_SHARPEN_SOFTEN = 0x8557;
        public const int HSLAID_BACKGROUND_COLOR_SATURATION = 0x8558;
        /// <summary>
        /// The slide insert, layout change, removal, header/footer and page-move commands take
        /// 0x8560..0x858b, with the section commands at 0x8581..0x858a among them.
        /// </summary>
        public const int HSLAID_INSERT_NEWSLIDE_GROUP_UI = 0x8560;
        public const int HSLAID_INSERT_NEWSLIDE = 0x8561;
        public const int HSLAID_INSERT_SLIDE = 0x8562;
        public const int HSLAID_INSERT_SLIDE_TOOLBAR = 0x8563;
        public const int HSLAID_INSERT_TITLEMASTER = 0x8564;
        public const int HSLAID_DUPLICATE_SLIDE = 0x8565;
        public const int HSLAID_INSERT_DEFAULT_SLIDE_PAGE = 0x8566;
        public const int HSLAID_INSERT_SLIDE_THEME_DESIGN_UI = 0x8567;
        public const int HSLAID_INSERT_ALL_SLIDE_THEME_DESIGN = 0x8568;
        public const int HSLAID_CHANGE_LAYOUT_GROUP_UI = 0x8569;
        public const int HSLAID_APPLY_LAYOUT_WS_UI = 0x856a;
        public const int HSLAID_CHANGE_LAYOUT_WS = 0x856b;
        public const int HSLAID_INSERT_SLIDE_LAYOUT_WS = 0x856c;
        public const int HSLAID_TBOX_REMOVE_SLIDE = 0x856d;
        public const int HSLAID_REMOVE_SLIDE = 0x856e;
        public const int HSLAID_HEADER_FOOTER = 0x856f;
        public const int HSLAID_TBOX_INSERTDATE = 0x8570;
        public const int HSLAID_TBOX_INSERTSLIDENUM = 0x8571;
        public const int HSLAID_INSERT_DATE_TIME = 0x8572;
        public const int HSLAID_INSERT_PAGE_NUMBER = 0x8573;
        public const int HSLAID_INSERT_DATETIME_TEXT = 0x8574;
        public const int HSLAID_INSERT_SLIDE_NUMBER_TEXT = 0x8575;
        /// <summary>
        /// The page moves run previous, next, first, last, then by number (0x8576..0x857a).
        /// </summary>
        public const int HSLAID_MOVE_PREV_PAGE = 0x8576;
        public const int HSLAID_MOVE_NEXT_PAGE = 0x8577;
        public const int HSLAID_MOVE_FIRST_PAGE = 0x8578;
        public const int HSLAID_MOVE_LAST_PAGE = 0x8579;
        public const int HSLAID_MOVE_SLIDE_PAGE = 0x857a;
        public const int HSLAID_HEADER_FOOTER_PRINT = 0x857b;
        public const int HSLAID_INSERT_SLIDE_THEME_DESIGN = 0x857c;
        public const int HSLAID_CHANGE_SLIDE_LAYOUT = 0x857d;
        public const int HSLAID_INSERT_SLIDE_PAGE = 0x857e;
        public const int HSLAID_TBOX_SLIDE_SECTION_UI = 0x857f;
        public const int HSLAID_CHANGE_PAGE_NAME = 0x8580;
        /// <summary>
        /// These section IDs use the HNCAID prefix but sit inside the HSLAID slide block at
        /// 0x8581..0x858a. Only the value places them in a range; the prefix does not.
        /// </summary>
        public const int HNCAID_SLIDE_SECTION_ADD = 0x8581;
        public const int HNCAID_SLIDE_SECTION_RENAME = 0x8582;
        public const int HNCAID_SLIDE_SECTION_REMOVE = 0x8583;
        public const int HNCAID_SLIDE_SECTION_REMOVE_ALL = 0x8584;
        public const int HNCAID_SLIDE_SECTION_DECREASE_SCALE_ALL = 0x8585;
        public const int HNCAID_SLIDE_SECTION_INCREASE_SCALE_ALL = 0x8586;
        public const int HNCAID_SLIDE_SECTION_REMOVE_AND_SLIDES = 0x8587;
        public const int HNCAID_SLIDE_SECTION_MOVE_UP = 0x8588;
        public const int HNCAID_SLIDE_SECTION_MOVE_DOWN = 0x8589;
        public const int HNCAID_SLIDE_SECTION_MOVE = 0x858a;
        public const int HSLAID_INSERT_NEWSLIDE_GROUP_UI_2013 = 0x858b;
        /// <summary>
        /// The notes and handout commands run 0x85a0..0x85be without gaps.
        /// </summary>
        public const int HSLAID_SLIDE_NOTE_LAYOUT = 0x85a0;
        public const int HSLAID_SLIDE_NOTE_MASTER_LAYOUT = 0x85a1;
        public const int HSLAID_HANDOUT_MASTER_LAYOUT = 0x85a2;
        public const int HSLAID_INSERT_NOTES_MASTER = 0x85a3;
        public const int HSLAID_INSERT_NOTE_SLIDE = 0x85a4;
        public const int HSLAID_INSERT_HANDOUT_MASTER = 0x85a5;
        public const int HSLAID_HANDOUTMASTER_DIR_CATALOG = 0x85a6;
        public const int HSLAID_TBOX_HANDOUTNOTE_WIDE = 0x85a7;
        public const int HSLAID_TBOX_HANDOUTNOTE_SLIM = 0x85a8;
        /// <summary>
        /// The count selector is 0x85a9, and the per-page options follow in sequence: 1, 2, 3, 4, 6
        /// and 9 at 0x85aa..0x85af, then outline at 0x85b0. SLIDE_6 is 0x85ae, so the count in a
        /// name is not an offset.
        /// </summary>
        public const int HSLAID_SLIDECOUNT_IN_ONEPAGE = 0x85a9;
        public const int HSLAID_SLIDE_1_IN_ONEPAGE = 0x85aa;
        public const int HSLAID_SLIDE_2_IN_ONEPAGE = 0x85ab;
        public const int HSLAID_SLIDE_3_IN_ONEPAGE = 0x85ac;
        public const int HSLAID_SLIDE_4_IN_ONEPAGE = 0x85ad;
        public const int HSLAID_SLIDE_6_IN_ONEPAGE = 0x85ae;
        public const int HSLAID_SLIDE_9_IN_ONEPAGE = 0x85af;
        public const int HSLAID_SLIDE_OUTLINE_IN_ONEPAGE = 0x85b0;
        /// <summary>
        /// The six on/off toggles for header, footer, number, date, slide image and body text take
        /// 0x85b1..0x85b6.
        /// </summary>
        public const int HSLAID_HEADER_ONOFF = 0x85b1;
        public const int HSLAID_FOOTER_ONOFF = 0x85b2;
        public const int HSLAID_SLIDENUM_ONOFF = 0x85b3;
        public const int HSLAID_DATE_ONOFF = 0x85b4;
        public const int HSLAID_SLIDEIMAGE_ONOFF = 0x85b5;
        public const int HSLAID_BODYTEXT_ONOFF = 0x85b6;
        public const int HSLAID_BACKGROUND_STYLE_HANDOUT_MASTER = 0x85b7;
        public const int HSLAID_BACKGROUND_STYLE_NOTES_MASTER = 0x85b8;
        public const int HSLAID_BACKGROUND_STYLE_ALL_NOTES = 0x85b9;
        public const int HSLAID_BACKGROUND_STYLE_SELECT_NOTE = 0x85ba;
        public const int HSLAID_NOTEMASTER_DIR_CATALOG = 0x85bb;
        public const int HSLAID_HANDOUT_DIRECTION_BUTTON_GROUP = 0x85bc;
        public const int HSLAID_NOTE_DIRECTION_BUTTON_GROUP = 0x85bd;
        public const int HSLAID_HANDOUT_SLIDE_COUNT_BUTTON_GROUP = 0x85be;
        /// <summary>
        /// The slide-show setup commands start at 0x8600. 0x8609..0x860c carry no constant, so the
        /// run breaks between 0x8608 and 0x860d.
        /// </summary>
        public const int HSLAID_HIDE_SLIDE = 0x8600;
        public const int HSLAID_ICON_SLIDEHIDE = 0x8601;
        public const int HSLAID_HYPERLINK = 0x8602;
        public const int HSLAID_REMOVE_HYPERLINK = 0x8603;
        public const int HSLAID_SETUP_EXE = 0x8604;
        public const int HSLAID_TRANSITION_IMAGE_GROUP = 0x8605;
        public const int HSLAID_TRANSITION2D3D = 0x8606;
        public const int HSLAID_CHECK_USE_REHEARSAL = 0x8607;
        public const int HSLAID_USE_PRESENTATOR = 0x8608;
        public const int HSLAID_SLIDESHOW_STAMP_OTHERCALL = 0x860d;
        public const int HSLAID_CUSTOM_SHOW = 0x860e;
        public const int HSLAID_ADD_EDIT_SHOW_CONFIG = 0x860f;
        public const int HSLAID_COPY_SHOW_CONFIG = 0x8610;
        public const int HSLAID_DEL_SHOW_CONFIG = 0x8611;
        public const int HSLAID_SETUP_SHOW = 0x8612;
        public const int HSLAID_SHOW_SLIDE = 0x8613;
        /// <summary>
        /// The four "etc" animation dialogs (appear, emphasis, finish, motion path) take
        /// 0x8614..0x8617. Their change variants repeat the order at 0x8618..0x861b, so each change
        /// dialog is its plain dialog + 4.
        /// </summary>
        public const int HSLAID_ANIMATION_ETC_APPEAR_DLG = 0x8614;
        public const int HSLAID_ANIMATION_ETC_EMPHASIS_DLG = 0x8615;
        public const int HSLAID_ANIMATION_ETC_FINISH_DLG = 0x8616;
        public const int HSLAID_ANIMATION_ETC_MOVEPATH_DLG = 0x8617;
        public const int HSLAID_ANIMATION_ETC_CHANGE_APPEAR_DLG = 0x8618;
        public const int HSLAID_ANIMATION_ETC_CHANGE_EMPHASIS_DLG = 0x8619;
        public const int HSLAID_ANIMATION_ETC_CHANGE_FINISH_DLG = 0x861a;
        public const int HSLAID_ANIMATION_ETC_CHANGE_MOVEPATH_DLG = 0x861b;
        public const int HSLAID_APPLY_ANIMATION_ETC = 0x861c;
        public const int HSLAID_SETUP_THEME_SHOW = 0x861d;
        /// <summary>
        /// The toolbox animation play and four kind IDs take 0x861e..0x8622. The kind order appear,
        /// emphasis, finish, motion path is the same one used by every animation group below.
        /// </summary>
        public const int HSLAID_TBOX_ANIMATION_PLAY = 0x861e;
        public const int HSLAID_TBOX_ANIMATION_APPEAR = 0x861f;
        public const int HSLAID_TBOX_ANIMATION_EMPHASIS = 0x8620;
        public const int HSLAID_TBOX_ANIMATION_FINISH = 0x8621;
        public const int HSLAID_TBOX_ANIMATION_MOVEPATH = 0x8622;
        public const int HSLAID_TBOX_TRASITION_3D = 0x8623;
        public const int HSLAID_TBOX_TRASITION_2D = 0x8624;
        public const int HSLAID_TBOX_SLIDEVIEW = 0x8625;
        public const int HSLAID_TBOX_EMPHASIS_COLOR = 0x8626;
        public const int HSLAID_TBOX_CLEARNESS = 0x8627;
        public const int HSLAID_TBOX_COMBO_SLIDE_FIX = 0x8628;
        public const int HSLAID_TBOX_CHECK_RT_EFFECT = 0x8629;
        /// <summary>
        /// The animation effect, timing and event edits run 0x862a..0x8637 consecutively.
        /// </summary>
        public const int HSLAID_ANIMATION_EFFECT_DLG = 0x862a;
        public const int HSLAID_ANIMATION_TIMING_DLG = 0x862b;
        public const int HSLAID_ANIMATION_CHANGE_EVENT_PROPERTY = 0x862c;
        public const int HSLAID_ANIMATION_REMOVE_EVENT = 0x862d;
        public const int HSLAID_APPLY_MOTIONPATH_ANIMATION = 0x862e;
        public const int HSLAID_ANIMATION_MOVE_EVENT = 0x862f;
        public const int HSLAID_ANIMATION_CHANGE_START_BY = 0x8630;
        public const int HSLAID_ANIMATION_CHANGE_DURATION = 0x8631;
        public const int HSLAID_ANIMATION_CHANGE_DELAY = 0x8632;
        public const int HSLAID_EMPHASIS_COLOR = 0x8633;
        public const int HSLAID_ANIMATION_CHANGE_PATH_DIRECTION = 0x8634;
        public const int HSLAID_ANIMATION_CLOSE_PATH = 0x8635;
        public const int HSLAID_ANIMATION_OPEN_PATH = 0x8636;
        public const int HSLAID_ANIMATION_CHANGE_TRIGGER = 0x8637;
        public const int HSLAID_HYPERLINK_EDIT = 0x8640;
        public const int HSLAID_HYPERLINK_OPEN = 0x8641;
        /// <summary>
        /// The animation gallery and option IDs take 0x8642..0x8652, with 0x8645 carrying no
        /// constant.
        /// </summary>
        public const int HSLAID_ANIMATION_IMAGE_GROUP = 0x8642;
        public const int HSLAID_TBOX_ANIMATION = 0x8643;
        public const int HSLAID_ANIMATION_OPTION_MENUEX = 0x8644;
        public const int HSLAID_ANIMATION_PREVIEW = 0x8646;
        public const int HSLAID_ANIMATION_OPTION_LIST = 0x8647;
        public const int HSLAID_TBOX_ADD_ANIMATION = 0x8648;
        public const int HSLAID_ANIMATION_COLOR_OPTION = 0x8649;
        /// <summary>
        /// The start-by, speed and delay combos are 0x864a..0x864c. The suffixed trio at
        /// 0x8673..0x8675 keeps the same order, each at + 0x29; for example, speed 0x864b maps to
        /// 0x8674.
        /// </summary>
        public const int HSLAID_TBOX_ANIMATION_START_BY_COMBO = 0x864a;
        public const int HSLAID_TBOX_ANIMATION_SPEED_COMBO = 0x864b;
        public const int HSLAID_TBOX_ANIMATION_DELAY_COMBO = 0x864c;
        public const int HSLAID_TBOX_ANIMATION_ORDER_UP = 0x864d;
        public const int HSLAID_TBOX_ANIMATION_ORDER_DOWN = 0x864e;
        public const int HSLAID_ANIMATION_CURRENT_PAGE_PLAY = 0x864f;
        public const int HSLAID_TRANSITION_CURRENT_PAGE_PLAY = 0x8650;
        public const int HSLAID_TRANSITION_OPTION_MENUEX = 0x8651;
        public const int HSLAID_TRANSITION_OPTION_LIST = 0x8652;
        public const int HSLAID_TRANSITION_PREVIEW = 0x8653;
        public const int HSLAID_TBOX_TRANSITION_SOUND_COMBO = 0x8654;
        public const int HSLAID_TBOX_TRANSITION_SPEED_COMBO = 0x8655;
        public const int HSLAID_APPLY_TRANSITION_CUR_PAGE = 0x8656;
        public const int HSLAID_APPLY_TRANSITION_ALL_PAGE = 0x8657;
        public const int HSLAID_TOX_APPLY_TRANSITION_ALL_PAGE = 0x8658;
        /// <summary>
        /// Two string IDs are numbered inside the transition command run, at 0x8659 and 0x865a, so
        /// that stretch mixes string and command values.
        /// </summary>
        public const int IDS_TBOX_TRANSITION_SPEED_STR = 0x8659;
        public const int IDS_TBOX_TRANSITION_SOUND_STR = 0x865a;
        public const int HSLAID_TBOX_TRANSITION_CHECK_REPACT = 0x865b;
        public const int HSLAID_TBOX_TRANSITION_CHECK_MOUSECLICK = 0x865c;
        public const int HSLAID_TBOX_TRANSITION_CHECK_DELAYED = 0x865d;
        public const int HSLAID_TBOX_TRANSITION_DELAYED_COMBO = 0x865e;
        public const int HSLAID_TRANSITION_COLOR_OPTION = 0x865f;
        /// <summary>
        /// The transition option set spans 0x8660..0x866f, which is 16 values if END is taken
        /// inclusively. EDIT_TYPE follows at END + 1 = 0x8670, so it stays outside an inclusive
        /// test.
        /// </summary>
        public const int HSLAID_TRANSITION_OPTION_SET_BEGIN = 0x8660;
        public const int HSLAID_TRANSITION_OPTION_SET_END = 0x866f;
        public const int HSLAID_TRANSITION_OPTION_EDIT_TYPE = 0x8670;
        public const int HSLAID_PLAY_SHOW_WITH_TRANSITION = 0x8671;
        public const int HSLAID_ANIMATION_BUILDLIST_RESET = 0x8672;
        public const int HSLAID_TBOX_ANIMATION_START_BY_COMBO_2007 = 0x8673;
        public const int HSLAID_TBOX_ANIMATION_SPEED_COMBO_2007 = 0x8674;
        public const int HSLAID_TBOX_ANIMATION_DELAY_COMBO_2007 = 0x8675;
        public const int HSLAID_TRANSITION_SPEED = 0x8676;
        public const int HSLAID_TRANSITION_DELAYED = 0x8677;
        public const int HSLAID_TBOX_TRANSITION_SOUND = 0x8678;
        /// <summary>
        /// The in-show commands run 0x86a0..0x86e2. The ink, cursor, laser, stamp, navigation and
        /// comment controls are interleaved by number.
        /// </summary>
        public const int HSLAID_VISIBLE_SPEAKER_NOTE = 0x86a0;
        public const int HSLAID_SHOW_BREAK_BLACK_SCREEN = 0x86a1;
        public const int HSLAID_SHOW_BREAK_WHITE_SCREEN = 0x86a2;
        public const int HSLAID_SHOW_VISIBLE_INK = 0x86a3;
        public const int HSLAID_SHOW_VISIBLE_MEMO = 0x86a4;
        public const int HSLAID_SHOW_ADD_MEMO = 0x86a5;
        /// <summary>
        /// The four pen kinds take 0x86a6..0x86a9, and erase tool, erase all and colour follow at
        /// 0x86aa..0x86ac.
        /// </summary>
        public const int HSLAID_SHOW_INK_PEN = 0x86a6;
        public const int HSLAID_SHOW_INK_SIGN_PEN = 0x86a7;
        public const int HSLAID_SHOW_INK_MARKER_SIGN_PEN = 0x86a8;
        public const int HSLAID_SHOW_INK_MARKER_PEN = 0x86a9;
        public const int HSLAID_SHOW_INK_ERASER = 0x86aa;
        public const int HSLAID_SHOW_INK_ERASE = 0x86ab;
        public const int HSLAID_SHOW_INK_COLOR = 0x86ac;
        public const int HSLAID_SHOW_CURSOR_ARROW = 0x86ad;
        /// <summary>
        /// The image cursors are not contiguous: 0x86ae, 0x86b0..0x86b3, 0x86b5, 0x86b6, 0x86de,
        /// 0x86df, 0x86e1 and 0x86e2. 0x86af, 0x86b4 and 0x86e0 carry no constant, so a range test
        /// would admit values that are not cursors.
        /// </summary>
        public const int HSLAID_SHOW_IMAGE_CURSOR_FINGER = 0x86ae;
        public const int HSLAID_SHOW_IMAGE_CURSOR_ARROW = 0x86b0;
        public const int HSLAID_SHOW_IMAGE_CURSOR_O = 0x86b1;
        public const int HSLAID_SHOW_IMAGE_CURSOR_X = 0x86b2;
        public const int HSLAID_SHOW_IMAGE_CURSOR_CAT = 0x86b3;
        public const int HSLAID_SHOW_IMAGE_CURSOR_STAR = 0x86b5;
        public const int HSLAID_SHOW_IMAGE_CURSOR_BATON = 0x86b6;
        public const int HSLAID_SHOW_SPOTLIGHTING = 0x86b7;
        public const int HSLAID_SHOW_LASER_CURSOR_SPOT = 0x86b8;
        public const int HSLAID_SHOW_LASER_CURSOR_UNDERLINE = 0x86b9;
        /// <summary>
        /// The three arrow modes (auto, show, hide) are 0x86ba..0x86bc, and the two stamps plus
        /// stamp erase follow at 0x86bd..0x86bf.
        /// </summary>
        public const int HSLAID_SHOW_ARROW_MODE_AUTO = 0x86ba;
        public const int HSLAID_SHOW_ARROW_MODE_SHOW = 0x86bb;
        public const int HSLAID_SHOW_ARROW_MODE_HIDE = 0x86bc;
        public const int HSLAID_SHOW_STAMP_1 = 0x86bd;
        public const int HSLAID_SHOW_STAMP_2 = 0x86be;
        public const int HSLAID_SHOW_ERASE_STAMP = 0x86bf;
        public const int HSLAID_SHOW_EMPASIS_EFFECT_START = 0x86c0;
        public const int HSLAID_SHOW_EMPASIS_EFFECT_STOP = 0x86c1;
        public const int HSLAID_SHOW_HELP = 0x86c2;
        public const int HSLAID_SHOW_AUTO_TRANSITION = 0x86c3;
        public const int HSLAID_SHOW_QUIT = 0x86c4;
        public const int HSLAID_SHOW_QUIT_RUN_SHOW = 0x86c5;
        /// <summary>
        /// Next and previous steps are 0x86c6/0x86c7, while page-level next, previous, first and
        /// last are 0x86cb..0x86ce. These are separate IDs from the editor page moves at
        /// 0x8576..0x8579.
        /// </summary>
        public const int HSLAID_SHOW_GOTO_NEXT = 0x86c6;
        public const int HSLAID_SHOW_GOTO_PREVIOUS = 0x86c7;
        public const int HSLAID_SHOW_ABSOLUTE_GOTO_NEXT = 0x86c8;
        public const int HSLAID_SHOW_PAUSE = 0x86c9;
        public const int HSLAID_SHOW_RESUME = 0x86ca;
        public const int HSLAID_SHOW_NEXT_PAGE = 0x86cb;
        public const int HSLAID_SHOW_PREV_PAGE = 0x86cc;
        public const int HSLAID_SHOW_FIRST_PAGE = 0x86cd;
        public const int HSLAID_SHOW_LAST_PAGE = 0x86ce;
        public const int HSLAID_SHOW_NEXT_HIDE_PAGE = 0x86cf;
        public const int HSLAID_SHOW_EDIT_COMMENT = 0x86d0;
        public const int HSLAID_SHOW_COPY_COMMENT = 0x86d1;
        public const int HSLAID_SHOW_REMOVE_COMMENT = 0x86d2;
        public const int HSLAID_SHOW_SHAPE_ANIMATION_LINK = 0x86d3;
        public const int HSLAID_SHOW_SHAPE_HYPERLINK = 0x86d4;
        public const int HSLAID_SHOW_SYNC = 0x86d5;
        public const int HSLAID_SHOW_TRAY_WINDOW = 0x86d6;
        public const int HSLAID_SHOW_SLIDE_SHOW_POPUP_MENU = 0x86d7;
        public const int HSLAID_SHOW_ARROW_SHOW_HIDE = 0x86d8;
        public const int HSLAID_SHOW_LAST_WORKING_PAGE = 0x86d9;
        public const int HSLAID_SHOW_UPDATE_VIEW = 0x86da;
        public const int HSLAID_SHOW_CHANGE_DISPLAY = 0x86db;
        public const int HSLAID_SHOW_INK_COLOR_UI = 0x86dc;
        public const int HSLAID_SHOW_MEMO_GROUP = 0x86dd;
        public const int HSLAID_SHOW_IMAGE_CURSOR_6B = 0x86de;
        public const int HSLAID_SHOW_IMAGE_CURSOR_GIGI = 0x86df;
        public const int HSLAID_SHOW_IMAGE_CURSOR_MAMAN = 0x86e1;
        public const int HSLAID_SHOW_IMAGE_CURSOR_AMOGAE = 0x86e2;
        /// <summary>
        /// The viewer commands take 0x8700..0x8707 and the preview-handler commands take
        /// 0x8720..0x8722.
        /// </summary>
        public const int HSLAID_OPEN_DOCUMENT_VIEWER = 0x8700;
        public const int HSLAID_VIEWER_CHECK_SLIDE_HIDE = 0x8701;
        public const int HSLAID_VIEWER_RUN_SHOWS = 0x8702;
        public const int HSLAID_HOMEPAGE_VIEWER = 0x8703;
        public const int HSLAID_PRINT_VIEWER = 0x8704;
        public const int HSLAID_OPEN_PASSWORD_VIEWER = 0x8705;
        public const int HSLAID_PRINT_COMMAND_VIEWER = 0x8706;
        public const int HSLAID_MESSAGEBOX_VIEWER = 0x8707;
        public const int HSLAID_SHOW_PREVIEW_HANDLER_NEXT_PAGE = 0x8720;
        public const int HSLAID_SHOW_PREVIEW_HANDLER_PREV_PAGE = 0x8721;
        public const int HSLAID_SHOW_PREVIEW_HANDLER_COPY = 0x8722;
        /// <summary>
        /// The ink object commands run 0x87a0..0x87ae, ending with the two text-replace IDs.
        /// </summary>
        public const int HSLAID_INK_PROPERTY_DLG = 0x87a0;
        public const int HSLAID_INK_SAVE_PICTURE = 0x87a1;
        public const int HSLAID_INK_OUTLINE = 0x87a2;
        public const int HSLAID_INK_OUTLINE_COLOR = 0x87a3;
        public const int HSLAID_INK_OUTLINE_EMPTY = 0x87a4;
        public const int HSLAID_SET_INK_PEN_THICKNESS = 0x87a5;
        public const int HSLAID_SET_INK_WIDTH = 0x87a6;
        public const int HSLAID_SET_INK_HEIGHT = 0x87a7;
        public const int HSLAID_INK_WIDTH_RATIO = 0x87a8;
        public const int HSLAID_INK_HEIGHT_RATIO = 0x87a9;
        public const int HSLAID_INK_POSITION_X = 0x87aa;
        public const int HSLAID_INK_POSITION_Y = 0x87ab;
        public const int HSLAID_INK_TOGGLE_FIXED_ASPECT = 0x87ac;
        public const int HSLAID_INK_REPLACE_TEXT_TITLE = 0x87ad;
        public const int HSLAID_INK_REPLACE_TEXT_CONTENT = 0x87ae;
        /// <summary>
        /// The five ink size presets take 0x87b0..0x87b4, after 0x87af which carries no constant.
        /// </summary>
        public const int HSLAID_INK_ORIGIN_SIZE = 0x87b0;
        public const int HSLAID_INK_SIZE_HALF = 0x87b1;
        public const int HSLAID_INK_SIZE_TWO_THIRD = 0x87b2;
        public const int HSLAID_INK_SIZE_ONE_HALF = 0x87b3;
        public const int HSLAID_INK_SIZE_DOUBLE = 0x87b4;
        /// <summary>
        /// The configuration and developer commands occupy 0x8800..0x8808.
        /// </summary>
        public const int HSLAID_SETUP_CONFIG = 0x8800;
        public const int HSLAID_DEV_MENU = 0x8801;
        public const int HSLAID_MESSAGEBOX = 0x8802;
        public const int HSLAID_TEST_NEWCHART = 0x8803;
        public const int HSLAID_EASTER_EGG = 0x8804;
        public const int HSLAID_RESET_ENVIRONMENT = 0x8805;
        public const int HSLAID_REMOVE_SEARCH_HISTORY = 0x8806;
        public const int HSLAID_SAVE_CONFIG = 0x8807;
        public const int HSLAID_EQUATION_GROUP_UI = 0x8808;
        /// <summary>
        /// These two utility IDs (0x8021, 0x8022) come right after the 0x8020 insert ID in numeric
        /// order, though they are declared here.
        /// </summary>
        public const int HSLAID_UTIL_XML_EDITOR = 0x8021;
        public const int HSLAID_UTIL_XML_SAVE_EXSHOW = 0x8022;
        /// <summary>
        /// The page navigator has its list at 0x8900 and its index at 0x8901, followed by the span
        /// 0x8902..0x8aff. An ID computed as 0x8902 + k stays within that span for k from 0 to 509,
        /// which is 510 values. The document list starts at END + 1 = 0x8b00, so an inclusive test
        /// on [BEGIN, END] never catches the list or index IDs.
        /// </summary>
        public const int HSLAID_SHOW_GOTO_NAVIGATOR_PAGE_LIST = 0x8900;
        public const int HSLAID_SHOW_GOTO_NAVIGATOR_PAGE_INDEX = 0x8901;
        public const int HSLAID_SHOW_GOTO_NAVIGATOR_PAGE_BEGIN = 0x8902;
        public const int HSLAID_SHOW_GOTO_NAVIGATOR_PAGE_END = 0x8aff;
        /// <summary>
        /// The document navigator's list is 0x8b00 and its span is 0x8b01..0x8bef, which is 239
        /// values if END is taken inclusively. The document page list follows at END + 1 = 0x8bf0.
        /// </summary>
        public const int HSLAID_SHOW_GOTO_NAVIGATOR_DOCUMENT_LIST = 0x8b00;
        public const int HSLAID_SHOW_GOTO_NAVIGATOR_DOCUMENT_BEGIN = 0x8b01;
        public const int HSLAID_SHOW_GOTO_NAVIGATOR_DOCUMENT_END = 0x8bef;
        public const int HSLAID_SHOW_GOTO_DOCUMENT_PAGE_LIST = 0x8bf0;
        public const int HSLAID_SHOW_GOTO_DOCUMENT_PAGE_INDEX = 0x8bf1;
        /// <summary>
        /// The four animation kinds have inclusive, contiguous spans: appear 0x8c00..0x8c0a (11),
        /// emphasis 0x8c0b..0x8c14 (10), finish 0x8c15..0x8c1e (10) and motion path 0x8c1f..0x8c28
        /// (10). Each next BEGIN is the previous END + 1, so the spans never share a value.
        /// </summary>
        public const int HSLAID_ANIMATION_APPEAR_BEGIN = 0x8c00;
        public const int HSLAID_ANIMATION_APPEAR_END = 0x8c0a;
        public const int HSLAID_ANIMATION_EMPHASIS_BEGIN = 0x8c0b;
        public const int HSLAID_ANIMATION_EMPHASIS_END = 0x8c14;
        public const int HSLAID_ANIMATION_FINISH_BEGIN = 0x8c15;
        public const int HSLAID_ANIMATION_FINISH_END = 0x8c1e;
        public const int HSLAID_ANIMATION_MOVEPATH_BEGIN = 0x8c1f;
        public const int HSLAID_ANIMATION_MOVEPATH_END = 0x8c28;
        /// <summary>
        /// The "etc" entries (0x8c34..0x8c37) and list entries (0x8c38..0x8c3b) follow the kind
        /// order appear, emphasis, finish, motion path. Each list ID is its etc ID + 4.
        /// </summary>
        public const int HSLAID_ANIMATION_APPEAR_ETC = 0x8c34;
        public const int HSLAID_ANIMATION_EMPHASIS_ETC = 0x8c35;
        public const int HSLAID_ANIMATION_FINISH_ETC = 0x8c36;
        public const int HSLAID_ANIMATION_MOVEPATH_ETC = 0x8c37;
        public const int HSLAID_ANIMATION_APPEAR_LIST = 0x8c38;
        public const int HSLAID_ANIMATION_EMPHASIS_LIST = 0x8c39;
        public const int HSLAID_ANIMATION_FINISH_LIST = 0x8c3a;
        public const int HSLAID_ANIMATION_MOVEPATH_LIST = 0x8c3b;
        /// <summary>
        /// The custom-show list is 0x8c3c and its span is 0x8c3d..0x8cb7, which is 123 values if
        /// END is taken inclusively. The user-defined motion-path IDs at 0x8cb8 and 0x8cb9 start
        /// immediately after END.
        /// </summary>
        public const int HSLAID_CUSTOM_SHOW_LIST = 0x8c3c;
        public const int HSLAID_CUSTOM_SHOW_BEGIN = 0x8c3d;
        public const int HSLAID_CUSTOM_SHOW_END = 0x8cb7;
        public const int HSLAID_ANIMATION_MOVEPATH_USERDEFINED_LINE = 0x8cb8;
        public const int HSLAID_ANIMATION_MOVEPATH_USERDEFINED_FREELINE = 0x8cb9;
        /// <summary>
        /// Each change span mirrors its plain span at + 0xc0. For example, appear entry 0x8c03
        /// corresponds to change-appear 0x8cc3, and the "etc" IDs map 0x8c34 to 0x8cf4. The two
        /// user-defined motion-path IDs map instead at + 0x40 (0x8cb8 to 0x8cf8).
        /// </summary>
        public const int HSLAID_ANIMATION_CHANGE_APPEAR_BEGIN = 0x8cc0;
        public const int HSLAID_ANIMATION_CHANGE_APPEAR_END = 0x8cca;
        public const int HSLAID_ANIMATION_CHANGE_EMPHASIS_BEGIN = 0x8ccb;
        public const int HSLAID_ANIMATION_CHANGE_EMPHASIS_END = 0x8cd4;
        public const int HSLAID_ANIMATION_CHANGE_FINISH_BEGIN = 0x8cd5;
        public const int HSLAID_ANIMATION_CHANGE_FINISH_END = 0x8cde;
        public const int HSLAID_ANIMATION_CHANGE_MOVEPATH_BEGIN = 0x8cdf;
        public const int HSLAID_ANIMATION_CHANGE_MOVEPATH_END = 0x8ce8;
        public const int HSLAID_ANIMATION_CHANGE_APPEAR_ETC = 0x8cf4;
        public const int HSLAID_ANIMATION_CHANGE_EMPHASIS_ETC = 0x8cf5;
        public const int HSLAID_ANIMATION_CHANGE_FINISH_ETC = 0x8cf6;
        public const int HSLAID_ANIMATION_CHANGE_MOVEPATH_ETC = 0x8cf7;
        public const int HSLAID_ANIMATION_CHANGE_MOVEPATH_USERDEFINED_LINE = 0x8cf8;
        public const int HSLAID_ANIMATION_CHANGE_MOVEPATH_USERDEFINED_FREELINE = 0x8cf9;
        /// <summary>
        /// The four plain kind IDs are 0x8da0..0x8da3, and their change versions are each + 5
        /// (0x8da5..0x8da8), because 0x8da4 carries no constant.
        /// </summary>
        public const int HSLAID_ANIMATION_APPEAR = 0x8da0;
        public const int HSLAID_ANIMATION_EMPHASIS = 0x8da1;
        public const int HSLAID_ANIMATION_FINISH = 0x8da2;
        public const int HSLAID_ANIMATION_MOVEPATH = 0x8da3;
        public const int HSLAID_ANIMATION_CHANGE_APPEAR = 0x8da5;
        public const int HSLAID_ANIMATION_CHANGE_EMPHASIS = 0x8da6;
        public const int HSLAID_ANIMATION_CHANGE_FINISH = 0x8da7;
        public const int HSLAID_ANIMATION_CHANGE_MOVEPATH = 0x8da8;
        /// <summary>
        /// The three option sets are contiguous: general 0x8db0..0x8dba (11), text 0x8dbb..0x8dbf
        /// (5) and opacity 0x8dc0..0x8dc4 (5). Each BEGIN is the previous END + 1, so the sets are
        /// inclusive.
        /// </summary>
        public const int HSLAID_ANIMATION_OPTION_SET_BEGIN = 0x8db0;
        public const int HSLAID_ANIMATION_OPTION_SET_END = 0x8dba;
        public const int HSLAID_TEXT_ANIMATION_OPTION_SET_BEGIN = 0x8dbb;
        public const int HSLAID_TEXT_ANIMATION_OPTION_SET_END = 0x8dbf;
        public const int HSLAID_OPACITY_ANIMATION_OPTION_SET_BEGIN = 0x8dc0;
        public const int HSLAID_OPACITY_ANIMATION_OPTION_SET_END = 0x8dc4;
        /// <summary>
        /// The commands with this prefix run 0x8e00..0x8e1a. The seven disappear variants take
        /// 0x8e03..0x8e09, and 0x8e12 carries no constant.
        /// </summary>
        public const int HSLAID_JS_TBOX_TAKE_OFF_DOCUMENT_CATALOG = 0x8e00;
        public const int HSLAID_JS_TBOX_DBCLICK_TAKE_OFF_DOCUMENT_CATALOG = 0x8e01;
        public const int HSLAID_JS_PRINT_TAKE_OFF_DOCUMENT = 0x8e02;
        public const int HSLAID_JS_TAKE_OFF_DOCUMENT_ANIMATION_DISAPPEAR_DAKANEGI = 0x8e03;
        public const int HSLAID_JS_TAKE_OFF_DOCUMENT_ANIMATION_DISAPPEAR_STAIRS = 0x8e04;
        public const int HSLAID_JS_TAKE_OFF_DOCUMENT_ANIMATION_DISAPPEAR_BRIGHT = 0x8e05;
        public const int HSLAID_JS_TAKE_OFF_DOCUMENT_ANIMATION_DISAPPEAR_FLY_BRIGHT_RIGHT = 0x8e06;
        public const int HSLAID_JS_TAKE_OFF_DOCUMENT_ANIMATION_DISAPPEAR_FLY_BRIGHT_DOWN = 0x8e07;
        public const int HSLAID_JS_TAKE_OFF_DOCUMENT_ANIMATION_DISAPPEAR_FLY_BRIGHT_RIGHT_DOWN = 0x8e08;
        public const int HSLAID_JS_TAKE_OFF_DOCUMENT_ANIMATION_DISAPPEAR_FLY_BRIGHT_RIGHT_UP = 0x8e09;
        public const int HSLAID_JS_OUTLINETEXT_IMPORT = 0x8e0a;
        public const int HSLAID_JS_IMGTOOL_PALETTE = 0x8e0b;
        public const int HSLAID_JS_IMGTOOL_EXCHANGE_IMAGE = 0x8e0c;
        public const int HSLAID_JS_VIEWERPAGE = 0x8e0d;
        public const int HSLAID_JS_ONLINE_UPDATE = 0x8e0e;
        public const int HSLAID_JS_OPEN_PPT = 0x8e0f;
        public const int HSLAID_JS_SAVE_PPT = 0x8e10;
        public const int HSLAID_JS_SAVE_IMAGE = 0x8e11;
        public const int HSLAID_JS_SAVE_IMAGE_OPTION = 0x8e13;
        public const int HSLAID_JS_INSERT_GRCTXT = 0x8e14;
        public const int HSLAID_JS_INSERT_CHART = 0x8e15;
        public const int HSLAID_JS_INSERT_SCHEDULE = 0x8e16;
        public const int HSLAID_JS_INSERT_PICTURE = 0x8e17;
        public const int HSLAID_JS_TOOLMENULIST = 0x8e18;
        public const int HSLAID_JS_HELP_PDF = 0x8e19;
        public const int HSLAID_JS_ADD_DESIGN_FILE = 0x8e1a;
        /// <summary>
        /// The seven automatic insert commands occupy 0x8f00..0x8f06.
        /// </summary>
        public const int HSLAID_AUTO_ADD_TABLE = 0x8f00;
        public const int HSLAID_AUTO_INSERT_SHAPE = 0x8f01;
        public const int HSLAID_AUTO_INSERT_IMAGE = 0x8f02;
        public const int HSLAID_AUTO_INSERT_VIDEO = 0x8f03;
        public const int HSLAID_AUTO_INSERT_AUDIO = 0x8f04;
        public const int HSLAID_AUTO_INSERT_FLASH = 0x8f05;
        public const int HSLAID_AUTO_INSERT_TEXT_OBJECT = 0x8f06;
        /// <summary>
        /// The shape-engine range 0x9000..0x9fff holds 4096 values and ends just before the common
        /// range (0x9fff + 1 = 0xa000). Its constants start at 0x9201. Within it, the shape,
        /// shadow, glow, soft-edge, reflection, border, image-effect and style groups use an
        /// exclusive END equal to the next first value.
        /// </summary>
        public const int HSLAID_SHAPE_ENGINE_BEGIN = 0x9000;
        /// <summary>
        /// CATALOGS (0x9201) sits just below the catalog span. BEGIN equals the first catalog,
        /// 0x9202, and END 0x920a is one past the eighth, 0x9209. The catalogs follow the same
        /// order as the shape groups below: rect, default, arrow, math, flowchart, star, callout,
        /// button.
        /// </summary>
        public const int HSLAID_SHAPE_CHANGE_CATALOGS = 0x9201;
        public const int HSLAID_SHAPE_CHANGE_CATALOG_BEGIN = 0x9202;
        public const int HSLAID_CHANGE_RECT_CATALOG = 0x9202;
        public const int HSLAID_CHANGE_DEFAULT_CATALOG = 0x9203;
        public const int HSLAID_CHANGE_ARROW_CATALOG = 0x9204;
        public const int HSLAID_CHANGE_MATH_CATALOG = 0x9205;
        public const int HSLAID_CHANGE_FLOWCHART_CATALOG = 0x9206;
        public const int HSLAID_CHANGE_STAR_CATALOG = 0x9207;
        public const int HSLAID_CHANGE_CALLOUT_CATALOG = 0x9208;
        public const int HSLAID_CHANGE_BUTTON_CATALOG = 0x9209;
        public const int HSLAID_SHAPE_CHANGE_CATALOG_END = 0x920a;
        /// <summary>
        /// Each shape group runs from its BEGIN up to, but not including, its END, and each END is
        /// the next group's BEGIN. The rectangle group is 0x9301..0x9309, nine shapes.
        /// </summary>
        public const int HSLAID_CHANGE_SHAPE_BEGIN = 0x9301;
        public const int HSLAID_CHANGE_RECT_BEGIN = 0x9301;
        public const int HSLAID_CHANGE_RECT = 0x9301;
        public const int HSLAID_CHANGE_ROUND_RECT = 0x9302;
        public const int HSLAID_CHANGE_SNIP1_RECT = 0x9303;
        public const int HSLAID_CHANGE_SNIP2_SAME_RECT = 0x9304;
        public const int HSLAID_CHANGE_SNIP2_DIAG_RECT = 0x9305;
        public const int HSLAID_CHANGE_SNIP_ROUND_RECT = 0x9306;
        public const int HSLAID_CHANGE_ROUND1_RECT = 0x9307;
        public const int HSLAID_CHANGE_ROUND2_SAME_RECT = 0x9308;
        public const int HSLAID_CHANGE_ROUND2_DIAG_RECT = 0x9309;
        /// <summary>
        /// RECT_END shares 0x930a with CHANGE_ELLIPSE, the first default shape. A test `id &lt;=
        /// HSLAID_CHANGE_RECT_END` would therefore count the ellipse as a rectangle; these groups
        /// need `id &lt; END`.
        /// </summary>
        public const int HSLAID_CHANGE_RECT_END = 0x930a;
        public const int HSLAID_CHANGE_DEFAULT_BEGIN = 0x930a;
        public const int HSLAID_CHANGE_ELLIPSE = 0x930a;
        public const int HSLAID_CHANGE_TRIANGLE = 0x930b;
        public const int HSLAID_CHANGE_RT_TRIANGLE = 0x930c;
        public const int HSLAID_CHANGE_PARALLELOGRAM = 0x930d;
        public const int HSLAID_CHANGE_TRAPEZOID = 0x930e;
        public const int HSLAID_CHANGE_DIAMOND = 0x930f;
        public const int HSLAID_CHANGE_PENTAGON = 0x9310;
        public const int HSLAID_CHANGE_HEXAGON = 0x9311;
        public const int HSLAID_CHANGE_HEPTAGON = 0x9312;
        public const int HSLAID_CHANGE_OCTAGON = 0x9313;
        public const int HSLAID_CHANGE_DECAGON = 0x9314;
        public const int HSLAID_CHANGE_DODECAGON = 0x9315;
        public const int HSLAID_CHANGE_PIE = 0x9316;
        public const int HSLAID_CHANGE_CHORD = 0x9317;
        public const int HSLAID_CHANGE_TEARDROP = 0x9318;
        public const int HSLAID_CHANGE_FRAME = 0x9319;
        public const int HSLAID_CHANGE_HALF_FRAME = 0x931a;
        public const int HSLAID_CHANGE_CORNER = 0x931b;
        public const int HSLAID_CHANGE_DIAG_STRIPE = 0x931c;
        public const int HSLAID_CHANGE_PLUS = 0x931d;
        public const int HSLAID_CHANGE_PLAQUE = 0x931e;
        public const int HSLAID_CHANGE_CAN = 0x931f;
        public const int HSLAID_CHANGE_CUBE = 0x9320;
        public const int HSLAID_CHANGE_BEVEL = 0x9321;
        public const int HSLAID_CHANGE_DONUT = 0x9322;
        public const int HSLAID_CHANGE_NO_SMOKING = 0x9323;
        public const int HSLAID_CHANGE_BLOCK_ARC = 0x9324;
        public const int HSLAID_CHANGE_FOLDED_CORNER = 0x9325;
        public const int HSLAID_CHANGE_SMILEY_FACE = 0x9326;
        public const int HSLAID_CHANGE_HEART = 0x9327;
        public const int HSLAID_CHANGE_LIGHTNING_BOLT = 0x9328;
        public const int HSLAID_CHANGE_SUN = 0x9329;
        public const int HSLAID_CHANGE_MOON = 0x932a;
        public const int HSLAID_CHANGE_CLOUD = 0x932b;
        public const int HSLAID_CHANGE_ARC = 0x932c;
        public const int HSLAID_CHANGE_BRACKET_PAIR = 0x932d;
        public const int HSLAID_CHANGE_BRACE_PAIR = 0x932e;
        public const int HSLAID_CHANGE_LEFT_BRACKET = 0x932f;
        public const int HSLAID_CHANGE_RIGHT_BRACKET = 0x9330;
        public const int HSLAID_CHANGE_LEFT_BRACE = 0x9331;
        public const int HSLAID_CHANGE_RIGHT_BRACE = 0x9332;
        /// <summary>
        /// The default group spans 0x930a..0x9332, or 0x9333 - 0x930a = 41 shapes. Its END shares
        /// 0x9333 with the first arrow shape.
        /// </summary>
        public const int HSLAID_CHANGE_DEFAULT_END = 0x9333;
        public const int HSLAID_CHANGE_ARROW_BEGIN = 0x9333;
        public const int HSLAID_CHANGE_RIGHT_ARROW = 0x9333;
        public const int HSLAID_CHANGE_LEFT_ARROW = 0x9334;
        public const int HSLAID_CHANGE_UP_ARROW = 0x9335;
        public const int HSLAID_CHANGE_DOWN_ARROW = 0x9336;
        public const int HSLAID_CHANGE_LEFT_RIGHT_ARROW = 0x9337;
        public const int HSLAID_CHANGE_UP_DOWN_ARROW = 0x9338;
        public const int HSLAID_CHANGE_QUAD_ARROW = 0x9339;
        public const int HSLAID_CHANGE_LEFT_RIGHT_UP_ARROW = 0x933a;
        public const int HSLAID_CHANGE_BENT_ARROW = 0x933b;
        public const int HSLAID_CHANGE_UTURN_ARROW = 0x933c;
        public const int HSLAID_CHANGE_LEFT_UP_ARROW = 0x933d;
        public const int HSLAID_CHANGE_BENT_UP_ARROW = 0x933e;
        public const int HSLAID_CHANGE_CURVED_RIGHT_ARROW = 0x933f;
        public const int HSLAID_CHANGE_CURVED_LEFT_ARROW = 0x9340;
        public const int HSLAID_CHANGE_CURVED_UP_ARROW = 0x9341;
        public const int HSLAID_CHANGE_CURVED_DOWN_ARROW = 0x9342;
        public const int HSLAID_CHANGE_STRIPED_RIGHT_ARROW = 0x9343;
        public const int HSLAID_CHANGE_NOTCHED_RIGHT_ARROW = 0x9344;
        public const int HSLAID_CHANGE_HOME_PLATE = 0x9345;
        public const int HSLAID_CHANGE_CHEVRON = 0x9346;
        public const int HSLAID_CHANGE_RIGHT_ARROW_CALLOUT = 0x9347;
        public const int HSLAID_CHANGE_DOWN_ARROW_CALLOUT = 0x9348;
        public const int HSLAID_CHANGE_LEFT_ARROW_CALLOUT = 0x9349;
        public const int HSLAID_CHANGE_UP_ARROW_CALLOUT = 0x934a;
        public const int HSLAID_CHANGE_LEFT_RIGHT_ARROW_CALLOUT = 0x934b;
        public const int HSLAID_CHANGE_QUAD_ARROW_CALLOUT = 0x934c;
        public const int HSLAID_CHANGE_CIRCUL_ARARROW = 0x934d;
        /// <summary>
        /// The arrow group is 0x934e - 0x9333 = 27 shapes, and its END is the first math shape.
        /// </summary>
        public const int HSLAID_CHANGE_ARROW_END = 0x934e;
        public const int HSLAID_CHANGE_MATH_BEGIN = 0x934e;
        public const int HSLAID_CHANGE_MATH_PLUS = 0x934e;
        public const int HSLAID_CHANGE_MATH_MINUS = 0x934f;
        public const int HSLAID_CHANGE_MATH_MULTIPLY = 0x9350;
        public const int HSLAID_CHANGE_MATH_DIVIDE = 0x9351;
        public const int HSLAID_CHANGE_MATH_EQUAL = 0x9352;
        public const int HSLAID_CHANGE_MATH_NOT_EQUAL = 0x9353;
        /// <summary>
        /// The math group is 0x9354 - 0x934e = 6 shapes, from plus to not-equal.
        /// </summary>
        public const int HSLAID_CHANGE_MATH_END = 0x9354;
        public const int HSLAID_CHANGE_FLOWCHART_BEGIN = 0x9354;
        public const int HSLAID_CHANGE_FLOW_CHART_PROCESS = 0x9354;
        public const int HSLAID_CHANGE_FLOW_CHART_ALTERNATE_PROCESS = 0x9355;
        public const int HSLAID_CHANGE_FLOW_CHART_DECISION = 0x9356;
        public const int HSLAID_CHANGE_FLOW_CHART_INPUT_OUTPUT = 0x9357;
        public const int HSLAID_CHANGE_FLOW_CHART_PREDEFINED_PROCESS = 0x9358;
        public const int HSLAID_CHANGE_FLOW_CHART_INTERNAL_STORAGE = 0x9359;
        public const int HSLAID_CHANGE_FLOW_CHART_DOCUMENT = 0x935a;
        public const int HSLAID_CHANGE_FLOW_CHART_MULTIDOCUMENT = 0x935b;
        public const int HSLAID_CHANGE_FLOW_CHART_TERMINATOR = 0x935c;
        public const int HSLAID_CHANGE_FLOW_CHART_PREPARATION = 0x935d;
        public const int HSLAID_CHANGE_FLOW_CHART_MANUAL_INPUT = 0x935e;
        public const int HSLAID_CHANGE_FLOW_CHART_MANUAL_OPERATION = 0x935f;
        public const int HSLAID_CHANGE_FLOW_CHART_CONNECTOR = 0x9360;
        public const int HSLAID_CHANGE_FLOW_CHART_OFFPAGE_CONNECTOR = 0x9361;
        public const int HSLAID_CHANGE_FLOW_CHART_PUNCHED_CARD = 0x9362;
        public const int HSLAID_CHANGE_FLOW_CHART_PUNCHED_TAPE = 0x9363;
        public const int HSLAID_CHANGE_FLOW_CHART_SUMMING_JUNCTION = 0x9364;
        public const int HSLAID_CHANGE_FLOW_CHART_OR = 0x9365;
        public const int HSLAID_CHANGE_FLOW_CHART_COLLATE = 0x9366;
        public const int HSLAID_CHANGE_FLOW_CHART_SORT = 0x9367;
        public const int HSLAID_CHANGE_FLOW_CHART_EXTRACT = 0x9368;
        public const int HSLAID_CHANGE_FLOW_CHART_MERGE = 0x9369;
        public const int HSLAID_CHANGE_FLOW_CHART_ONLINE_STORAGE = 0x936a;
        public const int HSLAID_CHANGE_FLOW_CHART_DELAY = 0x936b;
        public const int HSLAID_CHANGE_FLOW_CHART_MAGNETIC_TAPE = 0x936c;
        public const int HSLAID_CHANGE_FLOW_CHART_MAGNETIC_DISK = 0x936d;
        public const int HSLAID_CHANGE_FLOW_CHART_MAGNETIC_DRUM = 0x936e;
        public const int HSLAID_CHANGE_FLOW_CHART_DISPLAY = 0x936f;
        /// <summary>
        /// The flowchart group is 0x9370 - 0x9354 = 28 shapes, and its END is the first star shape.
        /// </summary>
        public const int HSLAID_CHANGE_FLOWCHART_END = 0x9370;
        public const int HSLAID_CHANGE_STAR_BEGIN = 0x9370;
        public const int HSLAID_CHANGE_IRREGULAR_SEAL1 = 0x9370;
        public const int HSLAID_CHANGE_IRREGULAR_SEAL2 = 0x9371;
        public const int HSLAID_CHANGE_STAR4 = 0x9372;
        public const int HSLAID_CHANGE_STAR5 = 0x9373;
        public const int HSLAID_CHANGE_STAR6 = 0x9374;
        public const int HSLAID_CHANGE_STAR7 = 0x9375;
        public const int HSLAID_CHANGE_STAR8 = 0x9376;
        public const int HSLAID_CHANGE_STAR10 = 0x9377;
        public const int HSLAID_CHANGE_STAR12 = 0x9378;
        public const int HSLAID_CHANGE_STAR16 = 0x9379;
        public const int HSLAID_CHANGE_STAR24 = 0x937a;
        public const int HSLAID_CHANGE_STAR32 = 0x937b;
        public const int HSLAID_CHANGE_RIBBON2 = 0x937c;
        public const int HSLAID_CHANGE_RIBBON = 0x937d;
        public const int HSLAID_CHANGE_ELLIPSE_RIBBON2 = 0x937e;
        public const int HSLAID_CHANGE_ELLIPSE_RIBBON = 0x937f;
        public const int HSLAID_CHANGE_VERTICAL_SCROLL = 0x9380;
        public const int HSLAID_CHANGE_HORIZONTAL_SCROLL = 0x9381;
        public const int HSLAID_CHANGE_WAVE = 0x9382;
        public const int HSLAID_CHANGE_DOUBLE_WAVE = 0x9383;
        /// <summary>
        /// The star and banner group is 0x9384 - 0x9370 = 20 shapes.
        /// </summary>
        public const int HSLAID_CHANGE_STAR_END = 0x9384;
        public const int HSLAID_CHANGE_CALLOUT_BEGIN = 0x9384;
        public const int HSLAID_CHANGE_WEDGE_RECT_CALLOUT = 0x9384;
        public const int HSLAID_CHANGE_WEDGE_ROUND_RECT_CALLOUT = 0x9385;
        public const int HSLAID_CHANGE_WEDGE_ELLIPSE_CALLOUT = 0x9386;
        public const int HSLAID_CHANGE_CLOUD_CALLOUT = 0x9387;
        public const int HSLAID_CHANGE_BORDER_CALLOUT1 = 0x9388;
        public const int HSLAID_CHANGE_BORDER_CALLOUT2 = 0x9389;
        public const int HSLAID_CHANGE_BORDER_CALLOUT3 = 0x938a;
        public const int HSLAID_CHANGE_ACCENT_CALLOUT1 = 0x938b;
        public const int HSLAID_CHANGE_ACCENT_CALLOUT2 = 0x938c;
        public const int HSLAID_CHANGE_ACCENT_CALLOUT3 = 0x938d;
        public const int HSLAID_CHANGE_CALLOUT1 = 0x938e;
        public const int HSLAID_CHANGE_CALLOUT2 = 0x938f;
        public const int HSLAID_CHANGE_CALLOUT3 = 0x9390;
        public const int HSLAID_CHANGE_ACCENT_BORDER_CALLOUT1 = 0x9391;
        public const int HSLAID_CHANGE_ACCENT_BORDER_CALLOUT2 = 0x9392;
        public const int HSLAID_CHANGE_ACCENT_BORDER_CALLOUT3 = 0x9393;
        /// <summary>
        /// The callout group is 0x9394 - 0x9384 = 16 shapes, and its END is the first button shape.
        /// </summary>
        public const int HSLAID_CHANGE_CALLOUT_END = 0x9394;
        public const int HSLAID_CHANGE_BUTTON_BEGIN = 0x9394;
        public const int HSLAID_CHANGE_ACTION_BUTTON_BACK_PREVIOUS = 0x9394;
        public const int HSLAID_CHANGE_ACTION_BUTTON_FORWARD_NEXT = 0x9395;
        public const int HSLAID_CHANGE_ACTION_BUTTON_BEGINNING = 0x9396;
        /// <summary>
        /// Despite its name, this is a shape in the button group (0x9397), not a bound; the group's
        /// bound is HSLAID_CHANGE_BUTTON_END.
        /// </summary>
        public const int HSLAID_CHANGE_ACTION_BUTTON_END = 0x9397;
        public const int HSLAID_CHANGE_ACTION_BUTTON_HOME = 0x9398;
        public const int HSLAID_CHANGE_ACTION_BUTTON_INFORMATION = 0x9399;
        public const int HSLAID_CHANGE_ACTION_BUTTON_RETURN = 0x939a;
        public const int HSLAID_CHANGE_ACTION_BUTTON_MOVIE = 0x939b;
        public const int HSLAID_CHANGE_ACTION_BUTTON_DOCUMENT = 0x939c;
        public const int HSLAID_CHANGE_ACTION_BUTTON_SOUND = 0x939d;
        public const int HSLAID_CHANGE_ACTION_BUTTON_HELP = 0x939e;
        public const int HSLAID_CHANGE_ACTION_BUTTON_BLANK = 0x939f;
        /// <summary>
        /// The button group is 0x93a0 - 0x9394 = 12 shapes. All groups together hold 9 + 41 + 27 +
        /// 6 + 28 + 20 + 16 + 12 = 159 shapes, so 0x9301 + 159 = 0x93a0. CHANGE_SHAPE_END (0x9400)
        /// lies beyond that, leaving 0x93a0..0x93ff without constants.
        /// </summary>
        public const int HSLAID_CHANGE_BUTTON_END = 0x93a0;
        public const int HSLAID_CHANGE_SHAPE_END = 0x9400;
        /// <summary>
        /// The three shadow catalogs take 0x9503..0x9505, strictly between CATALOG_BEGIN 0x9502 and
        /// CATALOG_END 0x9506. Unlike the shape-change catalogs, BEGIN here is not the first
        /// catalog.
        /// </summary>
        public const int HSLAID_SHADOW_CATALOGS = 0x9501;
        public const int HSLAID_SHADOW_CATALOG_BEGIN = 0x9502;
        public const int HSLAID_OUTER_SHADOW_CATALOG = 0x9503;
        public const int HSLAID_INNER_SHADOW_CATALOG = 0x9504;
        public const int HSLAID_PERSPECTIVE_CATALOG = 0x9505;
        public const int HSLAID_SHADOW_CATALOG_END = 0x9506;
        /// <summary>
        /// The outer shadows (0x9511..0x9519) and inner shadows (0x951a..0x9522) have nine
        /// directions each, listed in opposite orders. An outer shadow at offset k matches the
        /// inner shadow at offset 8 - k; for example, outer bottom-left is offset 2 (0x9513) and
        /// inner bottom-left is offset 6 (0x9520). The five perspectives follow at 0x9523..0x9527.
        /// </summary>
        public const int HSLAID_SHADOW_BEGIN = 0x9511;
        public const int HSLAID_OUTER_SHADOW_BEGIN = 0x9511;
        public const int HSLAID_BOTTOM_RIGHT_OUTER_SHADOW = 0x9511;
        public const int HSLAID_BOTTOM_OUTER_SHADOW = 0x9512;
        public const int HSLAID_BOTTOM_LEFT_OUTER_SHADOW = 0x9513;
        public const int HSLAID_RIGHT_OUTER_SHADOW = 0x9514;
        public const int HSLAID_CENTER_OUTER_SHADOW = 0x9515;
        public const int HSLAID_LEFT_OUTER_SHADOW = 0x9516;
        public const int HSLAID_TOP_RIGHT_OUTER_SHADOW = 0x9517;
        public const int HSLAID_TOP_OUTER_SHADOW = 0x9518;
        public const int HSLAID_TOP_LEFT_OUTER_SHADOW = 0x9519;
        public const int HSLAID_OUTER_SHADOW_END = 0x951a;
        public const int HSLAID_INNER_SHADOW_BEGIN = 0x951a;
        public const int HSLAID_TOP_LEFT_INNER_SHADOW = 0x951a;
        public const int HSLAID_TOP_INNER_SHADOW = 0x951b;
        public const int HSLAID_TOP_RIGHT_INNER_SHADOW = 0x951c;
        public const int HSLAID_LEFT_INNER_SHADOW = 0x951d;
        public const int HSLAID_CENTER_INNER_SHADOW = 0x951e;
        public const int HSLAID_RIGHT_INNER_SHADOW = 0x951f;
        public const int HSLAID_BOTTOM_LEFT_INNER_SHADOW = 0x9520;
        public const int HSLAID_BOTTOM_INNER_SHADOW = 0x9521;
        public const int HSLAID_BOTTOM_RIGHT_INNER_SHADOW = 0x9522;
        public const int HSLAID_INNER_SHADOW_END = 0x9523;
        public const int HSLAID_PERSPECTIVE_BEGIN = 0x9523;
        public const int HSLAID_TOP_LEFT_PERSPECTIVE = 0x9523;
        public const int HSLAID_TOP_RIGHT_PERSPECTIVE = 0x9524;
        public const int HSLAID_BOTTOM_PERSPECTIVE = 0x9525;
        public const int HSLAID_BOTTOM_LEFT_PERSPECTIVE = 0x9526;
        public const int HSLAID_BOTTOM_RIGHT_PERSPECTIVE = 0x9527;
        /// <summary>
        /// PERSPECTIVE_END is 0x9528 and SHADOW_END is 0x9529, so the whole shadow span (0x9511 up
        /// to 0x9529) also covers 0x9528.
        /// </summary>
        public const int HSLAID_PERSPECTIVE_END = 0x9528;
        public const int HSLAID_SHADOW_END = 0x9529;
        /// <summary>
        /// The glow catalog is 0x952a, and the effect catalog at 0x952c sits between CATALOG_BEGIN
        /// 0x952b and CATALOG_END 0x952d.
        /// </summary>
        public const int HSLAID_GLOW_CATALOG = 0x952a;
        public const int HSLAID_GLOW_CATALOG_BEGIN = 0x952b;
        public const int HSLAID_GLOW_EFFECT_CATALOG = 0x952c;
        public const int HSLAID_GLOW_CATALOG_END = 0x952d;
        /// <summary>
        /// The glow presets are 24 values laid out as four sizes of six colours each. A preset's ID
        /// is 0x952e + sizeIndex × 6 + (colour - 1), with sizes in the order 5, 8, 11, 18. For
        /// example, COLOR3_POINT11 is 0x952e + 2 × 6 + 2 = 0x953c. GLOW_END (0x9546) is one past
        /// the last preset.
        /// </summary>
        public const int HSLAID_GLOW_BEGIN = 0x952e;
        public const int HSLAID_COLOR1_POINT5_GLOW = 0x952e;
        public const int HSLAID_COLOR2_POINT5_GLOW = 0x952f;
        public const int HSLAID_COLOR3_POINT5_GLOW = 0x9530;
        public const int HSLAID_COLOR4_POINT5_GLOW = 0x9531;
        public const int HSLAID_COLOR5_POINT5_GLOW = 0x9532;
        public const int HSLAID_COLOR6_POINT5_GLOW = 0x9533;
        public const int HSLAID_COLOR1_POINT8_GLOW = 0x9534;
        public const int HSLAID_COLOR2_POINT8_GLOW = 0x9535;
        public const int HSLAID_COLOR3_POINT8_GLOW = 0x9536;
        public const int HSLAID_COLOR4_POINT8_GLOW = 0x9537;
        public const int HSLAID_COLOR5_POINT8_GLOW = 0x9538;
        public const int HSLAID_COLOR6_POINT8_GLOW = 0x9539;
        public const int HSLAID_COLOR1_POINT11_GLOW = 0x953a;
        public const int HSLAID_COLOR2_POINT11_GLOW = 0x953b;
        public const int HSLAID_COLOR3_POINT11_GLOW = 0x953c;
        public const int HSLAID_COLOR4_POINT11_GLOW = 0x953d;
        public const int HSLAID_COLOR5_POINT11_GLOW = 0x953e;
        public const int HSLAID_COLOR6_POINT11_GLOW = 0x953f;
        public const int HSLAID_COLOR1_POINT18_GLOW = 0x9540;
        public const int HSLAID_COLOR2_POINT18_GLOW = 0x9541;
        public const int HSLAID_COLOR3_POINT18_GLOW = 0x9542;
        public const int HSLAID_COLOR4_POINT18_GLOW = 0x9543;
        public const int HSLAID_COLOR5_POINT18_GLOW = 0x9544;
        public const int HSLAID_COLOR6_POINT18_GLOW = 0x9545;
        public const int HSLAID_GLOW_END = 0x9546;
        /// <summary>
        /// The soft-edge catalogs take 0x9547..0x954a. The six presets take 0x954b..0x9550, with
        /// END one past them at 0x9551.
        /// </summary>
        public const int HSLAID_SOFTEDGE_CATALOG = 0x9547;
        public const int HSLAID_SOFTEDGE_CATALOG_BEGIN = 0x9548;
        public const int HSLAID_SOFTEDGE_EFFECT_CATALOG = 0x9549;
        public const int HSLAID_SOFTEDGE_CATALOG_END = 0x954a;
        public const int HSLAID_SOFTEDGE_BEGIN = 0x954b;
        public const int HSLAID_POINT1_SOFTEDGE = 0x954b;
        public const int HSLAID_POINT2_SOFTEDGE = 0x954c;
        public const int HSLAID_POINT5_SOFTEDGE = 0x954d;
        public const int HSLAID_POINT10_SOFTEDGE = 0x954e;
        public const int HSLAID_POINT25_SOFTEDGE = 0x954f;
        public const int HSLAID_POINT50_SOFTEDGE = 0x9550;
        public const int HSLAID_SOFTEDGE_END = 0x9551;
        /// <summary>
        /// The reflection catalogs take 0x9552..0x9555. The nine presets follow, with TYPEn at
        /// 0x9555 + n, so TYPE9 is 0x955e; END is one past it at 0x955f.
        /// </summary>
        public const int HSLAID_REFLECTION_CATALOG = 0x9552;
        public const int HSLAID_REFLECTION_CATALOG_BEGIN = 0x9553;
        public const int HSLAID_REFLECTION_EFFECT_CATALOG = 0x9554;
        public const int HSLAID_REFLECTION_CATALOG_END = 0x9555;
        public const int HSLAID_REFLECTION_BEGIN = 0x9556;
        public const int HSLAID_TYPE1_REFLECTION = 0x9556;
        public const int HSLAID_TYPE2_REFLECTION = 0x9557;
        public const int HSLAID_TYPE3_REFLECTION = 0x9558;
        public const int HSLAID_TYPE4_REFLECTION = 0x9559;
        public const int HSLAID_TYPE5_REFLECTION = 0x955a;
        public const int HSLAID_TYPE6_REFLECTION = 0x955b;
        public const int HSLAID_TYPE7_REFLECTION = 0x955c;
        public const int HSLAID_TYPE8_REFLECTION = 0x955d;
        public const int HSLAID_TYPE9_REFLECTION = 0x955e;
        public const int HSLAID_REFLECTION_END = 0x955f;
        /// <summary>
        /// IMAGE_BORDER (0x9701) sits just below BEGIN, and border TYPEn is 0x9701 + n. TYPE28 is
        /// therefore 0x971d, and END is one past it at 0x971e.
        /// </summary>
        public const int HSLAID_IMAGE_BORDER = 0x9701;
        public const int HSLAID_IMAGE_BORDER_BEGIN = 0x9702;
        public const int HSLAID_IMAGE_BORDER_TYPE1 = 0x9702;
        public const int HSLAID_IMAGE_BORDER_TYPE2 = 0x9703;
        public const int HSLAID_IMAGE_BORDER_TYPE3 = 0x9704;
        public const int HSLAID_IMAGE_BORDER_TYPE4 = 0x9705;
        public const int HSLAID_IMAGE_BORDER_TYPE5 = 0x9706;
        public const int HSLAID_IMAGE_BORDER_TYPE6 = 0x9707;
        public const int HSLAID_IMAGE_BORDER_TYPE7 = 0x9708;
        public const int HSLAID_IMAGE_BORDER_TYPE8 = 0x9709;
        public const int HSLAID_IMAGE_BORDER_TYPE9 = 0x970a;
        public const int HSLAID_IMAGE_BORDER_TYPE10 = 0x970b;
        public const int HSLAID_IMAGE_BORDER_TYPE11 = 0x970c;
        public const int HSLAID_IMAGE_BORDER_TYPE12 = 0x970d;
        public const int HSLAID_IMAGE_BORDER_TYPE13 = 0x970e;
        public const int HSLAID_IMAGE_BORDER_TYPE14 = 0x970f;
        public const int HSLAID_IMAGE_BORDER_TYPE15 = 0x9710;
        public const int HSLAID_IMAGE_BORDER_TYPE16 = 0x9711;
        public const int HSLAID_IMAGE_BORDER_TYPE17 = 0x9712;
        public const int HSLAID_IMAGE_BORDER_TYPE18 = 0x9713;
        public const int HSLAID_IMAGE_BORDER_TYPE19 = 0x9714;
        public const int HSLAID_IMAGE_BORDER_TYPE20 = 0x9715;
        public const int HSLAID_IMAGE_BORDER_TYPE21 = 0x9716;
        public const int HSLAID_IMAGE_BORDER_TYPE22 = 0x9717;
        public const int HSLAID_IMAGE_BORDER_TYPE23 = 0x9718;
        public const int HSLAID_IMAGE_BORDER_TYPE24 = 0x9719;
        public const int HSLAID_IMAGE_BORDER_TYPE25 = 0x971a;
        public const int HSLAID_IMAGE_BORDER_TYPE26 = 0x971b;
        public const int HSLAID_IMAGE_BORDER_TYPE27 = 0x971c;
        public const int HSLAID_IMAGE_BORDER_TYPE28 = 0x971d;
        public const int HSLAID_IMAGE_BORDER_END = 0x971e;
        /// <summary>
        /// Two catalog-set IDs (0x9750, 0x9751) precede the catalog span. The colour-mode, dark and
        /// bright catalogs take 0x9753..0x9755, strictly between BEGIN 0x9752 and END 0x9756.
        /// </summary>
        public const int HSLAID_IMAGE_EFFECTS_CATALOGS_2013 = 0x9750;
        public const int HSLAID_IMAGE_EFFECTS_CATALOGS = 0x9751;
        public const int HSLAID_IMAGE_EFFECTS_CATALOG_BEGIN = 0x9752;
        public const int HSLAID_COLOR_MODE_CATALOG = 0x9753;
        public const int HSLAID_DARK_CATALOG = 0x9754;
        public const int HSLAID_BRIGHT_CATALOG = 0x9755;
        public const int HSLAID_IMAGE_EFFECTS_CATALOG_END = 0x9756;
        /// <summary>
        /// The crop catalog is 0x9760, which is after the catalog END and before the effects BEGIN.
        /// Neither bracket includes it.
        /// </summary>
        public const int HSLAID_TBOX_IMAGE_CROP_CATALOG = 0x9760;
        /// <summary>
        /// The colour-mode span runs 0x9761 up to but not including 0x9765. FADE at 0x9762 is its
        /// only named member; 0x9761 is otherwise just the BEGIN value.
        /// </summary>
        public const int HSLAID_IMAGE_EFFECTS_BEGIN = 0x9761;
        public const int HSLAID_COLOR_MODE_BEGIN = 0x9761;
        public const int HSLAID_FADE = 0x9762;
        public const int HSLAID_COLOR_MODE_END = 0x9765;
        /// <summary>
        /// The dark and bright spans hold seven types each, 0x9766..0x976c and 0x976e..0x9774, and
        /// each END is one past the last type. Bright TYPEn equals dark TYPEn + 8; for example,
        /// TYPE3 is 0x9768 dark and 0x9770 bright.
        /// </summary>
        public const int HSLAID_DARK_BEGIN = 0x9766;
        public const int HSLAID_TYPE1_DARK = 0x9766;
        public const int HSLAID_TYPE2_DARK = 0x9767;
        public const int HSLAID_TYPE3_DARK = 0x9768;
        public const int HSLAID_TYPE4_DARK = 0x9769;
        public const int HSLAID_TYPE5_DARK = 0x976a;
        public const int HSLAID_TYPE6_DARK = 0x976b;
        public const int HSLAID_TYPE7_DARK = 0x976c;
        public const int HSLAID_DARK_END = 0x976d;
        public const int HSLAID_BRIGHT_BEGIN = 0x976e;
        public const int HSLAID_TYPE1_BRIGHT = 0x976e;
        public const int HSLAID_TYPE2_BRIGHT = 0x976f;
        public const int HSLAID_TYPE3_BRIGHT = 0x9770;
        public const int HSLAID_TYPE4_BRIGHT = 0x9771;
        public const int HSLAID_TYPE5_BRIGHT = 0x9772;
        public const int HSLAID_TYPE6_BRIGHT = 0x9773;
        public const int HSLAID_TYPE7_BRIGHT = 0x9774;
        public const int HSLAID_BRIGHT_END = 0x9775;
        /// <summary>
        /// The image-effects span ends at 0x9800, and the style catalog set starts immediately
        /// after at 0x9801.
        /// </summary>
        public const int HSLAID_IMAGE_EFFECTS_END = 0x9800;
        /// <summary>
        /// The six style catalogs take 0x9802..0x9807, with BEGIN equal to the first and END one
        /// past the last.
        /// </summary>
        public const int HSLAID_STYLE_CATALOGS = 0x9801;
        public const int HSLAID_STYLE_CATALOG_BEGIN = 0x9802;
        public const int HSLAID_STYLE1_CATALOG = 0x9802;
        public const int HSLAID_STYLE2_CATALOG = 0x9803;
        public const int HSLAID_STYLE3_CATALOG = 0x9804;
        public const int HSLAID_STYLE4_CATALOG = 0x9805;
        public const int HSLAID_STYLE5_CATALOG = 0x9806;
        public const int HSLAID_STYLE6_CATALOG = 0x9807;
        public const int HSLAID_STYLE_CATALOG_END = 0x9808;
        /// <summary>
        /// Each of the six styles has seven presets (dark, then accents 1 to 6), and STYLEn_BEGIN
        /// is 0x9811 + 7 × (n - 1). An accent is that begin + its number, so STYLE3_ACCENT4 is
        /// 0x9811 + 14 + 4 = 0x9823. STYLE6_END comes to 0x9811 + 42 = 0x983b.
        /// </summary>
        public const int HSLAID_STYLE_BEGIN = 0x9811;
        public const int HSLAID_STYLE1_BEGIN = 0x9811;
        public const int HSLAID_STYLE1_DARK1 = 0x9811;
        public const int HSLAID_STYLE1_ACCENT1 = 0x9812;
        public const int HSLAID_STYLE1_ACCENT2 = 0x9813;
        public const int HSLAID_STYLE1_ACCENT3 = 0x9814;
        public const int HSLAID_STYLE1_ACCENT4 = 0x9815;
        public const int HSLAID_STYLE1_ACCENT5 = 0x9816;
        public const int HSLAID_STYLE1_ACCENT6 = 0x9817;
        public const int HSLAID_STYLE1_END = 0x9818;
        public const int HSLAID_STYLE2_BEGIN = 0x9818;
        public const int HSLAID_STYLE2_DARK1 = 0x9818;
        public const int HSLAID_STYLE2_ACCENT1 = 0x9819;
        public const int HSLAID_STYLE2_ACCENT2 = 0x981a;
        public const int HSLAID_STYLE2_ACCENT3 = 0x981b;
        public const int HSLAID_STYLE2_ACCENT4 = 0x981c;
        public const int HSLAID_STYLE2_ACCENT5 = 0x981d;
        public const int HSLAID_STYLE2_ACCENT6 = 0x981e;
        public const int HSLAID_STYLE2_END = 0x981f;
        public const int HSLAID_STYLE3_BEGIN = 0x981f;
        public const int HSLAID_STYLE3_DARK1 = 0x981f;
        public const int HSLAID_STYLE3_ACCENT1 = 0x9820;
        public const int HSLAID_STYLE3_ACCENT2 = 0x9821;
        public const int HSLAID_STYLE3_ACCENT3 = 0x9822;
        public const int HSLAID_STYLE3_ACCENT4 = 0x9823;
        public const int HSLAID_STYLE3_ACCENT5 = 0x9824;
        public const int HSLAID_STYLE3_ACCENT6 = 0x9825;
        public const int HSLAID_STYLE3_END = 0x9826;
        public const int HSLAID_STYLE4_BEGIN = 0x9826;
        public const int HSLAID_STYLE4_DARK1 = 0x9826;
        public const int HSLAID_STYLE4_ACCENT1 = 0x9827;
        public const int HSLAID_STYLE4_ACCENT2 = 0x9828;
        public const int HSLAID_STYLE4_ACCENT3 = 0x9829;
        public const int HSLAID_STYLE4_ACCENT4 = 0x982a;
        public const int HSLAID_STYLE4_ACCENT5 = 0x982b;
        public const int HSLAID_STYLE4_ACCENT6 = 0x982c;
        public const int HSLAID_STYLE4_END = 0x982d;
        public const int HSLAID_STYLE5_BEGIN = 0x982d;
        public const int HSLAID_STYLE5_DARK1 = 0x982d;
        public const int HSLAID_STYLE5_ACCENT1 = 0x982e;
        public const int HSLAID_STYLE5_ACCENT2 = 0x982f;
        public const int HSLAID_STYLE5_ACCENT3 = 0x9830;
        public const int HSLAID_STYLE5_ACCENT4 = 0x9831;
        public const int HSLAID_STYLE5_ACCENT5 = 0x9832;
        public const int HSLAID_STYLE5_ACCENT6 = 0x9833;
        public const int HSLAID_STYLE5_END = 0x9834;
        public const int HSLAID_STYLE6_BEGIN = 0x9834;
        public const int HSLAID_STYLE6_DARK1 = 0x9834;
        public const int HSLAID_STYLE6_ACCENT1 = 0x9835;
        public const int HSLAID_STYLE6_ACCENT2 = 0x9836;
        public const int HSLAID_STYLE6_ACCENT3 = 0x9837;
        public const int HSLAID_STYLE6_ACCENT4 = 0x9838;
        public const int HSLAID_STYLE6_ACCENT5 = 0x9839;
        public const int HSLAID_STYLE6_ACCENT6 = 0x983a;
        public const int HSLAID_STYLE6_END = 0x983b;
        /// <summary>
        /// STYLE_END (0x9900) lies beyond STYLE6_END (0x983b), and the shape-engine range closes at
        /// 0x9fff. The top of this range therefore carries no constants of its own.
        /// </summary>
        public const int HSLAID_STYLE_END = 0x9900;
        public const int HSLAID_SHAPE_ENGINE_END = 0x9fff;
        /// <summary>
        /// The six key-navigation IDs take 0xc000..0xc005. They lie in the base sub-range above the
        /// common-app range (0xbfff) and below the preview sub-range (0xc800).
        /// </summary>
        public const int HSLAID_CTRL_LEFT = 0xc000;
        public const int HSLAID_CTRL_RIGHT = 0xc001;
        public const int HSLAID_CTRL_UP = 0xc002;
        public const int HSLAID_CTRL_DOWN = 0xc003;
        public const int HSLAID_TAB = 0xc004;
        public const int HSLAID_SHIFT_TAB = 0xc005;
        /// <summary>
        /// The toolbox-tab range 0x5a20..0x5aff holds 224 values inside the low block. The first
        /// tab is 0x5a21, one above BEGIN.
        /// </summary>
        public const int BEGIN_TOOLBOXTAB_ID = 0x5a20;
        public const int END_TOOLBOXTAB_ID = 0x5aff;
        /// <summary>
        /// The main tabs run 0x5a21..0x5a29, continue at 0x5a30..0x5a35, and leave 0x5a2a..0x5a2f
        /// without constants. The contextual object tabs take 0x5a41..0x5a48.
        /// </summary>
        public const int HSLAID_TBOXTAB_FILE = 0x5a21;
        public const int HSLAID_TBOXTAB_EDIT = 0x5a22;
        public const int HSLAID_TBOXTAB_VIEW = 0x5a23;
        public const int HSLAID_TBOXTAB_INSERT = 0x5a24;
        public const int HSLAID_TBOXTAB_FORM = 0x5a25;
        public const int HSLAID_TBOXTAB_ANIMATION = 0x5a26;
        public const int HSLAID_TBOXTAB_NEW_ANIMATION = 0x5a27;
        public const int HSLAID_TBOXTAB_TRANSITION = 0x5a28;
        public const int HSLAID_TBOXTAB_SLIDESHOW = 0x5a29;
        public const int HSLAID_TBOXTAB_TOOL = 0x5a30;
        public const int HSLAID_TBOXTAB_HELP = 0x5a31;
        public const int HSLAID_TBOXTAB_MASTERPAGE = 0x5a32;
        public const int HSLAID_TBOXTAB_HANDOUTMASTER = 0x5a33;
        public const int HSLAID_TBOXTAB_NOTEMASTER = 0x5a34;
        public const int HSLAID_TBOXTAB_PREVIEW = 0x5a35;
        public const int HSLAID_TBOXTAB_TABLE = 0x5a41;
        public const int HSLAID_TBOXTAB_SHAPEOBJECT = 0x5a42;
        public const int HSLAID_TBOXTAB_PICTURE = 0x5a43;
        public const int HSLAID_TBOXTAB_WORDSHOP = 0x5a44;
        public const int HSLAID_TBOXTAB_MEDIA = 0x5a45;
        public const int HSLAID_TBOXTAB_AUDIO = 0x5a46;
        public const int HSLAID_TBOXTAB_CHART = 0x5a46;
        public const int HSLAID_TBOXTAB__CHART = 0x5a47;
        public const int HSLAID_TBOXTAB__CHART_DESIGN = 0x5a48;
        /// <summary>
        /// The nine-tab set at 0x5a51..0x5a59 mirrors the nine-tab set at 0x5a70..0x5a78 in the
        /// same order, so each is its partner - 0x1f. The eight-tab set at 0x5a60..0x5a67 has no
        /// fixed offset to the main tabs, because the main tabs insert extra entries between
        /// animation and slide show.
        /// </summary>
        public const int HSLAID_TBOXTAB_MSO2010_FILE_USA = 0x5a51;
        public const int HSLAID_TBOXTAB_MSO2010_HOME_USA = 0x5a52;
        public const int HSLAID_TBOXTAB_MSO2010_INSERT_USA = 0x5a53;
        public const int HSLAID_TBOXTAB_MSO2010_DESIGN_USA = 0x5a54;
        public const int HSLAID_TBOXTAB_MSO2010_TRANSITION_USA = 0x5a55;
        public const int HSLAID_TBOXTAB_MSO2010_ANIMATIONS_USA = 0x5a56;
        public const int HSLAID_TBOXTAB_MSO2010_SLIDESHOW_USA = 0x5a57;
        public const int HSLAID_TBOXTAB_MSO2010_REVIEW_USA = 0x5a58;
        public const int HSLAID_TBOXTAB_MSO2010_VIEW_USA = 0x5a59;
        public const int HSLAID_TBOXTAB_FILE_USA = 0x5a60;
        public const int HSLAID_TBOXTAB_EDIT_USA = 0x5a61;
        public const int HSLAID_TBOXTAB_VIEW_USA = 0x5a62;
        public const int HSLAID_TBOXTAB_INSERT_USA = 0x5a63;
        public const int HSLAID_TBOXTAB_FORM_USA = 0x5a64;
        public const int HSLAID_TBOXTAB_ANIMATION_USA = 0x5a65;
        public const int HSLAID_TBOXTAB_SLIDESHOW_USA = 0x5a66;
        public const int HSLAID_TBOXTAB_TOOL_USA = 0x5a67;
        public const int HSLAID_TBOXTAB_MSO2010_FILE = 0x5a70;
        public const int HSLAID_TBOXTAB_MSO2010_HOME = 0x5a71;
        public const int HSLAID_TBOXTAB_MSO2010_INSERT = 0x5a72;
        public const int HSLAID_TBOXTAB_MSO2010_DESIGN = 0x5a73;
        public const int HSLAID_TBOXTAB_MSO2010_TRANSITIONS = 0x5a74;
        public const int HSLAID_TBOXTAB_MSO2010_ANIMATIONS = 0x5a75;
        public const int HSLAID_TBOXTAB_MSO2010_SLIDESHOW = 0x5a76;
        public const int HSLAID_TBOXTAB_MSO2010_REVIEW = 0x5a77;
        public const int HSLAID_TBOXTAB_MSO2010_VIEW = 0x5a78;
        /// <summary>
        /// The nineteen touch tabs take 0x5a79..0x5a8b, directly after the 0x5a78 tab and inside
        /// the toolbox-tab range.
        /// </summary>
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_EDIT_FORMAT = 0x5a79;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_EDIT_CHART = 0x5a7a;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_EDIT_PICTURE = 0x5a7b;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_EDIT_SHAPE = 0x5a7c;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_EDIT_TABLE = 0x5a7d;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_EDIT_WORDSHOP = 0x5a7e;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_TRANSITION = 0x5a7f;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_INSERT = 0x5a80;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_FILE = 0x5a81;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_EDIT_THEME = 0x5a82;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_THEME_GROUP_UI = 0x5a83;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_OUTLINE_CELL = 0x5a84;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_INSERT_SLIDE = 0x5a85;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_TABLE_DASH_STYLE_UI = 0x5a86;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_TABLE_PEN_THICKNESS_UI = 0x5a87;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_TABLE_STYLE_GROUP_UI_2013 = 0x5a88;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_SHAPE_STYLE_GROUP_UI = 0x5a89;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_CHANGE_LAYOUT_GROUP_UI = 0x5a8a;
        public const int HSLAID_TBOXTAB_TOUCH_FRAME_EDIT_MEDIA = 0x5a8b;
        /// <summary>
        /// These repeat the frame-side add-on range 0xdb00..0xdbff, the same values as
        /// HNCAID_ADDON_START/END and HNCAID_ADDONDLL_START/END.
        /// </summary>
        public const int HSLAID_ADDON_START = 0xdb00;
        public const int HSLAID_ADDON_END = 0xdbff;
    }
}
