namespace Hcl.Define
{

    /// <summary>
    /// Integer IDs passed between the dialogs and the engine. A set ID names a parameter group and
    /// an item ID names a value inside one. Item IDs are unique only within their set, and most
    /// sets number theirs from 16385 (0x4001), so an item value means nothing without its set ID.
    /// That is why many names here share a value. Some groups are written in hex and most in
    /// decimal, so check both forms before picking a new number.
    /// </summary>
    public static class SetID
    {
        // Item
        public const int HNCITID_SET_FOCUS_TO = 1;
        /// <summary>
        /// Items 1 to 6, starting with SET_FOCUS_TO above, lie below every set's own items (16384
        /// and up). This lets them sit in any set without clashing with its items.
        /// </summary>
        public const int HNCITID_DEFAULT_TAB = 2;
        public const int HNCITID_DIALOG_OPTION = 3;
        public const int HNCITID_DIALOG_RESULT = 4;
        public const int HNCITID_SELECTIVE_GET = 5;
        public const int HNCITID_ACTIVE_TAB_PROPERTY = 6;
        
        /// <summary>
        /// 512 to 12287 is 0x200 to 0x2FFF, the set IDs for the engine's common parameters. The
        /// dialog set IDs in this file (1024 upward) and the HSL set IDs (0x800 upward) fall inside
        /// it.
        /// </summary>
        public const int HCLSETID_COEGN_BEGIN = 512;
        public const int HCLSETID_COEGN_END   = 12287;
        /// <summary>
        /// 12288 to 16383 is 0x3000 to 0x3FFF. The next value, 16384, is where item IDs begin.
        /// </summary>
        public const int HCLSETID_ACTION_BEGIN = 12288;
        public const int HCLSETID_ACTION_END   = 16383;
        /// <summary>
        /// 32768 is 0x8000, one above HCLITID_ACTION_END (0x7FFF).
        /// </summary>
        public const int HCLSETID_USER        = 32768;
        
                // Item

        public const int HCLITID_SET_FOCUS_TO = 1;

        /// <summary>
        /// The HCLITID_ items 1 to 6 have the same numbers as the HNCITID_ items above. The two
        /// prefixes name the same values.
        /// </summary>
        public const int HCLITID_DEFAULT_TAB = 2;

        public const int HCLITID_DIALOG_OPTION = 3;

        public const int HCLITID_DIALOG_RESULT = 4;

        public const int HCLITID_SELECTIVE_GET = 5;

        public const int HCLITID_ACTIVE_TAB_PROPERTY = 6;


        /// <summary>
        /// Item IDs start at 0x4000. Each set usually numbers its own items from 16385 (0x4001), so
        /// the same value recurs across sets.
        /// </summary>
        public const int HCLITID_COEGN_BEGIN = 16384;
        public const int HCLITID_COEGN_END   = 28671;
        /// <summary>
        /// 28672 to 32767 is 0x7000 to 0x7FFF. Every HSLITID_ item and the HNCITID_INSERTOLE_ items
        /// use this range.
        /// </summary>
        public const int HCLITID_ACTION_BEGIN = 28672;
        public const int HCLITID_ACTION_END   = 32767;
        
        
        // Set         0X8000  : Parameter의 그룹에 대한 ID 부여 
        // Item     0x4000  : Set 에 포함된 항목에 대한 ID 부여
        // Action 0x7000  : Action 처리를 위한 ParameterSet 처리 
        // ID값의 범위
        // 0x0000 ~ 0x1FFF - HNC Registered set ID/Items
        // 0x2000 ~ 0x3FFF - For future
        // 0x4000 ~ 0x5FFF - For hnc use
        // 0x6000 ~ 0x7FFF - For hnc action module
        // 0x8000 ~ 0xFFFF - User ID     

         // calc
        public const int HCLITID_BEGIN = 16384;
        // test
        public const int HCLSETID_TEST_1 = 256;
        /// <summary>
        /// 256 and 257 are 0x100 and 0x101, below HCLSETID_COEGN_BEGIN (512). The test set and its
        /// item use the low range rather than the 0x4000 item range.
        /// </summary>
        public const int HCLITID_TEST_1 = 257;
        //Coegn·
        public const int HCLITID_COEGN_COMMON = 28416;
        //Action
        public const int HCLITID_ACTION_ID = 28417;
        /// <summary>
        /// These follow COEGN_COMMON (28416, 0x6F00) and ACTION_ID (28417), at the top of the COEGN
        /// item range. Only 0x6F00 to 0x6FFF is left before HCLITID_ACTION_BEGIN (0x7000).
        /// </summary>
        public const int HCLITID_SELECTED_INDEX = 28418;
        public const int HCLITID_SELECTED_COLOR = 28419;
        public const int HCLITID_SELECTED_STRING = 28420;
        public const int HCLITID_SELECTED_VALUE = 28421;
        
        /// <summary>
        /// 8192 is 0x2000. The data-structure sets 8193 to 8198 follow it, and each one numbers its
        /// items again from 16385.
        /// </summary>
        public const int HCLSETID_DATASTRUCT_BEGIN = 8192;

        public const int HCLSETID_FORMAT_INFO = 8193;
        /// <summary>
        /// FORMAT_INFO items are grouped in 16-value blocks: 0x4001 alignment, 0x4011 border style,
        /// 0x4021 border colour, 0x4031 font, 0x4041 value format, 0x4051 pattern, 0x4061
        /// protection, 0x4071 accounting underline. A block holds at most 16 IDs before it runs
        /// into the next.
        /// </summary>
        public const int HCLITID_FI_HALIGN = 16385;
        public const int HCLITID_FI_VALIGN = 16386;
        public const int HCLITID_FI_WORDWRAP = 16387;
        public const int HCLITID_FI_MERGECELLS = 16388;
        public const int HCLITID_FI_FITINTOCELL = 16389;
        public const int HCLITID_FI_ROTATION = 16390;
        public const int HCLITID_FI_READORDER = 16391;
        
        public const int HCLITID_FI_BDRS_HINSIDE = 16401;
        public const int HCLITID_FI_BDRS_VINSIDE = 16402;
        public const int HCLITID_FI_BDRS_TOP    = 16403;
        public const int HCLITID_FI_BDRS_LEFT   = 16404;
        public const int HCLITID_FI_BDRS_BOTTOM = 16405;
        public const int HCLITID_FI_BDRS_RIGHT  = 16406;
        public const int HCLITID_FI_BDRS_DIAGDOWN = 16407;
        public const int HCLITID_FI_BDRS_DIAGUP = 16408;
        /// <summary>
        /// The eight border-style sides are consecutive from HINSIDE, so START plus 0 to 7 gives
        /// HINSIDE, VINSIDE, TOP, LEFT, BOTTOM, RIGHT, DIAGDOWN, DIAGUP. For example, START + 2 is
        /// 16403, TOP. Inserting a side would shift every later index.
        /// </summary>
        public const int HCLITID_FI_BDRS_START = HCLITID_FI_BDRS_HINSIDE;

        public const int HCLITID_FI_BDRC_HINSIDE = 16417;
        public const int HCLITID_FI_BDRC_VINSIDE = 16418;
        public const int HCLITID_FI_BDRC_TOP    = 16419;
        public const int HCLITID_FI_BDRC_LEFT   = 16420;
        public const int HCLITID_FI_BDRC_BOTTOM = 16421;
        public const int HCLITID_FI_BDRC_RIGHT  = 16422;
        public const int HCLITID_FI_BDRC_DIAGDOWN = 16423;
        public const int HCLITID_FI_BDRC_DIAGUP = 16424;
        /// <summary>
        /// Same side order as the border styles, 16 (0x10) higher. BDRS_TOP 16403 corresponds to
        /// BDRC_TOP 16419.
        /// </summary>
        public const int HCLITID_FI_BDRC_START = HCLITID_FI_BDRC_HINSIDE; 
        
        public const int HCLITID_FI_FONT_NAME = 16433;
        public const int HCLITID_FI_FONT_CHARSET = 16434;
        public const int HCLITID_FI_FONT_SIZE = 16435;
        public const int HCLITID_FI_FONT_BOLD = 16436;
        public const int HCLITID_FI_FONT_ITALIC = 16437;
        public const int HCLITID_FI_FONT_UNDERLINE = 16438;
        public const int HCLITID_FI_FONT_UNDERLINE_SHAPE = 16439;
        public const int HCLITID_FI_FONT_STRIKEOUT = 16440;
        public const int HCLITID_FI_FONT_STRIKEOUT_SHAPE = 16441;
        public const int HCLITID_FI_FONT_COLOR = 16442;
        public const int HCLITID_FI_FONT_SHADOW = 16443;
        public const int HCLITID_FI_FONT_SPACING = 16444;

        public const int HCLITID_FI_VALUE_FORMAT = 16449;
        
        public const int HCLITID_FI_PATTERN = 16465;
        public const int HCLITID_FI_PATTERN_FGC = 16466;
        public const int HCLITID_FI_PATTERN_BGC = 16467;
        public const int HCLITID_FI_GRADIENT = 16468;
        public const int HCLITID_FI_GRADIENT_COLOR1 = 16469;
        public const int HCLITID_FI_GRADIENT_COLOR2 = 16470;
        
        public const int HCLITID_FI_LOCKED = 16481;
        public const int HCLITID_FI_HIDDEN = 16482;
        public const int HCLITID_FI_FONT_ACCOUNTUNDERLINE = 16497;
        public const int HCLITID_FI_FONT_ACCOUNTUNDERLINE_COLOR = 16498;
        
        /// <summary>
        /// For HALIGN through FONT_UNDERLINE, and for VALUE_FORMAT, PATTERN, GRADIENT, LOCKED,
        /// HIDDEN and ACCOUNTUNDERLINE, each USE_ ID is its value ID plus 256 (0x100). For example,
        /// FI_HALIGN 16385 pairs with USE_HALIGN 16641.
        /// </summary>
        public const int HCLITID_FI_USE_HALIGN = 16641;
        public const int HCLITID_FI_USE_VALIGN = 16642;
        public const int HCLITID_FI_USE_WORDWRAP = 16643;
        public const int HCLITID_FI_USE_MERGECELLS = 16644;
        public const int HCLITID_FI_USE_FITINTOCELL = 16645;
        public const int HCLITID_FI_USE_ROTATION = 16646;
        public const int HCLITID_FI_USE_READORDER = 16647;
                
        public const int HCLITID_FI_USE_BDR_HINSIDE = 16657;
        public const int HCLITID_FI_USE_BDR_VINSIDE = 16658;
        public const int HCLITID_FI_USE_BDR_TOP    = 16659;
        public const int HCLITID_FI_USE_BDR_LEFT   = 16660;
        public const int HCLITID_FI_USE_BDR_BOTTOM = 16661;
        public const int HCLITID_FI_USE_BDR_RIGHT  = 16662;
        public const int HCLITID_FI_USE_BDR_DIAGDOWN = 16663;
        public const int HCLITID_FI_USE_BDR_DIAGUP = 16664;
        /// <summary>
        /// USE_BDR_START + n matches BDRS_START + n + 256 for n from 0 to 7.
        /// </summary>
        public const int HCLITID_FI_USE_BDR_START = HCLITID_FI_USE_BDR_HINSIDE;

        
        /// <summary>
        /// The +256 pairing holds only up to USE_FONT_UNDERLINE (16438 + 256 = 16694).
        /// USE_FONT_STRIKEOUT and USE_FONT_COLOR are numbered straight on from it, so map them to
        /// their value items by name, not by offset.
        /// </summary>
        public const int HCLITID_FI_USE_FONT_NAME = 16689;
        public const int HCLITID_FI_USE_FONT_CHARSET = 16690;
        public const int HCLITID_FI_USE_FONT_SIZE = 16691;
        public const int HCLITID_FI_USE_FONT_BOLD = 16692;
        public const int HCLITID_FI_USE_FONT_ITALIC = 16693;
        public const int HCLITID_FI_USE_FONT_UNDERLINE = 16694;
        public const int HCLITID_FI_USE_FONT_STRIKEOUT = 16695;
        public const int HCLITID_FI_USE_FONT_COLOR = 16696;

        public const int HCLITID_FI_USE_VALUE_FORMAT = 16705;
        
        public const int HCLITID_FI_USE_PATTERN = 16721;
        public const int HCLITID_FI_USE_PATTERN_FGC = 16722;
        public const int HCLITID_FI_USE_PATTERN_BGC = 16723;
        public const int HCLITID_FI_USE_GRADIENT = 16724;
        public const int HCLITID_FI_USE_GRADIENT_COLOR1 = 16725;
        public const int HCLITID_FI_USE_GRADIENT_COLOR2 = 16726;
        
        public const int HCLITID_FI_USE_LOCKED = 16737;
        public const int HCLITID_FI_USE_HIDDEN = 16738;
        public const int HCLITID_FI_USE_FONT_ACCOUNTUNDERLINE = 16753;
        public const int HCLITID_FI_USE_FONT_ACCOUNTUNDERLINE_COLOR = 16754;

        public const int HCLSETID_STYLE_FORMAT = 8194;
        /// <summary>
        /// Item numbers restart at 16385 in this set, so SF_USE_VALUEFORMAT and FI_HALIGN share a
        /// value. Only the set ID tells them apart.
        /// </summary>
        public const int HCLITID_SF_USE_VALUEFORMAT = 16385;
        public const int HCLITID_SF_USE_ALIGN = 16386;
        public const int HCLITID_SF_USE_FONT = 16387;
        public const int HCLITID_SF_USE_BORDER = 16388;
        public const int HCLITID_SF_USE_PATTERN = 16389;
        public const int HCLITID_SF_USE_PROTECTION = 16390;

        public const int HCLSETID_CF_CONDITION = 8195;
        public const int HCLITID_CFC_CATEGORY = 16385;
        public const int HCLITID_CFC_OP = 16386;
        public const int HCLITID_CFC_FORMULA1 = 16387;
        public const int HCLITID_CFC_FORMULA2 = 16388;
        public const int HCLITID_CFC_HAS_CELL_FORMAT = 16389;

        public const int HCLSETID_PEN_ATTRIBUTE = 8196;
        public const int HCLITID_PA_MASK = 16385;
        public const int HCLITID_PA_WIDTH = 16386;
        public const int HCLITID_PA_PATTERN = 16387;
        public const int HCLITID_PA_FCOLOR = 16388;
        public const int HCLITID_PA_FCOLORINDEX = 16389;
        public const int HCLITID_PA_BCOLOR = 16390;
        public const int HCLITID_PA_BCOLORINDEX = 16391;
        public const int HCLITID_PA_STYLE = 16392;
        public const int HCLITID_PA_ENDSTYLE = 16393;
        public const int HCLITID_PA_IS_NONE = 16394;
        public const int HCLITID_PA_HDIB = 16395;

        public const int HCLSETID_BRUSH_ATTRIBUTE = 8197;
        public const int HCLITID_BA_MASK = 16385;
        public const int HCLITID_BA_STYLE = 16386;
        public const int HCLITID_BA_PATTERN = 16387;
        public const int HCLITID_BA_FCOLOR = 16388;
        public const int HCLITID_BA_FCOLORINDEX = 16389;
        public const int HCLITID_BA_BCOLOR = 16390;
        public const int HCLITID_BA_BCOLORINDEX = 16391;
        public const int HCLITID_BA_ANGLE = 16392;
        public const int HCLITID_BA_XRATIO = 16393;
        public const int HCLITID_BA_YRATIO = 16394;
        public const int HCLITID_BA_DEPTH = 16395;
        public const int HCLITID_BA_PANORAMA_USED = 16396;
        public const int HCLITID_BA_PANORAMA_INDEX = 16397;
        public const int HCLITID_BA_SHADE_TYPE = 16398;
        public const int HCLITID_BA_SHADE_AMOUNT = 16399;
        public const int HCLITID_BA_FILL_FOCUS = 16400;
        public const int HCLITID_BA_FILL_TO_LEFT =  16401;
        public const int HCLITID_BA_FILL_TO_TOP = 16402;
        public const int HCLITID_BA_FILL_TO_RIGHT = 16403;
        public const int HCLITID_BA_FILL_TO_BOTTOM = 16404;
        public const int HCLITID_BA_HOLLOW_FLAG = 16405;
        public const int HCLITID_BA_HDIB = 16406;
        public const int HCLITID_BA_PANORAMA_COLORS = 16416;
        public const int HCLITID_BA_IMAGE_PATH = 16417;
        public const int HCLITID_BA_IMAGE_HDIB = 16418;
        public const int HCLITID_BA_IMAGE_IS_DIB = 16419;

        public const int HCLSETID_ARROW_ATTRIBUTE = 8198;
        public const int HCLITID_AA_MASK = 16385;
        public const int HCLITID_AA_START_STYLE = 16386;
        public const int HCLITID_AA_END_STYLE = 16387;

        
// file에 대한 Itemid
// 새 문서
        public const int HCLSETID_FILE_NEW = 1024;
        public const int HCLSETID_FILE_NEW_TEMPLATE = 1025;
        //new tap
        public const int HCLITID_FILENEW_RECENT_PAGE = 1026;
        public const int HCLITID_FILENEW_TEMPLATE_PAGE = 1027;
        // new recent tap 관련.
        public const int HCLSETID_FILENEW_RECENT_PAGE = 1026;
        /// <summary>
        /// The item range restarts at 16385 inside this set. HCLITID_FT_FILE_LIST in the template
        /// set uses the same value.
        /// </summary>
        public const int HCLITID_FR_FILE_LIST = 16385;//new recently Tap Recently 파일 리스트      

        // new template tap 관련
        public const int HCLSETID_FILENEW_TEMPLATE_PAGE = 1027;
        public const int HCLITID_FT_FILE_LIST = 16385;//new Templates Tap 파일 리스트      

        //파일 불러오기 -> 열기 옵션 관련.
        public const int HCLSETID_NORMAL_OPTION = 1028;
        public const int HCLITID_NO_OPEN_PASSWORD = 16385;
        public const int HCLITID_NO_WRITE_PASSWORD = 16386;
        public const int HCLITID_NO_READ_ONLY_CHECK = 16387;

// 파일 -> 새 문서 - 웹문서 저장 
        public const int HCLSETID_WEB_SAVE_OPTION = 1029;
        public const int HCLITID_WSO_TITLE = 16385;
        public const int HCLITID_WSO_IS_SEND_WEB_BROWSER = 16386;
        
        public const int HCLSETID_WRITE_PASSWORD = 1030;
        public const int HCLITID_WP_PASSWORD = 16385;
        public const int HCLITID_WP_IS_SHARED = 16386;
        public const int HCLITID_WP_IS_READONLY = 16387;
        public const int HCLITID_WP_IS_LANG = 16388;
        
// 일기전용 암호.
        public const int HCLSETID_OPEN_PASSWORD = 1031;
        public const int HCLITID_OP_PASSWORD = 16385;
        public const int HCLITID_OP_PASSWORD_TYPE_OLD = 16386;
// 암호확인
        public const int HCLSETID_CONFIRM_PASSWORD = 1032;
        public const int HCLITID_CP_PASSWORD = 16385;
// 문서 파일 열기(안전모드)
        public const int HCLSETID_FILE_OPEN_SAFE_MODE = 1033;
        public const int HCLITID_FO_RESULT = 16385;
        
// 페이지 설정
        public const int HCLSETID_PAGE_SETUP_DLG = 1034;
        /// <summary>
        /// Each page item has the same value as that page's own set ID below: 1035 is
        /// HCLSETID_PAGE_SETUP_PAGE, 1036 is MARGIN, 1038 is SHEET. Renumbering either one breaks
        /// the match.
        /// </summary>
        public const int HCLITID_PSD_SETUP_PAGE = 1035;
        public const int HCLITID_PSD_SETUP_MARGIN = 1036;
        public const int HCLITID_PSD_SETUP_SHEET = 1038;
        /// <summary>
        /// 1039 is also the value of HCLSETID_PAGE_SETUP_USEREDIT.
        /// </summary>
        public const int HCLITID_PSD_CMDID_INFO = 1039;

        // Page 별 setup Option 지정... default 는 모든 page가 포함된다.
        public const int PAGEFMT_PAGE_SETUP = 0x1;
        public const int PAGEFMT_PAGE_MARGIN = 0x2;
        public const int PAGEFMT_PAGE_HEADER = 0x4;
        public const int PAGEFMT_PAGE_SHEET = 0x8;
        
        public const int HCLSETID_PAGE_SETUP_PAGE = 1035;
        public const int HCLITID_PSP_PAGE_DIRECTION = 16385;
        public const int HCLITID_PSP_IS_AUTO_FIT = 16386;
        public const int HCLITID_PSP_SCALE = 16387;
        public const int HCLITID_PSP_FIT_WIDTH = 16388;
        public const int HCLITID_PSP_FIT_WIDTH_DONTCARE = 16389;
        public const int HCLITID_PSP_FIT_HEIGHT = 16390;
        public const int HCLITID_PSP_FIT_HEIGHT_DONTCARE = 16391;
        public const int HCLITID_PSP_PAPER_SIZE = 16392;
        public const int HCLITID_PSP_PAPER_SIZE_NO_SUPPORT = 16393;
        public const int HCLITID_PSP_PAPER_NAME = 16394;
        public const int HCLITID_PSP_PRINT_QUALITY = 16395;
        public const int HCLITID_PSP_IS_USER_START_PAGE = 16396;
        public const int HCLITID_PSP_START_PAGE = 16397;
        public const int HCLITID_PSP_IS_INIT = 16398;
// page setup tap Margin - 여백관련
        public const int HCLSETID_PAGE_SETUP_MARGIN = 1036;
        public const int HCLITID_PSM_HEADER = 16385;
        public const int HCLITID_PSM_TOP = 16386;
        public const int HCLITID_PSM_LEFT = 16387;
        public const int HCLITID_PSM_RIGHT = 16388;
        public const int HCLITID_PSM_BOTTOM = 16389;
        public const int HCLITID_PSM_FOOTER = 16390;
        public const int HCLITID_PSM_HORZ_CENTER = 16391;
        public const int HCLITID_PSM_VERT_CENTER = 16392;
        public const int HCLITID_PSM_IS_INIT = 16393;
// page setup tap HeadNfoot - 머리말 꼬리말 관련.
        public const int HCLSETID_PAGE_SETUP_HEADER = 1037;
        public const int HCLITID_PSH_HEADER_TEXT = 16385;
        public const int HCLITID_PSH_FOOTER_TEXT = 16386;
        public const int HCLITID_PSH_IS_HEADER_FOOTER = 16387;
        public const int HCLITID_PSH_HEADER_FOOTER_DLG = 16388;
        public const int HCLITID_PSH_IS_INIT = 16389;
        public const int HCLITID_PSHF_CHAR_SHAPE = 16390;
        
// page setup tap Sheet - 인쇄 옵션 관련.
        public const int HCLSETID_PAGE_SETUP_SHEET = 1038;
        public const int HCLITID_PSS_PRINT_AREA = 16385;
        public const int HCLITID_PSS_PRINT_TITLE_ROW = 16386;
        public const int HCLITID_PSS_PRINT_TITLE_COL = 16387;
        public const int HCLITID_PSS_IS_GRID_LINE = 16388;
        public const int HCLITID_PSS_IS_PRINT_TITLE_ROWCOL = 16389;
        public const int HCLITID_PSS_IS_BW_COLOR = 16390;
        public const int HCLITID_PSS_PRINT_MEMO = 16391;
        public const int HCLITID_PSS_PAGE_ORDER = 16392;
        public const int HCLITID_PSS_IS_PREVIEW = 16393;
        public const int HCLITID_PSS_IS_INIT = 16394;
        public const int HCLITID_PSS_IS_NO_SHARP = 16395;
        
// page Setup Dlg의 머리말 / 꼬리말 편집
        public const int HCLSETID_PAGE_SETUP_USEREDIT = 1039;
        public const int HCLITID_PSU_HEADER_FOOTER_RESULT = 16385;


//워터마크
         public const int HNCSETID_PRINT_WATERMARK = 0x520;
         /// <summary>
         /// The watermark set 0x520 is 1312 in decimal, between the decimal set IDs 1311 and 1328.
         /// Check both notations before taking a new set ID. Its items start at 0x4000 itself, so
         /// BEGIN and TYPE share a value, unlike most sets here, whose first item is 0x4001.
         /// </summary>
         public const int HNCITID_PRINTWATERMARK_BEGIN = 0x4000;
         public const int HNCITID_PRINTWATERMARK_TYPE = 0x4000;
         public const int HNCITID_PRINTWATERMARK_POS_PAGE  = 0x4001;
         public const int HWPITID_PRINTWATERMARK_TEXT_WRAP  = 0x4002;
         public const int HWPITID_PRINTWATERMARK_ALPHA = 0x4003;
         public const int HWPITID_PRINTWATERMARK_ALPHA_TEXT = 0x4004;
         public const int HWPITID_PRINTWATERMARK_ALPHA_IMAGE = 0x4005;
         /// <summary>
         /// Watermark item values are hex: 0x4015 is 16405. The run jumps from 0x4005 to 0x4015 and
         /// from 0x4019 to 0x4029.
         /// </summary>
         public const int HNCITID_IMAGE_FILENAME  = 0x4015;
         public const int HNCITID_IMAGE_PICEFFECT  = 0X4016;
         public const int HNCITID_IMAGE_BRIGHTNESS  = 0X4017;
         public const int HNCITID_IMAGE_CONTRAST  = 0X4018;
         public const int HNCITID_DRAW_FILL_IMAGE_TYPE = 0x4019;
         public const int HNCITID_PW_TEXTART_STRING = 0x4029;
         public const int HNCITID_PW_TEXTART_FONT_NAME = 0x402A;
         /// <summary>
         /// 0x402B is not used between FONT_NAME (0x402A) and FONT_TYPE (0x402C).
         /// </summary>
         public const int HNCITID_PW_TEXTART_FONT_TYPE = 0x402c;
         public const int HNCITID_PW_TEXTART_FONT_SIZE = 0x402d;
         /// <summary>
         /// 0x402E to 0x4031 are not used before the shadow items.
         /// </summary>
         public const int HNCITID_PW_TEXTART_SHADOW_TYPE = 0x4032;
         public const int HNCITID_PW_TEXTART_SHADOW_OFFSET_X = 0x4033;
         public const int HNCITID_PW_TEXTART_SHADOW_OFFSET_Y = 0x4034;
         public const int HNCITID_PW_TEXTART_SHADOW_COLOR = 0x4035;
         public const int HNCITID_PW_TEXTART_FONT_COLOR = 0x4036;
         public const int HNCITID_PW_TEXTART_ROATE_ANGLE = 0x4037;
         public const int HNCITID_PW_TEXTART_WATERMARK = 0x4038;
         
// 인쇄 (Print Dialog)
        public const int HCLSETID_PRINT = 1040;
        /// <summary>
        /// Option bits, not item IDs, combined with OR. FROM_PREVIEW | PROMPT_ONLY is 0x3. The
        /// PRINT_FROM_PREVIEW and PRINT_PROMPT_ONLY items below are separate numbers in the item
        /// range.
        /// </summary>
        public const int HNXLDO_PRINT_FROM_PREVIEW = 0x00000001;
        public const int HNXLDO_PRINT_PROMPT_ONLY = 0x00000002;
        public const int HCLITID_PRINT_WORK_BOOK = 16385;
        public const int HCLITID_PRINT_FROM_PREVIEW = 16386;
        public const int HCLITID_PRINT_PROMPT_ONLY = 16387;
        public const int HCLITID_PRINT_RANGE = 16388;
        public const int HCLITID_PRINT_TARGET = 16389;
        public const int HCLITID_PRINT_RANGE_START = 16390;
        public const int HCLITID_PRINT_RANGE_END = 16391;
        public const int HCLITID_PRINT_NUM_COPY = 16392;
        public const int HCLITID_PRINT_COLLATE = 16393;
        public const int HCLITID_PRINT_PAPER_SIZE = 16394;
        public const int HCLITID_PRINT_PAPER_WIDTH = 16395;
        public const int HCLITID_PRINT_PAPER_LENGTH = 16396;
        public const int HCLITID_PRINT_AUTO_FOOTNOTE = 16397;
        public const int HCLITID_PRINT_AUTO_HEADNOTE = 16398;
        public const int HCLITID_PRINT_NAME = 16399;
        public const int HCLITID_PRINT_TO_FILE = 16400;
        public const int HCLITID_PRINT_FILE_NAME = 16401;
        public const int HCLITID_PRINT_REVERSE_ORDER = 16402;
        public const int HCLITID_PRINT_PAUSE = 16403;
        public const int HCLITID_PRINT_IMAGE = 16404;
        public const int HCLITID_PRINT_DRAW_OBJ = 16405;
        public const int HCLITID_PRINT_CROP_MARK = 16406;
        public const int HCLITID_PRINT_WALL_PAPER = 16407;
        public const int HCLITID_PRINT_LAST_BLANK_PAGE = 16408;
        public const int HCLITID_PRINT_BINDER_HOLE_TYPE = 16409;
        public const int HCLITID_PRINT_EVEN_ODD_PAGE_TYPE = 16410;
        public const int HCLITID_PRINT_ZOOM_X = 16411;
        public const int HCLITID_PRINT_ZOOM_Y = 16412;
        public const int HCLITID_PRINT_AUTO_HEADNOTE_LTEXT = 16413;
        public const int HCLITID_PRINT_AUTO_HEADNOTE_CTEXT = 16414;
        public const int HCLITID_PRINT_AUTO_HEADNOTE_RTEXT = 16415;
        public const int HCLITID_PRINT_AUTO_FOOTNOTE_LTEXT = 16416;
        public const int HCLITID_PRINT_AUTO_FOOTNOTE_CTEXT = 16417;
        public const int HCLITID_PRINT_AUTO_FOOTNOTE_RTEXT = 16418;
        public const int HCLITID_PRINT_FLAGS = 16419;
        public const int HCLITID_PRINT_DEVICE = 16420;
        public const int HCLITID_PRINT_FORM_OBJECT = 16421;
        public const int HCLITID_PRINT_MEMO = 16422;
        public const int HCLITID_PRINT_MEMO_CONTENTS = 16423;
        public const int HCLITID_PRINT_DEFAULT_PAPER_NAME = 16424;
        public const int HCLITID_PRINT_DEFAULT_PAPER_INDEX = 16425;
        public const int HCLITID_PRINT_DEFAULT_QUALITY = 16426;
        public const int HCLITID_PRINT_QUALITY_LIST = 16427;
        public const int HCLITID_PRINT_DIRECTION = 16428;
        public const int HCLITID_PRINT_SCALE = 16429;
        public const int HCLITID_BINDER_HOLE_TYPE = 16432;
        public const int HCLITID_PRINT_RES = 16433;
        public const int HCLITID_PRINT_VRES = 16434;
        public const int HCLITID_PRINT_VALID = 16435;
        public const int HCLITID_PRINT_HIDDEN_SHEET = 16436;
        public const int HCLITID_PR_EXT_DOC_TITLE = 16437;
        public const int HCLITID_PR_EXT_DOC_AUTHOR = 16438;
        public const int HCLITID_PR_EXT_GRAPHIC_QUALITY = 16439;
        public const int HCLITID_PR_EXT_GRAPHIC_EFFECT = 16440;
        public const int HCLITID_PR_EXT_PANELVIEW = 16441;
        public const int HCLITID_PR_EXT_PAGE_LAYOUT = 16442;
        public const int HCLITID_PR_EXT_BINDER_HOLE = 16443;
        public const int HCLITID_PR_EXT_RESOLUTION = 16444;
        public const int HCLITID_PR_EXT_USE_HFT2TTF = 16445;
        public const int HCLITID_PR_EXT_MODIFIABLE_PAPER = 16446;
        public const int HCLITID_PR_EXT_HDC = 16447;
        public const int HCLITID_PDF_PRINTER_NAME = 16449;

        /// <summary>
        /// 0x200 and 0x201 are 512 and 513, the start of the COEGN set range, well below the 0x4000
        /// item range.
        /// </summary>
        public const int HNCITID_PR_PRINT_OPTION = 0x200;     
        public const int HNCITID_PR_PRINT_WATERMARK = 0x201;     

// 인쇄 미리보기 (Print Preview)
        public const int HCLSETID_PRINT_PREVIEW = 1041;

        public const int HCLSETID_FILE_INFO_DLG = 1042;
        /// <summary>
        /// These page items equal the set IDs of HCLSETID_STAT_PAGE, HCLSETID_SUMMARY_PAGE and
        /// HCLSETID_LICENSE_PAGE (1043 to 1045). Keep each pair equal. FID_FILE_PATH uses the
        /// ordinary item range instead.
        /// </summary>
        public const int HCLITID_FID_STAT_PAGE = 1043;
        public const int HCLITID_FID_SUMMARY_PAGE = 1044;
        public const int HCLITID_FID_LICENSE_PAGE = 1045;
        public const int HCLITID_FID_FILE_PATH = 16385;

        public const int HCLSETID_STAT_PAGE = 1043;
        public const int HCLITID_SP_LAST_SAVED_BY = 16385;
        public const int HCLITID_SP_MODIFY_COUNT = 16386;
        public const int HCLITID_SP_TOTAL_EDIT_TIME = 16387;
        public const int HCLITID_SP_LAST_PRINT_DATE = 16388;
        public const int HCLITID_SP_CREATE_DATE = 16389;
        public const int HCLITID_SP_LAST_SAVE_DATE = 16390;
        public const int HCLITID_SP_DOC_VER = 16391;
        public const int HCLITID_SP_DOC_NAME = 16392;

        public const int HCLSETID_SUMMARY_PAGE = 1044;
        public const int HCLITID_SP_APP_NAME = 16385;
        public const int HCLITID_SP_AUTHOR = 16386;
        public const int HCLITID_SP_KEYWORD = 16387;
        public const int HCLITID_SP_DESCRIPTION = 16388;
        public const int HCLITID_SP_TITLE = 16389;
        public const int HCLITID_SP_SUBJECT = 16390;
        public const int HCLITID_SP_TEMPLATE_FILE = 16391;
        public const int HCLITID_SP_CODE_PAGE = 16392;
        public const int HCLITID_SP_CATEGORY = 16393;

        public const int HCLSETID_LICENSE_PAGE = 1045;
        public const int HCLITID_LP_ISLICENSED = 16385;
        public const int HCLITID_LP_URL = 16386;
        public const int HCLITID_LP_DERIVATIVES = 16387;
        public const int HCLITID_LP_COMMURL = 16388;
        public const int HCLITID_LP_JURISDICTION = 16389;
        public const int HCLITID_LP_SHEETNAME = 16390;
        public const int HCLITID_LP_RESET = 16391;

// file>open 다이얼로그정보
        public const int HCLSETID_FILE_OPEN = 1046;
        public const int HCLITID_FO_FILE_PATH = 16385;

// CCL Dlg 관련 (CCL License Option)
        public const int HCLSETID_INSERT_CCL = 1047;

        public const int HCLITID_MARK_PERMIT_COMMERCIAL = 16385;
        public const int HCLITID_MARK_PERMIT_MODIFY = 16386;
        public const int HCLITID_MARK_SHOW_IMAGE_TEXT = 16387;
        public const int HCLITID_MARK_LICENSE_LANGUAGE = 16388;
        public const int HCLITID_MARK_IMAGE_SIZE = 16389;
        public const int HCLITID_MARK_SHEETNAME = 16390;
        public const int HCLITID_MARK_IMAGE_PATH = 16391;
        public const int HCLITID_MARK_MESSAGE = 16392;
        public const int HCLITID_MARK_URL = 16393;
        public const int HCLITID_MARK_DERIVATIVES = 16394;
        public const int HCLITID_MARK_COMMURL = 16395;
        public const int HCLITID_MARK_JURISDICTION = 16396;

// 파일>저장,다른 이름으로 저장 -> 일반 options
        public const int HCLSETID_GENERAL_PAGE = 1048;
        public const int HCLITID_GP_FILE_PATH = 16385;

// options>save>임시파일 저장 옵션
        public const int HCLSETID_SAVE_TEMP_OPTION = 1049;
        public const int HCLITID_STO_FILE_PATH = 16385;
        public const int HCLITID_STO_FILE_TYPE = 16386;
    
// paste special dialog 관련
        public const int HCLSETID_PASTE_SPECIAL = 1056;

        public const int HCLITID_PS_PASTE_TYPE = 16385;
        public const int HCLITID_PS_OPERATOR_TYPE = 16386;
        public const int HCLITID_PS_SKIP_BLANKS = 16387;
        public const int HCLITID_PS_TRANSPOSE = 16388;
        public const int HCLITID_PS_REFERENCE = 16389;

// InputSeriesDlg
        public const int HCLSETID_FILL_SERIES = 1057;
        public const int HCLITID_FILL_DIRECTION = 16385;
        public const int HCLITID_FILL_TYPE = 16386;
        public const int HCLITID_FILL_DATE_UNIT = 16387;
        public const int HCLITID_FILL_STEP_VALUE = 16388;
        public const int HCLITID_FILL_MAX_VALUE = 16389;
        public const int HCLITID_FILL_TREND = 16390;

// DeleteSelDlg
        public const int HCLSETID_DELETE = 1058;
        public const int HCLITID_DELETE_SELECT = 16385;

// 시트 / 이동복사
public const int HCLSETID_MOVECOPY_SHEET = 1059;
public const int HCLITID_MS_IS_COPY = 16385;          // 복사 여부
public const int HCLITID_MS_DESTSHEET = 16386;       // 이동 대상 시트 인덱스
public const int HCLITID_MS_DESTBOOK = 16387;        // 이동 대상 Book 인덱스

public const int HCLITID_MS_SHEETLIST_ARRAY = 16388; // Sheet 이름 리스트
public const int HCLITID_MS_IS_OTHER_BOOK = 16389;     // 다른 Book으로 이동 또는 복사 여부

public const int HCLITID_MS_BOOKLIST_ARRAY = 16390;    // Book | Sheet 이름 리스트
public const int HCLITID_MS_DOC_ID_ARRAY = 16391;      

// 찾기,바꾸기
        public const int HCLSETID_FIND_REPLACE = 1060;
        public const int HCLITID_FR_FIND_STRING = 16385;
        public const int HCLITID_FR_REPLACE_STRING = 16386;
        public const int HCLITID_FR_SEARCH_ORDER = 16387;

        public const int HCLITID_FR_SEARCH_TARGET = 16388;

        public const int HCLITID_FR_MATCH_CASE = 16389;

        public const int HCLITID_FR_MATCH_BYTES = 16390;

        public const int HCLITID_FR_ENTIRE_EQUALS_ONLY = 16391;
        
//찾아가기
        public const int HCLSETID_GOTO = 1061;
        
        public const int HCLITID_GOTO_REF = 16385;
        public const int HCLITID_GOTO_HISTORY = 16386;
        public const int HCLITID_GOTO_IGNORE_HISTORY = 16387;
        public const int HCLITID_GOTO_TESTONLY = 16388;
        public const int HCLITID_GOTO_ENABLE_SPECIAL = 16389;

// 영문자변환
        public const int HCLSETID_CONVERT_CASE = 1062;
        public const int HCLITID_CONVERT_CASETYPE = 16385;
        
// 한글변환
        public const int HCLSETID_CONVERT_TOHANGUL = 1063;
        public const int HCLITID_CONVERT_TH_HANJA = 16386;
        public const int HCLITID_CONVERT_TH_HIRA = 16387;
        public const int HCLITID_CONVERT_TH_GATA = 16388;
        public const int HCLITID_CONVERT_TH_GU = 16389;
//히라가나변환
        public const int HCLSETID_CONVERT_HIRATOGATA = 1064;
//전각/반각 변환
        public const int HCLSETID_CONVERT_FULLHALF = 1065;
        public const int HCLITID_CONVERT_FH_NUMBER = 16386;
        public const int HCLITID_CONVERT_FH_ALPHA = 16387;
        public const int HCLITID_CONVERT_FH_SYMBOL = 16388;
        public const int HCLITID_CONVERT_FH_GATA = 16389;
        public const int HCLITID_CONVERT_FH_HGJAMO = 16390;
// 간체/번체 변환
        public const int HCLSETID_CONVERT_JIANFAN = 1066;

        public const int HCLSETID_FILL_SHEET_GROUP = 1067;
        public const int HCLITID_FSG_FILL_KIND = 16385;

// 연결시트 관련
        public const int HCLSETID_SUPBOOK_LINKS = 1068;
        public const int HCLITID_SBL_EDITABLE = 16385;
        public const int HCLITID_SBL_SUPBOOKS = 16386;
        public const int HCLITID_SBL_SELECTED_SUPBOOK = 16387;
        public const int HCLITID_SBL_SELECTED_SUPBOOK_INDEXES = 16388;
        public const int HCLITID_SBL_SELECTED_SUPBOOK_STATE = 16389;

        public const int HCLSETID_SUPBOOK_SHEET = 1069;
        public const int HCLITID_SBS_BOOK_NAME = 16385;
        public const int HCLITID_SBS_SHEET_NAME = 16386;
        public const int HCLITID_SBS_SHEETS = 16387;
        
// 찾기및바꾸기>옵션동작
//setid
        public const int HCLSETID_GOTO_OPTION = 1070;
        
// itemid
        public const int HCLITID_GOTO_OPTION_TYPE = 16385;
        public const int HCLITID_GOTO_VALUE_NUMBER = 16386;
        public const int HCLITID_GOTO_VALUE_TEXT = 16387;
        public const int HCLITID_GOTO_VALUE_LOGIC = 16388;
        public const int HCLITID_GOTO_VALUE_ERROR = 16389;
        public const int HCLITID_GOTO_DEPENDENT_TYPE = 16390;
        public const int HCLITID_GOTO_CFDV_TYPE = 16391;

/////////////////////////////////////////////////////////////////////////////////
//같은종류를 묶는다.
// name matching(찾아가기)
        public const int HCLSETID_NAME_INFO = 1072;
        public const int HCLITID_NI_NAME = 16385;
        public const int HCLITID_NI_SHEET_INDEX = 16386;
        public const int HCLITID_NI_IS_TABLE = 16387;
        public const int HCLITID_NI_IS_SHOWDLG = 16388;
        public const int HCLITID_NI_IS_HIDDEN = 16389;
        public const int HCLITID_NI_IS_FORMULA = 16390;
        public const int HCLITID_NI_FORMULA = 16391;
        public const int HCLITID_NI_DESCRIPTION = 16392;
        public const int HCLITID_NI_BE_REFERENCED = 16393;

// 그림 복사.
        public const int HCLSETID_COPY_PICTURE = 1073;
        public const int HCLITID_CP_TYPE = 16385;
        public const int HCLITID_CP_FORMAT = 16386;

// 화면에 맞추기. 
        public const int HCLSETID_VIEW_PICTURE = 1080;
        public const int HCLITID_VIEW_PICTURE_PATH = 16385;
        
// 확대/축소
        public const int HCLSETID_ZOOM = 1081;
        public const int HCLITID_ZOOM_RATIO = 16385;
        public const int HCLITID_ZOOM_USER_DEF = 16386;
        public const int HCLITID_ZOOM_RESULT = 16387;
        public const int HCLITID_ZOOM_TYPE = 16388;
        public const int HCLITID_ZOOM_CUSTOMDLG = 16389;

// 삽입>그림, 차트, 도형
        public const int HCLSETID_INSERT = 1088;

        public const int HCLITID_INSERT_SELECT = 16385;

// 잘라내어 삽입/복사하여삽입.
        public const int HCLSETID_PASTE_INSERT = 1089;

        public const int HCLITID_PI_INSERT_DIRECTION = 16385;

// 서식>셀.
        public const int HCLSETID_FORMAT_CELL_LITE = 1111;
        public const int HCLITID_CELLFORMAT_BORDER = 1100; // 셀모양(테두리)
        public const int HCLITID_CELLFORMAT_FONT = 1101;    // 셀글자모양
        public const int HCLITID_CELLFORMAT_PATTERN = 1102; // 채우기
        
// 함수 마법사
        public const int HCLSETID_FUNCTION_WIZARD = 1090;
        public const int HCLITID_FW_FUNC_ID = 16385;
        public const int HCLITID_FW_FUNC_NAME = 16386;
        public const int HCLITID_FW_FUNC_PARAM = 16387;
        public const int HCLITID_FW_FUNC_PARAMS = 16388;
        public const int HCLITID_FW_SELSTR = 16389;
        public const int HCLITID_FW_PRE_SELSTR = 16390;
        public const int HCLITID_FW_POST_SELSTR = 16391;
        public const int HCLITID_FW_CELL_POS_X = 16392;
        public const int HCLITID_FW_CELL_POS_Y = 16393;
        public const int HCLITID_FW_DLG_POS_X = 16394;
        public const int HCLITID_FW_DLG_POS_Y = 16395;
        public const int HCLITID_FW_RECENT_FUNC_LIST = 16396;
        public const int HCLITID_FW_FUNC_SINFO = 16397;
        public const int HCLITID_FW_FUNC_DESC = 16398;
        public const int HCLITID_FW_FUNC_PARAMS_INFO = 16399;
        public const int HCLITID_FW_FUNC_GET_PARAMS_STRING = 16400;
        public const int HCLITID_FW_FUNC_PARAMS_STRING = 16401;
        public const int HCLITID_FW_FUNC_FIND_NAME = 16402;
        public const int HCLITID_FW_FUNC_FIND_GROUP = 16403;
        public const int HCLITID_FW_FUNC_INFO_USE_PARAMDLG = 16404;
        public const int HCLITID_FW_FUNC_PARAM_TYPES = 16405;
        public const int HCLITID_FW_FUNC_PARAM_HEADERS = 16406;
        public const int HCLITID_FW_FUNC_TOTAL_PARAMS = 16407;
        public const int HCLITID_FW_FUNC_OPTION_PARAMS = 16408;
        public const int HCLITID_FW_FUNC_REPEAT_PARAMS = 16409;
        public const int HCLITID_FW_FUNC_HELP_STRING = 16410;
        public const int HCLITID_FW_FUNC_PREVIEW = 16411;
        public const int HCLITID_FW_FUNC_PARAM_COMMA = 16412;
        
// 이종간 측정단위 변환.
        public const int HCLSETID_CONVERT_DIMENSION = 1091;
        public const int HCLITID_CD_UNIT_GROUP_FACTOR = 16385;
        public const int HCLITID_CD_VALUE_FACTOR = 16386;
        public const int HCLITID_CD_FROM_UNIT = 16387;
        public const int HCLITID_CD_TO_UNIT = 16388;
        public const int HCLITID_CD_BY_INPUT = 16389;
        public const int HCLITID_CD_FORMULA = 16390;
        public const int HCLITID_CD_VALUE_TARGET = 16391;
        public const int HCLITID_CD_REFSTRING = 16392;

// 이름관리자
        public const int HCLSETID_USER_NAME = 1092;
        public const int HCLITID_UN_DEFINE_NAME_LIST = 16385;   //string array
        public const int HCLITID_UN_REF_RANGE = 16386;
        public const int HCLITID_UN_NEW_NAME = 16387;         //string
        public const int HCLITID_UN_NAME = 16388;         //string
        public const int HCLITID_UN_SHEET = 16389;
        public const int HCLITID_UN_DESCRIPTION = 16390;       
        public const int HCLITID_UN_NEW_BY_SELECTION = 16391; 
        public const int HCLITID_UN_SELECTION_LABEL_T = 16392;  
        public const int HCLITID_UN_SELECTION_LABEL_B = 16393; 
        public const int HCLITID_UN_SELECTION_LABEL_L = 16394; 
        public const int HCLITID_UN_SELECTION_LABEL_R = 16395;
        public const int HCLITID_UN_MODEADD = 16396;
        public const int HCLITID_UN_CALLBYMANAGE = 16397;
        public const int HCLITID_UN_NAME_INDEX = 16398;
        public const int HCLITID_UN_NAME_ISTABLE = 16399;
        
// 하이퍼링크
        public const int HCLSETID_HYPERLINK = 1093;
        public const int HCLITID_HYPERLINK_TYPE = 16385;              //string
        public const int HCLITID_HYPERLINK_URL_STRING = 16386;        //string
        public const int HCLITID_HYPERLINK_TOOLTIP_STRING = 16387;    //string
        public const int HCLITID_HYPERLINK_DISPLAY_STRING = 16388;    //string
        public const int HCLITID_HYPERLINK_DISPLAY_STRING_FIXED = 16389; //bool
        public const int HCLITID_HYPERLINK_CURRENT_SHEET_NAME = 16390;       //string
        public const int HCLITID_HYPERLINK_SHEET_NAME_LIST = 16391;          //stringarray
        public const int HCLITID_HYPERLINK_DEFINED_NAME_LIST = 16392;        //stringarray
        public const int HCLITID_HYPERLINK_RECENT_FILE_LIST = 16393;         //stringarray
        /// <summary>
        /// 16400 is 0x4010. 16394 to 16399 are skipped after RECENT_FILE_LIST.
        /// </summary>
        public const int HCLITID_HYPERLINK_URL_LIST = 16400;		// HNCSTRINGARRAY
        public const int HCLITID_HYPERLINK_RECENT_EMAIL_LIST = 16401;		// HNCSTRINGARRAY
        public const int HCLITID_HYPERLINK_NEW_DOCUMENT_PATH = 16402;		// HNCSTRING
        public const int HCLITID_HYPERLINK_EDIT_NEW_DOCUMENT_NOW = 16403;	// HNCBOOL

// 개체삽입.
        public const int HCLSETID_OLE_CREATION = 1094;
        public const int HCLITID_OLECR_TYPE = 16385;
        public const int HCLITID_OLECR_CLSID = 16386;
        public const int HCLITID_OLECR_PATHVALUE_TYPE_PATH = 16387;
        public const int HCLITID_OLECR_ASPECT = 16388;
        public const int HCLITID_OLECR_ICON_METAFILE = 16389;
        public const int HCLITID_OLECR_ICON_MM = 16390;
        public const int HCLITID_OLECR_ICON_XEXT = 16391;
        public const int HCLITID_OLECR_ICON_YEXT = 16392;
        
//그림 삽입
        public const int HCLSETID_INSERT_CLIPART = 1095;
        public const int HCLITID_ICA_FILE_PATH = 16385;

//특수문자
        public const int HCLSETID_SPECIAL_CHAR = 1096;
        public const int HCLITID_SC_CHAR = 16385;
        
        // using by Calc HSL MODULE
        public const int HCLSETID_SPARKLINE_DATA = 1097;
        public const int HCLITID_SPARKLINE_DATA_NEW = 16385;
        public const int HCLITID_SPARKLINE_DATA_TYPE = 16386;
        public const int HCLITID_SPARKLINE_DATA_DATARANGE = 16387;
        public const int HCLITID_SPARKLINE_DATA_POSITION = 16388;

        public const int HCLSETID_SPARKLINE_HIDEEMPTY = 1116;
        public const int HCLITID_SPARKLINE_HIDEEMPTY_EMPTY = 16385;
        public const int HCLITID_SPARKLINE_HIDEEMPTY_TYPE = 16386;
        public const int HCLITID_SPARKLINE_HIDEEMPTY_HIDE = 16387;

        public const int HCLSETID_SPARKLINE_STYLE = 1152;
        /// <summary>
        /// 16385 is the first item value (0x4001), not a set-range value, despite the SETID prefix.
        /// The WEIGHT, VMANUALAXIS and DATEAXIS entries below follow the same pattern.
        /// </summary>
        public const int HCLSETID_SPARKLINE_STYLEID = 16385;
        
        public const int HCLSETID_SPARKLINE_WEIGHT = 1117;
        public const int HCLSETID_SPARKLINE_WEIGHT_VALUE = 16385;

        public const int HCLSETID_SPARKLINE_VMANUALAXIS = 1118;
        public const int HCLSETID_SPARKLINE_VMANUALAXIS_MINMAX = 16385;
        public const int HCLSETID_SPARKLINE_VMANUALAXIS_DVALUE = 16386;

        public const int HCLSETID_SPARKLINE_DATEAXIS = 1119;
        public const int HCLSETID_SPARKLINE_DATEAXIS_RANGE = 16385;

// 표시형식
        public const int HCLSETID_CELLFORMAT_DLG = 1098;

        /// <summary>
        /// 23040 is 0x5A00. The cell-format items follow in 16-value blocks at 0x5A01, 0x5A11,
        /// 0x5A21 and 0x5A31, apart from the 0x4001 items used by most other sets.
        /// </summary>
        public const int HCLITID_CF_ITEMID_BEGIN = 23040;
        /// <summary>
        /// Bit flags per page, combined with OR. All seven pages together are 0x7F. They sit among
        /// the item IDs but are masks, not item numbers.
        /// </summary>
        public const int CELLFMT_PAGE_VALUE_TYPE = 0x00000001; // page별 enable/disable을 위한 ID
        public const int CELLFMT_PAGE_ALIGN = 0x00000002; // page별 enable/disable을 위한 ID
        public const int CELLFMT_PAGE_FONT_BASIC = 0x00000004; // page별 enable/disable을 위한 ID
        public const int CELLFMT_PAGE_FONT_EXTEND = 0x00000008; // page별 enable/disable을 위한 ID
        public const int CELLFMT_PAGE_BORDER = 0x00000010; // page별 enable/disable을 위한 ID
        public const int CELLFMT_PAGE_PATTERN = 0x00000020; // page별 enable/disable을 위한 ID
        public const int CELLFMT_PAGE_PROTECT = 0x00000040; // page별 enable/disable을 위한 ID

        public const int HCLITID_FORMAT_INFO = 23041;
        public const int HCLITID_CHAR_SHAPE = 23042;
        public const int HCLITID_PARA_SHAPE = 23043;
        /// <summary>
        /// 0x5A11. These selection and context flags form the second block.
        /// </summary>
        public const int HCLITID_CF_IN_CONDITIONAL = 23057;
        public const int HCLITID_CF_IN_STYLE = 23058;
        public const int HCLITID_CF_IS_EDITING_MODE = 23059;
        public const int HCLITID_CF_IS_OBJECT_FORMAT = 23060;
        public const int HCLITID_CF_SELECT_MULTIROWS = 23061;
        public const int HCLITID_CF_SELECT_MULTICOLS = 23062;
        public const int HCLITID_CF_SELECT_WHOLESHEET = 23063;
        public const int HCLITID_CF_SELECT_IN_TABLE = 23064;
        /// <summary>
        /// 0x5A21. One modified flag per format page, in the same order as the CELLFMT_PAGE_ flags
        /// from VALUE_TYPE (ALIGN, FONT, BORDER, PATTERN, PROTECTION).
        /// </summary>
        public const int HCLITID_CF_VALUEFORMAT_MODIFIED = 23073;
        public const int HCLITID_CF_ALIGN_MODIFIED = 23074;
        public const int HCLITID_CF_FONT_MODIFIED = 23075;
        public const int HCLITID_CF_BORDER_MODIFIED = 23076;
        public const int HCLITID_CF_PATTERN_MODIFIED = 23077;
        public const int HCLITID_CF_PROTECTION_MODIFIED = 23078;
        
        /// <summary>
        /// 0x5A31. 0x5A32 and 0x5A33 are not used before PRESET_FORMAT.
        /// </summary>
        public const int HCLITID_CF_USE_USA_PARSER = 23089;
        public const int HCLITID_CF_PRESET_FORMAT = 23092;
        public const int HCLITID_CF_FORMAT_INDEX = 23093;
        public const int HCLITID_CF_MERGECELLS_WITH_BORDER = 23094;
// 행 높이 
        public const int HCLSETID_ROW_HEIGHT = 1105;

        public const int HCLITID_ROW_HEIGHT = 16385;

// 열 너비 
        public const int HCLSETID_COL_WIDTH = 1106;

        public const int HCLITID_COL_WIDTH_IS_DEFAULT = 16385;
        public const int HCLITID_COL_WIDTH = 16386;

// 행/열 너비 조절 
        public const int HCLSETID_ROWCOL_WIDTH_INCDEC = 1107;

        public const int HCLITID_RWI_MAX_WIDTH = 16385;
        public const int HCLITID_RWI_MIN_WIDTH = 16386;
        public const int HCLITID_RWI_INCDEC_FLAG = 16387;
        public const int HCLITID_RWI_INCDEC_WIDTH = 16388;

// 새 이름 
        public const int HCLSETID_SHEET_NAME = 1108;

        public const int HCLITID_SHEET_NAME = 16385;

// 자동 서식 
public const int HCLSETID_AUTO_FORMAT = 1109;
public const int HCLITID_AUTO_FORMAT_SELECTED = 16385;
public const int HCLITID_AUTO_FORMAT_LIST =  16386;
/// <summary>
/// The row, column and format toggles form a block from 16401 (0x4011), apart from SELECTED and
/// LIST.
/// </summary>
public const int HCLITID_AUTO_FORMAT_ROW1 = 16401;
public const int HCLITID_AUTO_FORMAT_ROW2 = 16402;
public const int HCLITID_AUTO_FORMAT_COL1 = 16403;
public const int HCLITID_AUTO_FORMAT_COL2 = 16404;
public const int HCLITID_AUTO_FORMAT_NUMBER = 16405;
public const int HCLITID_AUTO_FORMAT_PATTERN = 16406;
public const int HCLITID_AUTO_FORMAT_WIDTH = 16407;
public const int HCLITID_AUTO_FORMAT_FONT = 16408;
public const int HCLITID_AUTO_FORMAT_BORDER = 16409;
public const int HCLITID_AUTO_FORMAT_ALIGN = 16410;

// 조건부 서식
public const int HCLSETID_CONDITIONAL_FORMAT = 1110;
public const int HCLITID_CF_CONDITION_VALID = 16385;
public const int HCLITID_CF_CONDITION1 = 16386;
public const int HCLITID_CF_CONDITION2 = 16387;
public const int HCLITID_CF_CONDITION3 = 16388;
public const int HCLITID_CF_RANGE_KIND = 16401;
public const int HCLITID_CF_POS_ARRAY = 16402;
public const int HCLITID_CF_RI_RANGES = 16403;

// 조건부서식 삭제dlg
public const int HCLSETID_CF_DELETE = 1112;
public const int HCLITID_CF_DELETE_ONE = 16385;
public const int HCLITID_CF_DELETE_TWO = 16386;
public const int HCLITID_CF_DELETE_THREE = 16387;

//셀/열/행전체선택...
public const int HCLSETID_SELECT_CELL = 1113;
public const int HCLITID_SELECT_CELL = 16385;

// Style  다이얼로그
public const int HCLSETID_STYLE_DLG = 1114;
public const int HCLITID_STYLE_SELECTED = 16385;
public const int HCLITID_STYLE_NAMES = 16386;
public const int HCLITID_STYLE_INDEXES = 16387;
public const int HCLITID_STYLE_BUILTINS = 16388;

// 조건부 서식 다이얼로그 return

public const int HCLSETID_CF_EDIT = 1115;//TABLE

//new & edit
public const int HCLITID_CF_EDIT_SHEETNO = 16385;
public const int HCLITID_CF_EDIT_NEWOREDIT = 16386;
public const int HCLITID_CF_EDIT_CONDITIONALFORMAT_PRIORITYNO = 16387;//rule priority와 동시에 모드 th priority: -1이면 new, 
                                                                      //-1보다 크면 idx string으로, 사전 정의어 number로 왔을 때는 int
public const int HCLITID_CF_EDIT_MINTYPE = 16387;
public const int HCLITID_CF_EDIT_MIDTYPE = 16388;
public const int HCLITID_CF_EDIT_MAXTYPE = 16389;
public const int HCLITID_CF_EDIT_MINVALUE = 16390;
public const int HCLITID_CF_EDIT_MIDVALUE = 16391;
public const int HCLITID_CF_EDIT_MAXVALUE = 16392;
public const int HCLITID_CF_EDIT_MINCOLOR = 16393;
public const int HCLITID_CF_EDIT_MIDCOLOR = 16394;
public const int HCLITID_CF_EDIT_MAXCOLOR = 16395;
public const int HCLITID_CF_EDIT_CHECKBARONLY = 16396;
public const int HCLITID_CF_EDIT_FILLCOLOR = 16397;
public const int HCLITID_CF_EDIT_OUTLINECOLOR = 16398;
public const int HCLITID_CF_EDIT_NFILLCOLOR = 16399;
public const int HCLITID_CF_EDIT_NBORDERCOLOR = 16400;	//no selection
public const int HCLITID_CF_EDIT_AXISCOLOR = 16401;	//no selection
public const int HCLITID_CF_EDIT_DIRECTION = 16402;
public const int HCLITID_CF_EDIT_AXISPOSTYPE = 16403;
public const int HCLITID_CF_EDIT_IS_GRADIENT = 16404;
public const int HCLITID_CF_EDIT_IS_BORDER = 16405;
public const int HCLITID_CF_EDIT_IS_CUSTOMNFILL = 16406;
public const int HCLITID_CF_EDIT_IS_CUSTOMNBORDER = 16407;
public const int HCLITID_CF_EDIT_LASTICONSTYLE = 16408;

//icon specific
public const int HCLITID_CF_EDIT_CUSTOM = 16409;
public const int HCLITID_CF_EDIT_CHECKICONONLY = 16410;
public const int HCLITID_CF_EDIT_ICON1 = 16411;
public const int HCLITID_CF_EDIT_ICON2 = 16412;
public const int HCLITID_CF_EDIT_ICON3 = 16413;
public const int HCLITID_CF_EDIT_ICON4 = 16414;
public const int HCLITID_CF_EDIT_ICONLAST = 16415;
public const int HCLITID_CF_EDIT_RANGE1 = 16416;
public const int HCLITID_CF_EDIT_RANGE2 = 16417;
public const int HCLITID_CF_EDIT_RANGE3 = 16418;
public const int HCLITID_CF_EDIT_RANGE4 = 16419;
public const int HCLITID_CF_EDIT_RANGE1VALUE = 16420;
public const int HCLITID_CF_EDIT_RANGE2VALUE = 16421;
public const int HCLITID_CF_EDIT_RANGE3VALUE = 16422;
public const int HCLITID_CF_EDIT_RANGE4VALUE = 16423;
public const int HCLITID_CF_EDIT_KIND1 = 16424;
public const int HCLITID_CF_EDIT_KIND2 = 16425;
public const int HCLITID_CF_EDIT_KIND3 = 16426;
public const int HCLITID_CF_EDIT_KIND4 = 16427;
public const int HCLITID_CF_EDIT_ORDERFLIP = 16428;

//event specific
public const int HCLITID_CF_EDIT_WHAT = 16429;

//CellValue specific
public const int HCLITID_CF_EDIT_CELLVALUERANGE = 16430;
public const int HCLITID_CF_EDIT_RANGEA = 16431;
public const int HCLITID_CF_EDIT_RANGEB = 16432;
public const int HCLITID_CF_EDIT_RANGEALONE = 16433;

//Containing Text specific
public const int HCLITID_CF_EDIT_TEXTRANGE = 16434;

// Occurring a Date specific
public const int HCLITID_CF_EDIT_RANGETEXTRANGE = 16435;

//SVM specific
public const int HCLITID_CF_EDIT_WHENRANGE = 16436;
public const int HCLITID_CF_EDIT_RANGE = 16437;
public const int HCLITID_CF_EDIT_RANGEVALUE = 16438;
public const int HCLITID_CF_EDIT_IS_PERCENT = 16439;

//comm
public const int HCLITID_CF_EDIT_FORMULA = 16440;

//conditionalformatting 미리 설정된 것들
public const int HCLSETID_CF_MENU_PRESETDLG = 1135;
public const int HCLITID_CF_MENU_PRESETDLG_TYPE = 16385;
public const int HCLITID_CF_MENU_PRESETDLG_VALUEA = 16386;
public const int HCLITID_CF_MENU_PRESETDLG_VALUEB = 16387;
public const int HCLITID_CF_MENU_PRESETDLG_CONDITION = 16388;
public const int HCLITID_CF_MENU_PRESETDLG_RANGE = 16389;
public const int HCLITID_CF_MENU_PRESETDLG_VALUEA_STR = 16390;
public const int HCLITID_CF_MENU_PRESETDLG_VALUEB_STR = 16391;
public const int HCLITID_CF_MENU_PRESETDLG_DXF_INDEX = 16392;
public const int HCLITID_CF_MENU_PRESETDLG_SHEET_INDEX = 16393;

//새규칙생성에서 리턴받는다.
public const int HCLSETID_CONDITIONAL_FORMAT_CFAPFIX = 1136;

//철자검사
public const int HCLSETID_SPELL = 1120;
public const int HCLITID_SPELL_SENTENCE = 16385;
public const int HCLITID_SPELL_ERROR_MSG =  16386;
public const int HCLITID_SPELL_CORRECT_WORD = 16387;
public const int HCLITID_SPELL_ALTERNATE_WORD = 16388;
public const int HCLSETID_SPELL_LITE = 1121;

//철자 검사 옵션
public const int HCLSETID_SPC_OPT = 1122;
public const int HCLITID_SO_EXAMINE_OPTION = 16385;
public const int HCLITID_SO_IS_ENG = 16386;
public const int HCLITID_SO_IS_SPACE = 16387;
public const int HCLITID_SO_IS_REPEAT = 16388;
public const int HCLITID_SO_IS_COMPOSITE_NOUN = 16389;
public const int HCLITID_SO_IS_ASSIST = 16390;
public const int HCLITID_SO_IS_USERDIC_EXCEPT = 16391;
public const int HCLITID_SO_IS_ADMIN = 16392;
public const int HCLITID_SO_IS_FOREIGN_LANG = 16393;
public const int HCLITID_SO_IS_JAPAN_LANG = 16394;
public const int HCLITID_SO_IS_SPACE_REPLACE = 16395;
public const int HCLITID_SO_IS_WORD_REPLACE = 16396;
public const int HCLITID_SO_IS_LOW_LEVEL = 16397;
public const int HCLITID_SO_IS_RESPECT_RULE = 16398;
public const int HCLITID_SO_IS_CONFUSE_EXPRESSION = 16399;
public const int HCLITID_SO_IS_SENTENCE_MARK = 16400;

//사이버관리자
public const int HCLSETID_USER_DICT_MANAGER_BOX = 1123;
public const int HCLITID_UDMB_WORD = 16385;
public const int HCLITID_UDMB_DICT_LIST = 16386;

//사이버 단어등록
public const int HCLSETID_USER_DICT_WORD_BOX = 1124;
public const int HCLITID_UDWB_REGIST_WORD = 16385;
public const int HCLITID_UDWB_RECOMMEND_WORD_LIST= 16386;

//입력하지 않은 마지막 문장 부호 표시
public const int HCLSETID_END_OPT_PPAGE = 1125;
public const int HCLITID_EOP_IS_WORD = 16385;
public const int HCLITID_EOP_IS_ALL_CAPS = 16386;
public const int HCLITID_EOP_IS_MIXED_CASE = 16387;
public const int HCLITID_EOP_IS_MIXED_DIGIT = 16388;
public const int HCLITID_EOP_STR_SQL = 16389;

//영문사용자사전관리
public const int HCLSETID_ENG_USER_MANAGER = 1126;
public const int HCLITID_EUM_DIC_EDIT = 16385;
public const int HCLITID_EUM_DIC_LIST = 16386;

//철자 검사 오류
public const int HCLSETID_EXAM_WORDSTATE = 1127;
public const int HCLITID_EW_PROTO_EDIT = 16385;
public const int HCLITID_EW_PROTO_LIST = 16386;

//사용자 정의 좌우명
public const int HCLSETID_HAN_OPT_PPAGE = 1128;
public const int HCLITID_HOP_EXPLAIN_EDIT = 16385;
public const int HCLITID_HOP_OPTION_RADIO = 16386;

//한자 단어 추가 
public const int HCLSETID_HANJA_WORD = 1129;
public const int HCLITID_ADD_HANJA_WORD_HANGUL = 16385;
public const int HCLITID_ADD_HANJA_WORD_HANJA = 16386;
public const int HCLITID_ADD_HANJA_TEXT = 16387;
//한자 선택
public const int HCLSETID_SELECT_HANJA = 1130;
public const int HCLITID_SH_HANJA_LIST = 16385;
public const int HCLITID_SH_HANJA_MEAN = 16386;
public const int HCLITID_SH_CONV_TYPE = 16387;

//결과값찾기
public const int HCLSETID_GOAL_SEEK = 1131;
public const int HCLITID_GS_FORMULA = 16385;
public const int HCLITID_GS_FIND_VALUE = 16386;
public const int HCLITID_GS_CHANGE = 16387;

public const int HCLITID_GS_SOURCE_VALUE = 16388;
public const int HCLITID_GS_CURRENT_VALUE = 16389;
public const int HCLITID_GS_ERROR = 16390;

//해답찾기
public const int HCLSETID_GOOD_RESULT = 1132;
public const int HCLITID_GR_RESULT = 16385;
public const int HCLITID_GR_TARGET_VALUE = 16386;
public const int HCLITID_GR_CURRENT_VALUE = 16387;

// 참조 셀 추가
public const int HCLSETID_CHANGE_CELL = 1133;

//셀 그룹 접힘
public const int HCLSETID_COLLAPSED = 1134;
public const int HCLITID_COLLAPSED_RANGE = 16385;

//시나리오관리DLG
public const int HCLSETID_SCENARIO_MANAGE = 1139;
public const int HCLITID_SM_NAME = 16385;
public const int HCLITID_SM_CHANGE_CELL = 16386; //가변
public const int HCLITID_SM_DESCRIPTION = 16387;

/// <summary>
/// The SA_, SS_, SM_LIST_INDEX and saved-scenario items continue the SM_ numbering (16385 to
/// 16432), so they all stay distinct within HCLSETID_SCENARIO_MANAGE.
/// </summary>
public const int HCLITID_SA_NAME = 16388;
public const int HCLITID_SA_CHANGE_CELL = 16389; //가변
public const int HCLITID_SA_USERNAME = 16390;
public const int HCLITID_SA_DESCRIPTION = 16391;
public const int HCLITID_SA_IS_PROTECT = 16392;
public const int HCLITID_SA_IS_HIDE = 16393;
public const int HCLITID_SA_MULTI_ROW_COL = 16394;

/// <summary>
/// 16405 is 0x4015. 16395 to 16404 are left unused after the SA_ items.
/// </summary>
public const int HCLITID_SS_CHANGE_CELL = 16405; //가변

public const int HCLITID_SM_LIST_INDEX = 16416;
public const int HCLITID_SV_SELECTED_CELL_NAME  = 16417;
public const int HCLITID_SV_SELECTED_CELL_VALUE = 16418;
public const int HCLITID_SAVED_SCENARIO_INFO_SET = 16419;
public const int HCLITID_SAVED_SCENARIO_NAME_ARRAY = 16420;
public const int HCLITID_SAVED_SCENARIO_DESCRIPTION_ARRAY = 16421;
public const int HCLITID_SAVED_SCENARIO_CHANGE_CELL_ARRAY = 16422;
public const int HCLITID_SAVED_SCENARIO_PROTECT_ARRAY = 16423;
public const int HCLITID_SAVED_SCENARIO_HIDE_ARRAY = 16424;
public const int HCLITID_DUMMY_LIST_INDEX_ARRAY = 16425;
public const int HCLITID_SHEET_PROTECTION = 16432;

public const int HCLSETID_ANALYZE_FORMULA = 1141;
public const int HCLITID_AF_SHEET = 16385;
public const int HCLITID_AF_ROW = 16386;
public const int HCLITID_AF_COL = 16387;

// 매크로 작성 DLG
public const int HCLSETID_MACRO_RECORD = 1153;
public const int HCLITID_MR_MACRO_NAME = 16385;
public const int HCLITID_MR_SHORTCUT_KEY = 16386;
public const int HCLITID_MR_SAVE_LOC = 16387;
public const int HCLITID_MR_DESCRIPTION = 16388;

// 매크로보안
public const int HCLSETID_MACRO_SECURITY = 1154;
public const int HCLITID_MS_SECURITY_LEVEL = 16385;

// 매크로
public const int HCLSETID_MACRO = 1155;
public const int HCLITID_MACRO_NAME = 16385;
public const int HCLITID_MACRO_LIST = 16386;

public const int HCLSETID_MACRO_NAME = 1156;
public const int HCLITID_MACRO_BTN_FLAG = 16387;

public const int HCLSETID_MACRO_OPEN = 1157;
public const int HCLITID_MACRO_OPEN = 16385;

//개체선택 필터
public const int HCLSETID_SHEET_PROTECTION = 1158;
public const int HCLITID_SP_LOCKED = 16385;
public const int HCLITID_SP_PASSWORD= 16386;
public const int HCLITID_SP_ALGORITHMNAME = 16387;
public const int HCLITID_SP_SPINCOUNT = 16388;
public const int HCLITID_SP_SALTVALUE = 16389;
public const int HCLITID_SP_HASHVALUE = 16390;
public const int HCLITID_SP_OBJECTS = 16391;
public const int HCLITID_SP_SCENARIOS = 16392;
public const int HCLITID_SP_FORMATCELLS = 16393;
public const int HCLITID_SP_FORMATCOLUMNS = 16394;
public const int HCLITID_SP_FORMATROWS = 16395;
public const int HCLITID_SP_INSERTCOLUMNS = 16396;
public const int HCLITID_SP_INSERTROWS = 16397;
public const int HCLITID_SP_INSERTHYPERLINKS = 16398;
public const int HCLITID_SP_DELETECOLUMNS = 16399;
public const int HCLITID_SP_DELETEROWS = 16400;
public const int HCLITID_SP_SELECTLOCKEDCELLS = 16401;
public const int HCLITID_SP_SORT = 16402;
public const int HCLITID_SP_AUTOFILTER = 16403;
public const int HCLITID_SP_PIVOTTABLES = 16404;
public const int HCLITID_SP_SELECTUNLOCKEDCELLS = 16405;
public const int HCLITID_SP_ONLY_GETPASSWORD = 16406;
public const int HCLITID_SP_PASSWORD_TEXT = 16407;

//공유설정
public const int HCLSETID_ALLOW_EDIT_RANGES = 1159;
public const int HCLITID_IS_CHANGED = 16385;
public const int HCLITID_PR_ARRAY = 16386;
public const int HCLITID_PR_NAME = 16387;
public const int HCLITID_PR_RANGE = 16388;
public const int HCLITID_PR_PASSWORD = 16389;

public const int HCLSETID_ADDON = 1171;
public const int HCLITID_ADDON_LIST = 16385;
public const int HCLITID_ADDON_LIST_USES = 16386;

//////////////////////////////////////////////////////////////////////////
//도구>옵션
public const int HCLSETID_OPTIONS_DLG = 1172;
/// <summary>
/// These items run 1173 to 1179, the same numbers as the HCLSETID_OPTIONS_ sets defined below,
/// matched by value, not by name.
/// </summary>
public const int HCLITID_OD_CALC = 1173;
public const int HCLITID_OD_CUSTOM = 1174;
public const int HCLITID_OD_DISPLAY = 1175;
public const int HCLITID_OD_EDIT = 1176;
public const int HCLITID_OD_FILE = 1177;
public const int HCLITID_OD_GENERAL = 1178;
public const int HCLITID_OD_SAVE = 1179;

public const int HCLSETID_OPTIONS_CALC = 1173;
public const int HCLITID_OC_AUTO_RECALC = 16385;
public const int HCLITID_OC_IS_ITER_CALC = 16386;
public const int HCLITID_OC_MAX_ITER_COUNT = 16387;
public const int HCLITID_OC_MAX_CHANGE_VALUE = 16388;
public const int HCLITID_OC_IS_RECALC_NOW = 16389;
public const int HCLITID_OC_IS_RECALC_ALL = 16390;
public const int HCLITID_OC_IS_USEDATE1904 = 16391;
public const int HCLITID_OC_IS_USEAUTOFILL = 16392;
public const int HCLITID_OC_IS_USEAUTOEXPANDFORMULA = 16393;
public const int HCLITID_OC_IS_EXPANDFORMULA_TORIGHT = 16394;
public const int HCLITID_OC_CHANGE_USEDATE1904 = 16395;
public const int HCLITID_OC_CHANGE = 16396;
public const int HCLITID_OC_CHK_AUTOUPDATE_EXTERN_REF = 16397;

public const int HCLSETID_OPTIONS_CUSTOM = 1174;
public const int HCLITID_OC_CUSTOM_ITEMS = 16385;
public const int HCLITID_OC_FIXED_ITEM_COUNT = 16386;
public const int HCLITID_OC_IS_CHANGE = 16387;
public const int HCLITID_OC_SORT_SELECT = 16388;
public const int HCLITID_OC_REF_STRING = 16389;

public const int HCLSETID_OPTIONS_DISPLAY = 1175;
public const int HCLITID_OD_IS_EDIT_BAR = 16385;
public const int HCLITID_OD_IS_STATUS_BAR = 16386;
public const int HCLITID_OD_IS_MEMO = 16387;
public const int HCLITID_OD_IS_SHEET_TAB = 16388;
public const int HCLITID_OD_IS_PAGE_BREAK = 16389;
public const int HCLITID_OD_IS_HORZ_SCROLL = 16390;
public const int HCLITID_OD_IS_VERT_SCROLL = 16391;
public const int HCLITID_OD_IS_ZERO = 16392;
public const int HCLITID_OD_IS_FORMULA = 16393;
public const int HCLITID_OD_IS_GRID_LINE = 16394;
public const int HCLITID_OD_IS_HEADING = 16395;
public const int HCLITID_OD_IS_OBJECT = 16396;
public const int HCLITID_OD_LINE_COLOR = 16397;
public const int HCLITID_OD_IS_CHANGE = 16398;
public const int HCLITID_OD_IS_SHOW_FUNCTION_TOOLTIP = 16399;
public const int HCLITID_OD_IS_SHOW_CELL_ROW = 16400;
public const int HCLITID_OD_IS_SHOW_CELL_COL = 16401;
public const int HCLITID_OD_IS_CIRCULAR_REF = 16403;
public const int HCLITID_OD_IS_SHEET_DIRECTION_RTOL = 16404;

/// <summary>
/// These OG_ items continue after the display items (which end at 16404), so they do not collide
/// with them.
/// </summary>
public const int HCLITID_OG_SHEET_COUNT = 16405;
public const int HCLITID_OG_FONT_TYPE = 16406;
public const int HCLITID_OG_FONT_SIZE = 16407;

public const int HCLSETID_OPTIONS_EDIT = 1176;
public const int HCLITID_OE_IS_IN_CELL_EDITING = 16385;
public const int HCLITID_OE_IS_MOVE_RANGE = 16386;
public const int HCLITID_OE_IS_MOVE_RANGE_WARN = 16387;
public const int HCLITID_OE_IS_ENTER_MOVES = 16388;
public const int HCLITID_OE_IS_ENTER_MOVES_DIR = 16389;
public const int HCLITID_OE_IS_AUTO_COMPLETE = 16390;
public const int HCLITID_OE_IS_AUTO_PERCENT = 16391;
public const int HCLITID_OE_IS_CHANGE = 16392;
public const int HCLITID_OE_IS_EDIT_MERGECELL_ENTER = 16393;

public const int HCLITID_OG_RECENT_FILE_LIST = 16394;
public const int HCLITID_OG_RECENT_FONT_LIST = 16395;
public const int HCLITID_OF_IS_DEFAULT_OPEN = 16396;
public const int HCLITID_OG_IS_RECENT_FILES = 16397;
public const int HCLITID_OG_IS_RECENT_TEMP_FILES = 16398;
public const int HCLITID_OG_FILE_OPEN_SAFE_MODE = 16400;

public const int HCLSETID_OPTIONS_FILE = 1177;
public const int HCLITID_OF_IS_DEFAULT_EXCEL_SAVE = 16387;
public const int HCLITID_OF_DEFAULT_EXCEL_SAVE_TYPE = 16388;
public const int HCLITID_OF_IS_CHANGE = 16390;
public const int HCLITID_OF_AUTO_SAVE_INTERVAL = 16391;
public const int HCLITID_OF_AUTO_SAVE = 16392;
public const int HCLITID_OF_AUTO_SAVE_MAKE_BACKUP_FILE = 16393;
public const int HCLITID_OF_RECENT_DIR = 16394;
public const int HCLITID_OG_IS_TEMP_FILES_MSG = 16395;

public const int HCLSETID_OPTIONS_GENERAL = 1178;
public const int HCLITID_OG_RECENT_FONT_LIST_VIEW = 16387;
public const int HCLITID_OG_FONT_PREVIEW = 16392;
public const int HCLITID_OG_CHANGE = 16395;

public const int HCLSETID_OPTIONS_FONT = 1179;
public const int HCLITID_OFT_RECENT_FONT_LIST = 16385;
public const int HCLITID_OFT_RECENT_FONT_LIST_VIEW = 16386;
public const int HCLITID_OFT_FONT_PREVIEW = 16387;
public const int HCLITID_OFT_FONT_CATEGORYVIEW = 16388;
public const int HCLITID_OFT_IS_CHANGE = 16389;

public const int HCLSETID_OPTIONS_ETC = 1180;
public const int HCLITID_OETC_OVERLAY_SELECTION = 16385;
public const int HCLITID_OD_IS_USE_ACTION_PREVIEW = 16386;
public const int HCLITID_OG_RECENT_DIR = 16387;

public const int HCLITID_OG_USER_NAME = 16388;
public const int HCLITID_OG_ENABLE_MALWARE_BLOCKER = 16389;
public const int HCLITID_OG_PDF_DRIVER_NAME = 16390;

//////////////////////////////////////////////////////////////////////////
//도구>한/글 사전
public const int HCLSETID_HWPDIC = 1181;

//도구>한글 한자사전
public const int HCLSETID_HANTHDIC = 1182;
public const int HCLITID_HANTHDIC_SEARCH_TEXT = 16385;

//도구>한/글 한자 자전
public const int HCLSETID_HANJAJAJUN = 1183;

//도구>정렬
public const int HCLSETID_SORT = 1184;
public const int HCLITID_SORT_ACTIVE_ROW = 16385;
public const int HCLITID_SORT_ACTIVE_COL = 16386;
public const int HCLITID_SORT_FIRST_ROW_HEIGHT = 16387;
public const int HCLITID_SORT_FIRST_COL_WIDTH = 16388;
public const int HCLITID_SORT_RANGE_ROW_1 = 16394;
public const int HCLITID_SORT_RANGE_ROW_2 = 16395;
public const int HCLITID_SORT_RANGE_COL_1 = 16396;
public const int HCLITID_SORT_RANGE_COL_2 = 16397;
public const int HCLITID_SORT_RANGE_USEDFLAG = 16398;
public const int HCLITID_SORT_CANCEL = 16399;
public const int HCLITID_SORT_HAS_HEADER_ROW = 16401;
public const int HCLITID_SORT_HAS_HEADER_COL = 16402;
public const int HCLITID_SORT_ROW_HEADER_STRING = 16403;
public const int HCLITID_SORT_COL_HEADER_STRING = 16404;
public const int HCLITID_SORT_IS_BY_ROWS = 16405;
public const int HCLITID_SORT_KEY_COLUMNS = 16406;
public const int HCLITID_SORT_KEY_STRINGS = 16407;
public const int HCLITID_SORT_CASE_SENSITIVE = 16408;
public const int HCLITID_SORT_USE_HEADER = 16409;
public const int HCLITID_SORT_IS_SMARTTABLE = 16416;
public const int HCLITID_SORT_CONV_TO_NUM = 16417;
public const int HCLITID_SORT_IS_AUTOFILTER = 16418;


//확장 정렬 오류 워닝
public const int HCLSETID_SORT_WARNING = 1185;
public const int HCLITID_SW_IS_SELECT = 16385;

//사용자 지정 자동 필터
public const int HCLSETID_FILTER_CUSTOM = 1186;
public const int HCLITID_FC_FIELD_NAME = 16385;
public const int HCLITID_FC_OPERATOR_1 = 16386;
public const int HCLITID_FC_OPERAND_1 = 16387;
public const int HCLITID_FC_OPERATOR_2 = 16388;
public const int HCLITID_FC_OPERAND_2 = 16389;
public const int HCLITID_FC_CONNECTOR = 16390;
public const int HCLITID_FC_OPERATOR_LIST = 16391;
public const int HCLITID_FC_OPERAND_LIST = 16392;

//상위 10 자동 필터
public const int HCLSETID_FILTER_TOP10 = 1187;
public const int HCLITID_FT_TOP_OR_BOTTOM = 16385;
public const int HCLITID_FT_ITEMS = 16386;
public const int HCLITID_FT_ITEM_OR_PERCENT = 16387;
public const int HCLITID_FT_WHOLE_OR_CURRENT_RANGE = 16388;
public const int HCLITID_FT_WHOLE_OR_CURRENT_RANGE_ENABLED = 16389;

//데이터 추출
public const int HCLSETID_ADVANCED_FILTER = 1188;
public const int HCLITID_AF_RESULT = 16385;
public const int HCLITID_AF_INCLUDE = 16386;
public const int HCLITID_AF_UNIQUE = 16387;
public const int HCLITID_AF_DATA_RANGE = 16388;
public const int HCLITID_AF_CONDITION_RANGE = 16389;
public const int HCLITID_AF_COPY_RANGE = 16390;
public const int HCLITID_AF_IS_COPY_RANGE = 16391;

//부분합
public const int HCLSETID_SUBTOTALS = 1189;
public const int HCLITID_SUBTOTALS_REMOVE_ALL = 16385;
public const int HCLITID_SUBTOTALS_GROUP_COLUMN = 16386;
public const int HCLITID_SUBTOTALS_FUNCTION = 16387;
public const int HCLITID_SUBTOTALS_FUNCTION_NAME = 16388;
public const int HCLITID_SUBTOTALS_COLUMNS = 16389;
public const int HCLITID_SUBTOTALS_COLUMN_NAMES = 16390;
public const int HCLITID_SUBTOTALS_IS_REPLACE = 16391;
public const int HCLITID_SUBTOTALS_IS_PAGE_BREAK = 16392;
public const int HCLITID_SUBTOTALS_IS_TAIL_SUMMARY = 16393;
public const int HCLITID_SUBTOTALS_IS_VISIBLE_ONLY = 16394;

//도구>유효성검사...
public const int HCLSETID_DATA_VALID_DLG = 1190;
public const int HCLITID_DVD_USEOLD_DV = 16385;
public const int HCLITID_DVD_DV_POS_ARRAY = 16386;

//도구>유효성검사...>설정탭
public const int HCLSETID_SETTINGS_PAGE = 1191;
public const int HCLITID_SP_IS_IGNORE_SPACE = 16385;
public const int HCLITID_SP_IS_SHOW_DROP = 16386;
public const int HCLITID_SP_VAL_TYPE = 16387;
public const int HCLITID_SP_OPERATER = 16388;
public const int HCLITID_SP_MIN_VALUE = 16389;
public const int HCLITID_SP_MAX_VALUE = 16390;
public const int HCLITID_SP_FORMULA_CNT = 16391;

public const int HCLITID_SP_FORMULA1 = 16389;
public const int HCLITID_SP_FORMULA2 = 16390;

//도구>유효성검사...>메세지탭
public const int HCLSETID_MESSEGE_PAGE = 1192;
public const int HCLITID_MP_SHOW_MSG = 16385;
public const int HCLITID_MP_TITLE = 16386;
public const int HCLITID_MP_MSG = 16387;

//도구>유효성검사...>오류메세지탭
public const int HCLSETID_ERROR_PAGE = 1193;
public const int HCLITID_EP_SHOW_ERROR_MSG = 16385;
public const int HCLITID_EP_ERROR_STYLE = 16386;
public const int HCLITID_EP_ERROR_TITLE = 16387;
public const int HCLITID_EP_ERROR_MSG = 16388;

//도구>유효성검사...>IME 모드
public const int HCLSETID_IME_PAGE = 1194;
public const int HCLITID_IP_MODE = 16385;


//여러 번 계산 표
public const int HCLSETID_MUL_OP_TABLE = 1195;
public const int HCLITID_MOT_ROW_INPUT = 16385;
public const int HCLITID_MOT_COL_INPUT = 16386;

//텍스트 구분 마법사
public const int HCLSETID_DELIMITER_WIZARD = 1196;
public const int HCLITID_DW_ROW_LIST = 16385;
public const int HCLITID_DW_COL_COUNT = 16386;
public const int HCLITID_DW_DATATYPE = 16387;
public const int HCLITID_DW_COL_SIZE = 16388;
public const int HCLITID_DW_COL_TYPE = 16389;
public const int HCLITID_DW_DEL_TYPE = 16390;
public const int HCLITID_DW_DEL_ETC = 16391;
public const int HCLITID_DW_DEL_ONE = 16392;
public const int HCLITID_DW_STR_BUNCH = 16393;
public const int HCLITID_DW_DEL_CHAR = 16394;
public const int HCLITID_DW_IS_LOADTEXT = 16395;
public const int HCLITID_DW_SHEET_INDEX = 16396;
public const int HCLITID_DW_COL_POS = 16397;
public const int HCLITID_DW_START_ROW = 16398;
public const int HCLITID_DW_END_ROW = 16399;
public const int HCLITID_DW_FILENAME = 16400;

//문자표 추가
public const int HCLSETID_TEXT_COMBINE = 1197;
public const int HCLITID_TC_DIRECTION = 16385;
public const int HCLITID_TC_TAG = 16386;

//데이터통합
public const int HCLSETID_DATA_CONSOLIDATION = 1198;
public const int HCLITID_DC_MAIN_FUNCTION = 16385;
public const int HCLITID_DC_REF_ARRAY = 16386;
public const int HCLITID_DC_USE_FIRST_ROW = 16387;
public const int HCLITID_DC_USE_LEFT_COL = 16388;
public const int HCLITID_DC_LINK_SOURCE = 16389;
public const int HCLITID_DC_DO_DCON = 16390;

//행/열 묶기 정보
public const int HCLSETID_GROUP_CATEGORY = 1199;
public const int HCLITID_GC_ROW_COL = 16385;
public const int HCLITID_GC_IS_WHOLE_RANGE = 16386;

//쿼리 마법사 2
public const int HCLSETID_QUERY_WIZARD_DLG = 1204;
/// <summary>
/// These values equal the set IDs HCLSETID_QUERY_PAGE_1, SELECT_COLUMN, QUERY_PAGE_2, SELECT_WHERE,
/// SELECT_SORT and QUERY_PAGE_3 (1206 to 1211).
/// </summary>
public const int HCLITID_QWD_QUERY_PAGE_1 = 1206;
public const int HCLITID_QWD_SELECT_COLUMN = 1207;
public const int HCLITID_QWD_QUERY_PAGE_2 = 1208;
public const int HCLITID_QWD_SELECT_WHERE = 1209;
public const int HCLITID_QWD_SELECT_SORT = 1210;
public const int HCLITID_QWD_QUERY_PAGE_3 = 1211;

public const int HCLSETID_SELECT_DATABASE = 1205;
public const int HCLITID_SD_DATASOURCE = 16385;
public const int HCLITID_SD_IS_WIZARD = 16386;

//쿼리 마법사 2 페이지 1
public const int HCLSETID_QUERY_PAGE_1 = 1206;
public const int HCLITID_QP1_DATASOURCE = 16385;
public const int HCLITID_QP1_IS_WIZARD = 16386;

//선택 항목
public const int HCLSETID_SELECT_COLUMN = 1207;
public const int HCLITID_SC_SELECTED_TABLE = 16385;
public const int HCLITID_SC_SELECTED_COLUMN = 16386;

//쿼리 마법사 2 페이지 2
public const int HCLSETID_QUERY_PAGE_2 = 1208;
public const int HCLITID_QP2_QUERY_EDIT = 16385;
public const int HCLITID_QP2_TABLE_COLUMN = 16386;
public const int HCLITID_QP2_KEYWORD = 16387;
public const int HCLITID_QP2_STR_QUERY = 16388;

//데이터 필터링(쿼리 마법사 2)
public const int HCLSETID_SELECT_WHERE = 1209;
public const int HCLITID_SW_VALUE_3 = 16385;
public const int HCLITID_SW_VALUE_2 = 16386;
public const int HCLITID_SW_VALUE_1 = 16387;
public const int HCLITID_SW_CONDITION_3 = 16388;
public const int HCLITID_SW_CONDITION_2 = 16389;
public const int HCLITID_SW_CONDITION_1 = 16390;
public const int HCLITID_SW_SELECTED_LIST = 16391;
public const int HCLITID_SW_AND_1 = 16392;
public const int HCLITID_SW_AND_2 = 16393;
/// <summary>
/// 16400 (0x4010) follows AND_2 at 16393 (0x4009).
/// </summary>
public const int HCLITID_SW_AND_3 = 16400;

//데이터 정렬(쿼리 마법사 2)
public const int HCLSETID_SELECT_SORT = 1210;
public const int HCLITID_SS_SORT_3 = 16385;
public const int HCLITID_SS_SORT_2 = 16386;
public const int HCLITID_SS_SORT_1 = 16387;
public const int HCLITID_SS_ASC_1 = 16388;
public const int HCLITID_SS_ASC_2 = 16389;
public const int HCLITID_SS_ASC_3 = 16390;
public const int HCLITID_SS_NAME_1 = 16391;
public const int HCLITID_SS_NAME_2 = 16392;
public const int HCLITID_SS_NAME_3 = 16393;

//쿼리 마법사 2 페이지 3
public const int HCLSETID_QUERY_PAGE_3 = 1211;
public const int HCLITID_QP3_NAME = 16385;
public const int HCLITID_QP3_DSN = 16386;
public const int HCLITID_QP3_QUERY = 16387;
public const int HCLITID_QP3_SELECTION = 16388;
public const int HCLITID_QP3_ISPIVOT = 16389;

//쿼리 선택 항목 다이얼로그
public const int HCLSETID_QUERY_SELECT = 1212;
public const int HCLITID_QS_SELECTED_COLUMN = 16385;
public const int HCLITID_QS_TABLE = 16386;
public const int HCLITID_QS_COLUMN = 16387;

//쿼리실행
public const int HCLSETID_QUERY_EXECUTE = 1213;
public const int HCLITID_QE_FILE_TITLE = 16385;
public const int HCLITID_QE_DSN = 16386;
public const int HCLITID_QE_QUERY = 16387;
public const int HCLITID_QE_SELECTION = 16388;
public const int HCLITID_QE_MODE = 16389;
public const int HCLITID_QE_DEST = 16390;
public const int HCLITID_QE_NEWSHEET = 16391;

//Benford 분석
public const int HCLSETID_DATA_BENFORD = 1381;
/// <summary>
/// This set's items start at 16394 (0x400A) rather than 16385.
/// </summary>
public const int HCLITID_BENFORD_SELECTION_RANGE = 16394;
public const int HCLITID_BENFORD_NEW_SHEET_NAME = 16395;
public const int HCLITID_BENFORD_OLD_SHEET_DATARNAGE = 16396;

//BENFORD POSITION MENU
public const int HCLITID_BENFORD_DATA_POSITION = 16397;

//여러 통합문서 - 창정렬
public const int HCLSETID_WINDOW_ARRANGE = 1216;
public const int HCLITID_WA_STYLE = 16385;
public const int HCLITID_IS_CURRENT_DOC_WINDOW = 16386;

//여러통합문서 - 숨기기
public const int HCLSETID_HIDE_BOOK = 1217;
public const int HCLITID_HB_HIDE_CANCEL = 16385;

//워크시트 숨기기/숨기기해제
public const int HCLSETID_HIDE_SHEET = 1218;
public const int HCLITID_HS_HIDDEN_CANCEL = 16385;
public const int HCLITID_HS_SHEET_NAMES = 16386;
public const int HCLITID_HS_SHEET_INDEXES = 16387;

//공통색상다이얼로그
public const int HCLSETID_COLOR = 1219;
public const int HCLITID_COLOR_OPTION = 16385;
public const int HCLITID_COLOR_SELECTED = 16386;

//개체 서식
public const int HCLSETID_OBJECT_FORMAT = 1220;
public const int HCLITID_OBJFMT_TITLE = 16385;
public const int HCLITID_OBJFMT_PAGES = 16386;
public const int HCLITID_OBJFMT_CHECK_IGNORE = 16387;

//개체 서식 페이지 정보
public const int OBJFMT_PAGE_ALIGN = 0x00000001;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_CSB = 0x00000002;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_CSE = 0x00000004;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_DIRECTION = 0x00000008;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_LINE = 0x00000010;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_SIZE = 0x00000020;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_PICTURE = 0x00000040;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_PROTECT = 0x00000080;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_PROPERTY = 0x00000100;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_MARGIN = 0x00000200;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_WEB = 0x00000400;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_FORM_TEXT = 0x00000800;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_FORM_TEXT_MULTILINE = 0x00001000;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_FORM_TEXT_RANGE = 0x00002000;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_FORM_LIST_RANGE = 0x00004000;	// page별 enable/disable을 위한 ID
public const int OBJFMT_PAGE_FORM_SCROLL_RANGE = 0x00008000;	// page별 enable/disable을 위한 ID

//개체 서식 정보.
public const int HCLITID_OBJFMT_ALIGN_TEXTDIR = 16416;
public const int HCLITID_OBJFMT_IS_LINE_OBJ = 16432;
public const int HCLITID_OBJFMT_IS_MEMO_OBJ = 16433;
/// <summary>
/// The line, pen, brush and arrow items share the 0x4030 block. The attribute items 0x4039 to
/// 0x403B have the same names as the pen, brush and arrow attribute sets (8196 to 8198).
/// </summary>
public const int HCLITID_OBJFMT_HAVE_LINE = 16434;
public const int HCLITID_OBJFMT_USE_PEN_COLOR = 16435;
public const int HCLITID_OBJFMT_USE_PEN_WIDTH = 16436;
public const int HCLITID_OBJFMT_USE_PEN_STYLE = 16437;
public const int HCLITID_OBJFMT_USE_BRUSH_COLOR = 16438;
public const int HCLITID_OBJFMT_USE_ARROW_START = 16439;
public const int HCLITID_OBJFMT_USE_ARROW_END = 16440;
public const int HCLITID_OBJFMT_PEN_ATTRIBUTE = 16441;
public const int HCLITID_OBJFMT_BRUSH_ATTRIBUTE = 16442;
public const int HCLITID_OBJFMT_ARROW_ATTRIBUTE = 16443;
public const int HCLITID_OBJFMT_USE_BRUSH = 16444;
public const int HCLITID_OBJFMT_SIZE_WIDTH = 16448;
public const int HCLITID_OBJFMT_SIZE_HEIGHT = 16449;
public const int HCLITID_OBJFMT_SIZE_IMAGEWIDTH = 16450;
public const int HCLITID_OBJFMT_SIZE_IMAGEHEIGHT = 16451;
public const int HCLITID_OBJFMT_SIZE_IMAGEWIDTH_ORG = 16452;
public const int HCLITID_OBJFMT_SIZE_IMAGEHEIGHT_ORG = 16453;
public const int HCLITID_OBJFMT_SIZE_CANROTATE = 16454;
public const int HCLITID_OBJFMT_SIZE_ANGLE = 16455;
public const int HCLITID_OBJFMT_SIZE_ISIMAGEOBJ = 16456;
public const int HCLITID_OBJFMT_SIZE_ISCAMERAOBJ = 16457;
public const int HCLITID_OBJFMT_SIZE_LOCKASPECTRATIO = 16458;
public const int HCLITID_OBJFMT_SIZE_RELATIVE = 16459;
public const int HCLITID_OBJFMT_PICTURE_EFFECT = 16464;
public const int HCLITID_OBJFMT_PICTURE_CROP_LEFT = 16465;
public const int HCLITID_OBJFMT_PICTURE_CROP_RIGHT = 16466;
public const int HCLITID_OBJFMT_PICTURE_CROP_TOP = 16467;
public const int HCLITID_OBJFMT_PICTURE_CROP_BOTTOM = 16468;
public const int HCLITID_OBJFMT_PICTURE_BR = 16469;
public const int HCLITID_OBJFMT_PICTURE_CO = 16470;
public const int HCLITID_OBJFMT_PICTURE_META = 16471;
public const int HCLITID_OBJFMT_PROTECT_LOCK = 16480;
public const int HCLITID_OBJFMT_PROTECT_TEXTLOCK = 16481;
public const int HCLITID_OBJFMT_PROTECT_USETEXTLOCK = 16482;
public const int HCLITID_OBJFMT_PROPERTY_POS = 16496;
public const int HCLITID_OBJFMT_PROPERTY_PRINT = 16497;
public const int HCLITID_OBJFMT_TEXTMARGIN_AUTO = 16512;
public const int HCLITID_OBJFMT_TEXTMARGIN_LEFT = 16513;
public const int HCLITID_OBJFMT_TEXTMARGIN_RIGHT = 16514;
public const int HCLITID_OBJFMT_TEXTMARGIN_TOP = 16515;
public const int HCLITID_OBJFMT_TEXTMARGIN_BOTTOM = 16516;
public const int HCLITID_OBJFMT_TEXTDIRECTION = 16517;
public const int HCLITID_OBJFMT_CUSTOM_RECT_TEXT = 16519;
public const int HCLITID_OBJFMT_OVERFLOW_TEXT = 16520;
public const int HCLITID_OBJFMT_WEB_TEXT = 16528;
public const int HCLITID_OBJFMT_FORM_TEXT = 16544;
public const int HCLITID_OBJFMT_FORM_INPUT_RANGE = 16545;
public const int HCLITID_OBJFMT_FORM_LINK_RANGE = 16546;
public const int HCLITID_OBJFMT_FORM_LISTBOX_ROWS = 16547;
public const int HCLITID_OBJFMT_FORM_SELECT_TYPE = 16548;
public const int HCLITID_OBJFMT_FORM_LIST_TYPE = 16549;
public const int HCLITID_OBJFMT_FORM_CUR_VALUE = 16550;
public const int HCLITID_OBJFMT_FORM_MIN_VALUE = 16551;
public const int HCLITID_OBJFMT_FORM_MAX_VALUE = 16552;
public const int HCLITID_OBJFMT_FORM_DELTA_VALUE = 16553;
public const int HCLITID_OBJFMT_FORM_PAGE_VALUE = 16554;
public const int HCLITID_OBJFMT_FORM_TYPE = 16555;
public const int HCLITID_OBJFMT_IS_OLE_ICON = 16560;
public const int HCLITID_OBJFMT_IS_OLE_PATH = 16561;
public const int HCLITID_OBJFMT_IS_OLE_WIDTH = 16562;
public const int HCLITID_OBJFMT_IS_OLE_HEIGHT = 16563;

//개체삽입 : 코드
public const int HNCITID_INSERTOLE_SELECTION_TYPE = 28673;
/// <summary>
/// These OLE items run from 0x7001 in the action item range, not from 16385 like the HCLITID_OLECR_
/// items.
/// </summary>
public const int HNCITID_INSERTOLE_FILE_PATH = 28674;
public const int HNCITID_INSERTOLE_CLSID = 28675;
public const int HNCITID_INSERTOLE_DRAW_ASPECT = 28676;//OLERENDER_DRAW
public const int HNCITID_INSERTOLE_ICON_PATH = 28677;
public const int HNCITID_INSERTOLE_ICON_MM = 28678;
public const int HNCITID_INSERTOLE_ICON_XEXT = 28679;
public const int HNCITID_INSERTOLE_ICON_YEXT = 28680;
/// <summary>
/// 28681 (0x7009) is not used between ICON_YEXT and CLIPBOARD_FORMAT.
/// </summary>
public const int HNCITID_INSERTOLE_CLIPBOARD_FORMAT = 28682;

public const int HCLSETID_THD_DEPTH = 1230;
public const int HCLITID_THD_DEPTH = 16385;

public const int HCLSETID_WORDSHOP = 1232;//VERTICAL/HORIONTAL/COLOR
public const int HCLITID_WS_TEMPLATE = 16385;
public const int HCLITID_WS_SHAPE = 16386;
public const int HCLITID_WS_COLOR = 16387;
public const int HCLITID_WS_TEXT = 16388;
public const int HCLITID_WS_FONT_NAME = 16389;
public const int HCLITID_WS_FONT_SIZE = 16390;
public const int HCLITID_WS_FONT_BOLD = 16391;
public const int HCLITID_WS_FONT_ITALIC = 16392;

public const int HCLSETID_CONTROL_PROPERTY = 1234;
public const int HCLITID_CP_TEXT = 16385;
public const int HCLITID_CP_INPUT_SELECT_RANGE = 16386;
public const int HCLITID_CP_SELECT_RANGE = 16387;
public const int HCLITID_CP_ITEM_LIST_COUNT = 16388;

public const int HCLSETID_FORM_LIST_ITEMS = 1235;
/// <summary>
/// 16385 is in the item range, the first item of HCLSETID_FORM_LIST_ITEMS.
/// </summary>
public const int HCLSETID_FORM_LIST_ITEMS_ARRAY = 16385;

public const int HCLSETID_IMPORT_DATABASE = 1251;
public const int HCLITID_ID_NAME = 16385;
public const int HCLITID_ID_DATASOURCE = 16386;
public const int HCLITID_ID_QUERY = 16387;

public const int HCLSETID_MINI_WINDOW = 1252;
public const int HCLITID_MW_DESCRIPTION = 16385;
public const int HCLITID_MW_TITLE = 16386;

//chart
public const int HCLSETID_CHART_DATA_SOURCE = 1253;
public const int HCLITID_CDS_VALID_RANGES = 16385;
public const int HCLITID_CDS_VALID_SERIES = 16386;
/// <summary>
/// Chart data-source items are grouped in 16-value blocks: valid flags at 0x4001, ranges at 0x4011,
/// series at 0x4021, wizard and order at 0x4031.
/// </summary>
public const int HCLITID_CDS_RANGES = 16401;
public const int HCLITID_CDS_SERIES_IN_ROW = 16402;
public const int HCLITID_CDS_SERIES_COUNT = 16417;
public const int HCLITID_CDS_SERIES_DATAS = 16418;
public const int HCLITID_CDS_SERIES_NAMES = 16419;
public const int HCLITID_CDS_CATEGORY = 16420;
public const int HCLITID_CDS_SERIES_DISPLAY_NAMES = 16421;
public const int HCLITID_CDS_CHANGE_SERIES_ORDER = 16422;
public const int HCLITID_CDS_TARGET_INDEX = 16423;
public const int HCLITID_CDS_TARGET_VALUE = 16424;
public const int HCLITID_CDS_SERIES_Y_VALUES = 16425;
public const int HCLITID_CDS_SERIES_BUBBLE_SIZES = 16426;
public const int HCLITID_CDS_IN_WIZARD = 16433;
public const int HCLITID_CDS_CHART_TYPE = 16434;
public const int HCLITID_CDS_DEST_INDEX = 16435;
public const int HCLITID_CDS_SERIES_ORDERS = 16436;

public const int HCLSETID_CHART_LOCATION = 1254;
public const int HCLITID_CL_ON_EXISTING_SHEET = 16385;
public const int HCLITID_CL_SHEET_NAME = 16386;
public const int HCLITID_CL_SHEET_INDEX = 16387;
public const int HCLITID_CL_SHEET_NAMES = 16388;
public const int HCLITID_CL_SHEET_INDEXES = 16389;

public const int HCLSETID_CHART_GALLERY = 1255;
public const int HCLITID_CG_CATEGORY = 16385;
public const int HCLITID_CG_GROUP = 16386;
public const int HCLITID_CG_CHART_TYPE = 16387;
public const int HCLITID_CG_CHART_EFFECT = 16388;
public const int HCLITID_CG_CHART_STYLE = 16389;
public const int HCLITID_CG_CHART_COLOR = 16390;
public const int HCLITID_CG_CHART_BACKGROUND = 16391;
public const int HCLITID_CG_CHART_BG_TYPE = 16392;

//우리말 爨下
public const int HCLSETID_UR_WINDOW = 1256;
public const int HCLITID_UW_LIST = 16385;

//우리말 Category 변경 다이얼로그
public const int HCLSETID_USER_CATEGORY = 1257;
public const int HCLITID_UC_RANGE_ROW_COL = 16385;

//색상1
public const int HCLSETID_COLOR_PAGE_ONE = 1259;
public const int HCLITID_CPO_HEX_PICKER = 16385;
public const int HCLITID_CPO_GRAY_SCALE = 16386;

//색상2
public const int HCLSETID_COLOR_PAGE_TWO = 1260;
public const int HCLITID_CPT_COLOR_PICKER = 16385;
public const int HCLITID_CPT_LUMINANCE = 16386;
public const int HCLITID_CPT_HUE = 16387;
public const int HCLITID_CPT_SATURATION = 16388;
public const int HCLITID_CPT_LIGHT_DARKNESS = 16389;
public const int HCLITID_CPT_RED = 16390;
public const int HCLITID_CPT_GREEN = 16391;
public const int HCLITID_CPT_BLUE = 16392;

//암호
public const int HCLSETID_PASSWORD = 1264;
public const int HCLITID_PASSWORD_STRING = 16385;
public const int HCLITID_PASSWORD_STRING_READ = 16386;
public const int HCLITID_PASSWORD_STRING_WRITE = 16387;
public const int HCLITID_PASSWORD_ASK = 16388;
public const int HCLITID_A_PASSWORD_STRING_ASK = 16389;
public const int HCLITID_A_PASSWORD_STRING_NEW = 16390;
public const int HCLITID_A_PASSWORD_STRING_CONFIRM = 16391;
public const int HCLITID_ASK_PASSWORD_MSG = 16392;
public const int HCLITID_ASK_PASSWORD_LEN = 16393;

/// <summary>
/// A bit flag, not an item ID. Further flags of this family would take the next powers of two.
/// </summary>
public const int HNXLDR_PASSWORD_ERASE = 0x00000001;

//view option

public const int HCLSETID_VIEW_PROPERTIES = 1265;

/// <summary>
/// OPTION_FLAG takes 16384 (HCLITID_BEGIN) itself, so this set's items begin one lower than most.
/// </summary>
public const int HCLITID_VP_OPTION_FLAG = 16384;
public const int HCLITID_VP_ZOOM_TYPE = 16385;
public const int HCLITID_VP_ZOOM_RATIO = 16386;
public const int HCLITID_VP_ZOOM_CNTX = 16387;
public const int HCLITID_VP_ZOOM_CNTY = 16388;
public const int HCLITID_VP_ZOOM_MIRROR = 16389;

//image param set
public const int HCLSETID_PRINT_TO_IMAGE = 1266;

/// <summary>
/// PR_NEXT is 0x4100, and the PI_ image items follow at 0x4101 to 0x4104, well above the highest
/// PRINT item (16449, 0x4041).
/// </summary>
public const int HCLITID_PR_NEXT = 16640;
public const int HCLITID_PI_FORMAT = 16641;
public const int HCLITID_PI_FILENAME = 16642;
public const int HCLITID_PI_COLOR_DEPTH = 16643;
public const int HCLITID_PI_RESOLUTION = 16644;

public const int HCLSETID_DOC_DATA = 1267;

//doc data
public const int HCLITID_DOC_TYPE = 16385;

//Sheet delete
public const int HCLSETID_SHEET_DELETE = 1268;

public const int HCLITID_SHEET_INDEX = 16385;

//InputDateStyle
public const int HCLSETID_INPUT_DATE_STYLE = 1269;

public const int HCLITID_DATE_STRING = 16385;
public const int HCLITID_DATE_STYLE_DATAFORM = 16386;
public const int HCLITID_DATE_STYLE_COUNTRY = 16387;
//CHANGE ROME
public const int HCLSETID_CHANGEROME = 1270;
public const int HCLITID_ROME_OPTION = 16385;
public const int HCLITID_ROME_HANSTRING = 16386;
public const int HCLITID_ROME_ROMESTRING = 16387;

public const int HCLSETID_CHANGEROMEUSER = 1271;

public const int HCLSETID_SEARCHFOREIGN = 1272;

//SEARCH ADDRESS
public const int HCLSETID_SEARCHADDRESS = 1273;
public const int HCLITID_ADDRESS_SEARCHWORD = 16385;
public const int HCLITID_ADDRESS_ADDRESS = 16386;
public const int HCLITID_ADDRESS_POST = 16387;
public const int HCLITID_ADDRESS_ETCADDRESS = 16388;
public const int HCLITID_ADDRESS_OPTION = 16389;
public const int HCLITID_ADDRESS_ISCHANGEROME = 16390;

//SpellingCheckOption
public const int HCLSETID_SPELLINGCHECK = 1274;



//QCOMMANDFILE
public const int HCLSETID_USER_QCOMMAND_FILE = 1275;
public const int HCLITID_SAVE_QCOMMAND_FILE = 16385;
public const int HCLITID_QCOMMAND_FILE_NAME = 16386;
public const int HCLITID_QCOMMAND_LOAD_TYPE = 16387;

//QCORRECT
public const int HCLSETID_QCORRECT = 1276;
public const int HCLITID_QCORRECT_LAUNCHER_KEY = 16385;
public const int HCLITID_QCORRECT_HYPERLINK_RUN_KEY = 16386;

public const int HCLSETID_CHAR_SHAPE = 1277;

/// <summary>
/// CS_BEGIN equals FACE_NAME. The basic items run 0x4001 to 0x4007, the masks 0x4060 to 0x4063, and
/// the extended items 0x4071 to 0x4088. A loop from BEGIN to END therefore also passes the mask IDs
/// and the unused values between the groups.
/// </summary>
public const int HCLITID_CS_BEGIN = 16385;
public const int HCLITID_CS_FACE_NAME = 16385;           // 글꼴 ID
public const int HCLITID_CS_FONT_TYPE = 16386;           // 글꼴 종류
public const int HCLITID_CS_SIZE = 16387;               // 크기
public const int HCLITID_CS_RATIO = 16388;              // 장평
public const int HCLITID_CS_SPACING = 16389;            // 자간
public const int HCLITID_CS_OFFSET = 16390;             // 오프셋
public const int HCLITID_CS_LANGUAGE = 16391;          // Language

/// <summary>
/// 16480 (0x4060) is the paragraph basic mask, numbered among the character-shape masks, while
/// HCLSETID_PARA_SHAPE's own items run to 16437.
/// </summary>
public const int HCLITID_PS_BASIC_MASK = 16480;
public const int HCLITID_CS_BASIC_MASK = 16481;        // BASIC mask
public const int HCLITID_CS_FACE_MASK = 16482;         // FACE mask
public const int HCLITID_CS_EXT_MASK = 16483;          // EXT mask

public const int HCLITID_CS_BOLD = 16497;                // 진하게
public const int HCLITID_CS_ITALIC = 16498;              // 기울임
public const int HCLITID_CS_SMALL_CAPS = 16499;          // Small Capital
public const int HCLITID_CS_EMBOSS = 16500;              // 양각
public const int HCLITID_CS_ENGRAVE = 16501;             // 음각
public const int HCLITID_CS_SUPERSCRIPT = 16502;         // 위첨자
public const int HCLITID_CS_SUBSCRIPT = 16503;           // 아래첨자
public const int HCLITID_CS_UNDERLINE_TYPE = 16504;      // underline type
public const int HCLITID_CS_OUTLINE_TYPE = 16505;        // Outline type
public const int HCLITID_CS_SHADOW_TYPE = 16506;         // 그림자 type
public const int HCLITID_CS_TEXT_COLOR = 16507;          // 글자 색상
public const int HCLITID_CS_SHADE_COLOR = 16508;         // 음영색
public const int HCLITID_CS_UNDERLINE_SHAPE = 16509;     // underline style
public const int HCLITID_CS_UNDERLINE_COLOR = 16510;     // Underline color
public const int HCLITID_CS_SHADOW_OFFSET_X = 16511;     // 그림자 offset X
public const int HCLITID_CS_SHADOW_OFFSET_Y = 16512;     // 그림자 offset Y
public const int HCLITID_CS_SHADOW_COLOR = 16513;        // 그림자색
public const int HCLITID_CS_STRIKEOUT_TYPE = 16514;      // 취소선 type
public const int HCLITID_CS_DIAC_SYM_MARK = 16515;       // symbol/diacritical mark
public const int HCLITID_CS_USE_FONTSPACE = 16516;       // 글꼴에 어울리는 빈칸 사용
public const int HCLITID_CS_USE_KERNING = 16517;         // kerning 사용
public const int HCLITID_CS_HEIGHT = 16518;              // height mode. default = 100
public const int HCLITID_CS_STRIKEOUT_SHAPE = 16519;     // Strikeout shape
public const int HCLITID_CS_STRIKEOUT_COLOR = 16520;     // STRIKEOUT color
/// <summary>
/// One past STRIKEOUT_COLOR (16520). A new character attribute placed after it must move END up
/// with it.
/// </summary>
public const int HCLITID_CS_END = 16521;

public const int HCLSETID_PARA_SHAPE = 1278;

/// <summary>
/// No paragraph item uses 16385. The first is LEFT_MARGIN at 16386, and the basic items end at
/// 16393 (0x4009).
/// </summary>
public const int HCLITID_PS_BEGIN = 16385;
public const int HCLITID_PS_LEFT_MARGIN = 16386;            //사용자 첫 줄 margin
public const int HCLITID_PS_RIGHT_MARGIN = 16387;           //사용자 꼬리 쪽 정렬점까지의 hunit 공백
public const int HCLITID_PS_INDENTATION = 16388;            //Table 첫 줄의 추가 indent 	(1st paragraph-2 line 또는 측정단위에 대해 신경 써줘야 함.)
public const int HCLITID_PS_PREV_SPACING = 16389;           //파라그래프 앞의 여백
public const int HCLITID_PS_NEXT_SPACING = 16390;           //한 문단 뒤쪽의 여백
public const int HCLITID_PS_LINE_SPACING_TYPE = 16391;      //줄 간격 종류 : % | : 고정값 | 글꼴에 어울리게 (보이지 않음)
public const int HCLITID_PS_LINE_SPACING = 16392;           //줄간격 값. 130.0 인데 1.3으로 넘어왔다. hwpunit 기준이라면 문제가 생길 수 있을 것 
public const int HCLITID_PS_ALIGN_TYPE = 16393;             //양쪽정렬, 왼쪽 정렬, 가운데 정렬, 오른쪽정렬, 배분, 나눔 

//확장속성  
public const int HCLITID_PS_BREAK_LATIN_WORD = 16400;      //라틴 문장 최소 단위 : word |hyphen | character 
/// <summary>
/// The extended attributes start at 16400 (0x4010) with BREAK_LATIN_WORD above. 0x400A to 0x400F
/// are skipped after the basic items.
/// </summary>
public const int HCLITID_PS_BREAK_NON_LATIN_WORD = 16401;  //사용자 HagO 문장최소단위 : word | character (hyphen 없음)
public const int HCLITID_PS_SNAP_TO_GRID = 16402;          //글자 격자에 맞추기 : 사용x 사용
public const int HCLITID_PS_CONDENSE = 16403;              //공백이 부족할 때 : Percent (%)
public const int HCLITID_PS_WIDOW_ORPHAN = 16404;          //외톨이떼기 yes/no
public const int HCLITID_PS_KEEP_WITH_NEXT = 16405;        //다음 문단과 함께 유지
public const int HCLITID_PS_KEEP_LINES_TOGETHER = 16406;   //문단 끊기지 않게 유지
public const int HCLITID_PS_PAGE_BREAK_BEFORE = 16407;     // 문단 앞에서 항상 쪽 나눔
public const int HCLITID_PS_TEXT_ALIGNMENT = 16408;        // 세로 정렬 : 위, 아래쪽, 가운데, 혼합 
public const int HCLITID_PS_FONT_LINE_HEIGHT = 16409;      // 글꼴에 어울리는 줄높이 사용 

/// <summary>
/// 16416 is 0x4020. 0x401A to 0x401F are skipped after FONT_LINE_HEIGHT (0x4019).
/// </summary>
public const int HCLITID_PS_HEADING_TYPE = 16416;          //문단모양 번호 쳬계: 개요 numbering | 불릿 | 없음
public const int HCLITID_PS_LEVEL = 16417;                 //사용자 개요 수준 : 1~7

public const int HCLITID_PS_BORDER_CONNECT = 16418;        //테두리 연결함. yes/no 
public const int HCLITID_PS_BORDER_TEXT = 16419;           //테두리 문단 여백 무시 yes/no 
public const int HCLITID_PS_BORDER_OFFSET_LEFT = 16420;    //테두리 간격 왼쪽
public const int HCLITID_PS_BORDER_OFFSET_RIGHT = 16421;   //테두리 간격 오른쪽
public const int HCLITID_PS_BORDER_OFFSET_TOP = 16422;     //테두리 간격 위쪽
public const int HCLITID_PS_BORDER_OFFSET_BOTTOM = 16423;  //테두리 간격 아래쪽 
public const int HCLITID_PS_TAIL_TYPE = 16424;              //문단 꼬리 모양
public const int HCLITID_PS_LINE_WRAP = 16425;              //줄 나눔 : 일반 | 단순
public const int HCLITID_PS_TEXT_DIRECTION = 16432;        // Top to bottom, right to left 문자방향 index
/// <summary>
/// One past TEXT_DIRECTION (16432). TABDEF, NUMBERING, BULLET and BORDER_FILL are numbered after
/// END, so a BEGIN to END range leaves them out.
/// </summary>
public const int HCLITID_PS_END = 16433;
public const int HCLITID_PS_TABDEF = 16434;
public const int HCLITID_PS_NUMBERING = 16435;
public const int HCLITID_PS_BULLET = 16436;
public const int HCLITID_PS_BORDER_FILL = 16437;

public const int HCLSETID_AUTO_NUM = 1279;
public const int HCLITID_AUTONUM_NUM_TYPE = 16385;
public const int HCLITID_AUTONUM_NEW_NUMBER = 16386;

public const int HCLSETID_BULLET_SHAPE = 1280;
public const int HCLITID_BS_HAS_CHAR_SHAPE =   16385;     // Has charshape
public const int HCLITID_BS_CHAR_SHAPE = 16386;            // 글자 모양 index
public const int HCLITID_BS_WIDTH_ADJUST = 16387;         // 번호 너비 보정값(hunit)
public const int HCLITID_BS_TEXT_OFFSET = 16388;           // 본문과의 거리 
public const int HCLITID_BS_ALIGNMENT =  16389;            // 정렬방식  
public const int HCLITID_BS_USE_INST_WIDTH = 16390;       // 번호/글머리표를 위한 너비를 자동으로 조정  
public const int HCLITID_BS_AUTO_INDENT = 16391;             // 자동내어쓰기 
public const int HCLITID_BS_TEXT_OFFSET_TYPE = 16392;     // 본문과의 간격 계산 방식
public const int HCLITID_BS_BULLET_CHAR = 16393;           // 글머리표 문자 

public const int HCLSETID_STYLE_ITEM = 1281; //스타일 추가 편집 속성 
public const int HCLITID_STYLE_TYPE = 16385; //  문단 / 글자 
public const int HCLITID_STYLE_NAME_LOCAL = 16386; //    지역어 스타일이름 
public const int HCLITID_STYLE_NAME_ENG = 16387;//  영문 스타일 이름 
public const int HCLITID_STYLE_NEXT = 16388; //  그다음 스타일 
public const int HCLITID_STYLE_LOCKFORM = 16389;    // 표시형식 자동 변경 
public const int HCLITID_STYLE_CHAR_SHAPE = 16390;// 글자 모양 
public const int HCLITID_STYLE_PARA_SHAPE = 16391; // 문단 모양 

public const int HCLSETID_NUMBERING_SHAPE = 1282; //  번호 문단 모양 
/// <summary>
/// The level IDs are not LEVEL0 plus the level number. Hex values whose last digit is A to F are
/// skipped, so CHAR_SHAPE_LEVEL1 is 16393 (0x4009) and CHAR_SHAPE_LEVEL2 jumps to 16400 (0x4010).
/// Look each level up by its own name.
/// </summary>
public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL0 =  16385; //  Level별 글자 기준 사용여부 대표값 
public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL1 =  16386; //  Level별 글자 기준 사용여부 대표값 
public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL2= 16387;//  Level별 글자 기준 사용여부 대표값 
public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL3 = 16388; //  Level별 글자 기준 사용여부 대표값
public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL4 = 16389;//  Level별 글자 기준 사용여부 대표값 
public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL5 = 16390; //  Level별 글자 기준 사용여부 대표값 
public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL6 = 16391; //  Level별 글자 기준 사용여부 대표값 
public const int HCLITID_NS_CHAR_SHAPE_LEVEL0 = 16392; //  Level별 글자 모양 index 대표값 
public const int HCLITID_NS_CHAR_SHAPE_LEVEL1 = 16393; //  Level별 글자 모양 index 대표값 
public const int HCLITID_NS_CHAR_SHAPE_LEVEL2 = 16400;//  Level별 글자 모양 index 대표값 
public const int HCLITID_NS_CHAR_SHAPE_LEVEL3 = 16401; //  Level별 글자 모양 index 대표값 
public const int HCLITID_NS_CHAR_SHAPE_LEVEL4 = 16402; //  Level별 글자 모양 index 대표값 
public const int HCLITID_NS_CHAR_SHAPE_LEVEL5 = 16403; //  Level별 글자 모양 index 대표값 
public const int HCLITID_NS_CHAR_SHAPE_LEVEL6 = 16404; //  Level별 글자 모양 index 대표값 
public const int HCLITID_NS_WIDTH_ADJUST_LEVEL0 = 16405; //  Level별 번호 너비 보정 값(hunit) 대표값.
public const int HCLITID_NS_WIDTH_ADJUST_LEVEL1 = 16406; //  Level별 번호 너비 보정 값(hunit) 대표값. 
public const int HCLITID_NS_WIDTH_ADJUST_LEVEL2 = 16407; //  Level별 번호 너비 보정 값(hunit) 대표값. 
public const int HCLITID_NS_WIDTH_ADJUST_LEVEL3 = 16408; //  Level별 번호 너비 보정 값(hunit) 대표값. 
public const int HCLITID_NS_WIDTH_ADJUST_LEVEL4 = 16409; //  Level별 번호 너비 보정 값(hunit) 대표값 
public const int HCLITID_NS_WIDTH_ADJUST_LEVEL5 = 16416;//  Level별 번호 너비 보정 값(hunit) 대표값
public const int HCLITID_NS_WIDTH_ADJUST_LEVEL6 = 16417; //  Level별 번호 너비 보정 값(hunit) 대표값
public const int HCLITID_NS_TEXT_OFFSET_LEVEL0 = 16418; //  Level별 본문과의 거리 대표값
public const int HCLITID_NS_TEXT_OFFSET_LEVEL1 = 16419; //  Level별 본문과의 거리 대표값
public const int HCLITID_NS_TEXT_OFFSET_LEVEL2 = 16420; //  Level별 본문과의 거리 대표값
public const int HCLITID_NS_TEXT_OFFSET_LEVEL3 = 16421; //  Level별 본문과의 거리 대표값
public const int HCLITID_NS_TEXT_OFFSET_LEVEL4 = 16422; //  Level별 본문과의 거리 대표값
public const int HCLITID_NS_TEXT_OFFSET_LEVEL5 = 16423; //  Level별 본문과의 거리 대표값
public const int HCLITID_NS_TEXT_OFFSET_LEVEL6 = 16424; //  Level별 본문과의 거리 대표값
public const int HCLITID_NS_ALIGNMENT_LEVEL0 = 16425; //  Level별 정렬 방식 대표값   
public const int HCLITID_NS_ALIGNMENT_LEVEL1 = 16432; //  Level별 정렬 방식 대표값   
public const int HCLITID_NS_ALIGNMENT_LEVEL2 = 16433; //  Level별 정렬 방식 대표값   
public const int HCLITID_NS_ALIGNMENT_LEVEL3 = 16434; //  Level별 정렬 방식 대표값   
public const int HCLITID_NS_ALIGNMENT_LEVEL4 = 16435; //  Level별 정렬 방식 대표값   
public const int HCLITID_NS_ALIGNMENT_LEVEL5 = 16436; //  Level별 정렬 방식 대표값   
public const int HCLITID_NS_ALIGNMENT_LEVEL6 = 16437; //  Level별 정렬 방식 대표값 
public const int HCLITID_NS_USE_INST_WIDTH_LEVEL0 = 16438; //  Level별 번호 너비 사용여부 대표값  
public const int HCLITID_NS_USE_INST_WIDTH_LEVEL1 = 16439; //  Level별 번호 너비 사용여부 대표값  
public const int HCLITID_NS_USE_INST_WIDTH_LEVEL2 = 16440; //  Level별 번호 너비 사용여부 대표값  
public const int HCLITID_NS_USE_INST_WIDTH_LEVEL3 = 16441; //  Level별 번호 너비 사용여부 대표값 
public const int HCLITID_NS_USE_INST_WIDTH_LEVEL4 = 16448; //  Level별 번호 너비 사용여부 대표값,  
public const int HCLITID_NS_USE_INST_WIDTH_LEVEL5 = 16449; //  Level별 번호 너비 사용여부 대표값,  
public const int HCLITID_NS_USE_INST_WIDTH_LEVEL6 = 16450; //  Level별 번호 너비 사용여부 대표값 
public const int HCLITID_NS_AUTO_INDENT_LEVEL0 = 16451; //  Level별 자동내어 쓰기 사용여부 대표값 
public const int HCLITID_NS_AUTO_INDENT_LEVEL1 = 16452; //  Level별 자동내어 쓰기 사용여부 대표값 
public const int HCLITID_NS_AUTO_INDENT_LEVEL2 = 16453; //  Level별 자동내어 쓰기 사용여부 대표값 
public const int HCLITID_NS_AUTO_INDENT_LEVEL3 = 16454; //  Level별 자동내어 쓰기 사용여부 대표값 
public const int HCLITID_NS_AUTO_INDENT_LEVEL4 = 16455; //  Level별 자동내어 쓰기 사용여부 대표값  
public const int HCLITID_NS_AUTO_INDENT_LEVEL5 = 16456; //  Level별 자동내어 쓰기 사용여부 대표값 
public const int HCLITID_NS_AUTO_INDENT_LEVEL6 = 16457; //  Level별 자동내어 쓰기 사용여부 대표값 
public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL0 = 16464; //  Level별 본문과의 간격 방식 대표값 
public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL1 = 16465; //  Level별 본문과의 간격 방식 대표값 
public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL2 = 16466; //  Level별 본문과의 간격 방식 대표값 
public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL3 = 16467; //  Level별 본문과의 간격 방식 대표값 
public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL4 = 16468; //  Level별 본문과의 간격 방식 대표값 
public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL5 = 16469; //  Level별 본문과의 간격 방식 대표값 
public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL6 = 16470; //  Level별 본문과의 간격 방식 대표값 
public const int HCLITID_NS_STR_FORMAT_LEVEL0 = 16471; //  Level별 번호 모양 문자열 대표값  
public const int HCLITID_NS_STR_FORMAT_LEVEL1 = 16472; //  Level별 번호 모양 문자열 대표값  
public const int HCLITID_NS_STR_FORMAT_LEVEL2 = 16473; //  Level별 번호 모양 문자열 대표값  
public const int HCLITID_NS_STR_FORMAT_LEVEL3 = 16480; //  Level별 번호 모양 문자열 대표값  
public const int HCLITID_NS_STR_FORMAT_LEVEL4 = 16481; //  Level별 번호 모양 문자열 대표값  
public const int HCLITID_NS_STR_FORMAT_LEVEL5 = 16482; //  Level별 번호 모양 문자열 대표값  
public const int HCLITID_NS_STR_FORMAT_LEVEL6 = 16483; //  Level별 번호 모양 문자열 대표값  
public const int HCLITID_NS_NUM_FORMAT_LEVEL0 = 16484; //  Level별 번호 모양 번호포맷
public const int HCLITID_NS_NUM_FORMAT_LEVEL1 = 16485; //  Level별 번호 모양 번호포맷
public const int HCLITID_NS_NUM_FORMAT_LEVEL2 = 16486; //  Level별 번호 모양 번호포맷
public const int HCLITID_NS_NUM_FORMAT_LEVEL3 = 16487; //  Level별 번호 모양 번호포맷
public const int HCLITID_NS_NUM_FORMAT_LEVEL4 = 16488; //  Level별 번호 모양 번호포맷
public const int HCLITID_NS_NUM_FORMAT_LEVEL5 = 16489; //  Level별 번호 모양 번호포맷
public const int HCLITID_NS_NUM_FORMAT_LEVEL6 = 16496; //  Level별 번호 모양 번호포맷
public const int HCLITID_NS_START_NUMBER = 16497;      //  번호 문단 모양의 시작번호 대표값 점하나
public const int HCLITID_NS_NEW_LIST = 16498;          //   Number identifies new list 대표값
public const int HCLITID_NS_NUM_FORMAT = 16499;        //   Number format of the paragraph   대표값 

public const int HCLSETID_STYLETEMPLATE = 1283;// 스타일 템플릿 파일명 
public const int HCLITID_STYLETEMPLATE_FILENAME = 16385; //  스타일 템플릿 파일명 
public const int HCLITID_STYLE_NAME_LOCALS = 16386; //    지역어 스타일 이름 
public const int HCLITID_STYLE_NAME_ENGS = 16387; //  영문 스타일 이름 
					            
public const int HCLSETID_BORDER_FILL_EXT = 1284;//테두리 채우기 확장 
public const int HCLSETID_BORDER_FILL = 1285;// 테두리 채우기 
public const int HCLITID_BF_FILL_ATTR = 16385;					

public const int HCLSETID_SHAPE_OBJECT = 1287;//그리기 개체. 
public const int HCLITID_SHAPE_DRAW_FILL_ATTR = 16385;// bool     // fill 적용
public const int HCLSETID_SECDEF = 1296;
public const int HCLITID_SECDEF_OUTLINE_SHAPE =  16385;  //  개요모양 
/// <summary>
/// 28672 is 0x7000, the first value of the action item range (HCLITID_ACTION_BEGIN), not the 0x4001
/// used by the other items in this part.
/// </summary>
public const int HCLITID_NUMBERINGSHAPE_NUMBER_TYPE = 28672; //  번호형태 
public const int HCLSETID_IMAGE_ATTR = 1297;
public const int HCLITID_IMAGE_FILENAME = 16385;
public const int HCLITID_IMAGE_EMBEDDED = 16386 ; 

public const int HCLSETID_TABDEF = 1298; // 탭정의 
public const int HCLITID_TD_AUTO_TAB_LEFT = 16385;     //  자동 왼쪽 문단 끝에서 탭
public const int HCLITID_TD_AUTO_TAB_RIGHT = 16386;    //  자동 오른쪽 문단 끝에서 탭  
public const int HCLITID_TD_TAB_ITEM = 16387;  //   탭정의
public const int HCLSETID_DRAW_FILL_ATTR = 1299; //  Common DrawFillAttr
public const int HCLITID_DRAW_FILL_TYPE = 16385;   //  DrawFillAttrType
public const int HCLITID_DRAW_FILL_GRADATION_TYPE = 16386;  //    그라데이션 종류
public const int HCLITID_DRAW_FILL_GRADATION_ANGLE = 16387; //    그라데이션 시작 기울기 각
public const int HCLITID_DRAW_FILL_GRADATION_CENTERX = 16388;//X  그라데이션 중심 X축. (50) = 사용자 Default 값
public const int HCLITID_DRAW_FILL_GRADATION_CENTERY = 16389;//Y  그라데이션 중심 Y축. (50) = 사용자 Default 값 
public const int HCLITID_DRAW_FILL_GRADATION_STEP = 16390;  //    칼라 변화 단계 
public const int HCLITID_DRAW_FILL_GRADATION_COLORNUM = 16391;//  칼라 수 0 = 색은사용자(우리말)으로 default 
public const int HCLITID_DRAW_FILL_GRADATION_COLOR = 16392;   //  사용자 지정 칼라 집합 
public const int HCLITID_DRAW_FILL_GRADATION_INDEXPOS = 16393;//  인덱스 특이값좌표 집합 
/// <summary>
/// 16400 is 0x4010, straight after INDEXPOS at 0x4009.
/// </summary>
public const int HCLITID_DRAW_FILL_GRADATION_STEP_CENTER = 16400;//번짐 정도 (50) = 사용자 Default 값  
public const int HCLITID_DRAW_FILL_WINBRUSH_FACECOLOR = 16401;//WINDOWS 배경색 (윈도우 브러쉬) 
public const int HCLITID_DRAW_FILL_WINBRUSH_HATCHCOLOR = 16402;//WINDOWS 해칭 선 색(윈도우 브러쉬) 
public const int HCLITID_DRAW_FILL_WINBRUSH_HATCHSTYLE = 16403;//WINDOWS 해칭 스타일 (윈도우 브러쉬) 

public const int HCLSETID_STYLE = 1300; //스타일 
public const int HCLITID_STYLE_APPLY = 16385;

public const int HCLSETID_SHAPECOPYPASTE =  1301;
public const int HCLITID_SHAPECOPYPASTE_TYPE = 16385;             // Object copy & paste type
public const int HCLITID_SHAPECOPYPASTE_CELL_ATTR = 16386;   // 표에서 표속성 복사 
public const int HCLITID_SHAPECOPYPASTE_CELL_BORDER = 16387; // 표에서 테두리 복사 
public const int HCLITID_SHAPECOPYPASTE_CELL_FILL = 16388;   // 표에서 배경 복사 
public const int HCLITID_SHAPECOPYPASTE_TYPE_BODYANDCELL_CELLONLY = 16389;// 문단 속의 표 모양 복사 setting : 표(cell)온리 default :  MAX_OBJECTCOPYPASTE_TYPE* / 본문+셀 = 0,/ 표(cell)온리,

public const int HCLSETID_DROP_CAP =  1302;
public const int HCLITID_A_DROPCAP_STYLE = 16385;// dropcapdlg set
public const int HCLITID_A_DROPCAP_FACENAME = 16386;
public const int HCLITID_A_DROPCAP_LINESTYLE = 16387;
public const int HCLITID_A_DROPCAP_LINEWEIGHT = 16388;
public const int HCLITID_A_DROPCAP_LINECOLOR = 16389;
public const int HCLITID_A_DROPCAP_FACECOLOR = 16390;
public const int HCLITID_A_DROPCAP_SPACING = 16391;

public const int HCLSETID_LIST_PROPERTIES = 1303;

public const int HCLSETID_SHAPEOBJECT_COPYPASTE = 1305;

public const int HCLSETID_IDIOM = 1304;// 고급필터 이상해 related
public const int HCLITID_IDIOM_INPUT_TEXT = 16385;//입력어
public const int HCLITID_IDIOM_INPUT_TYPE = 16386;//입력어형식
public const int HCLITID_IDIOM_IDIOM_TEXT = 16387;//이상해

// 데이터관리자
public const int HCLSETID_RECORD_MANAGER = 1306;

// dlg전달용
public const int HCLITID_RM_ROW_RECORD_DATA = 16385;//냅다 한 행 전체달라
public const int HCLITID_RM_RANGE_CELL1_ROW = 16386;// [
public const int HCLITID_RM_RANGE_CELL1_COL = 16387;// ]
public const int HCLITID_RM_RANGE_CELL2_ROW = 16388;// [
public const int HCLITID_RM_RANGE_CELL2_COL = 16389;// ]
public const int HCLITID_RM_DIAGNOSIS = 16390;//진단

// 원본에게보내고받기
public const int HCLITID_RM_ROW_RECORD_INFO = 16391;
public const int HCLITID_RM_CURRENT_RECORD_POS = 16392;
        
public const int HCLITID_RM_IS_ROW_EDITABLE = 16393;

public const int HCLSETID_PAGEDEF = 1307;

public const int HCLITID_PAGEDEF_PAPER_WIDTH = 16385;     //  용지폭
public const int HCLITID_PAGEDEF_PAPER_HEIGHT = 16386;    //  용지 길이
public const int HCLITID_PAGEDEF_LANDSCAPE = 16387;       //  용지 방향 0 : LANDSCAPE 1: PORTRAIT
public const int HCLITID_PAGEDEF_LEFT_MARGIN = 16388;      //  왼쪽 여백
public const int HCLITID_PAGEDEF_RIGHT_MARGIN = 16389;    //  오른쪽여백
public const int HCLITID_PAGEDEF_TOP_MARGIN = 16390;        //  위쪽 여백
public const int HCLITID_PAGEDEF_BOTTOM_MARGIN = 16391;      //  아래쪽 여백
public const int HCLITID_PAGEDEF_HEADER_LEN = 16392;        //  머리말 길이
public const int HCLITID_PAGEDEF_FOOTER_LEN = 16393;        //  꼬리말 길이
/// <summary>
/// 16400 is 0x4010. 16394 to 16399 are skipped after FOOTER_LEN (16393).
/// </summary>
public const int HCLITID_PAGEDEF_GUTTER_LEN = 16400;        //  제본여백 좌우 or 상하 적용됨
public const int HCLITID_PAGEDEF_GUTTER_TYPE = 16401;       //  제본 type
		
public const int HCLSETID_DOCFIND_INFO = 1308;

public const int HCLITID_FIND_LIST_ID = 16402;
public const int HCLITID_FIND_PARA_ID = 16403;
public const int HCLITID_FIND_POS = 16404;

// 찾기 / 바꾸기
public const int HCLSETID_FINDREPLACE = 1309;


public const int HCLITID_FNR_FINDSTRING = 16385;	// HNCSTRING 찾을 문자열
public const int HCLITID_FNR_REPLACESTRING = 16386;	// HNCSTRING 바꿀 문자열
public const int HCLITID_FNR_DIRECTION = 16387;	// HNCBOOL 검색 기준 -1:Backword, 1:Forward
public const int HCLITID_FNR_MATCHCASE = 16388;	// HNCBOOL 대소문자 구분
public const int HCLITID_FNR_ALLWORDFORMS = 16389;	// HNCBOOL 단어의 모든 형태 검색
public const int HCLITID_FNR_SEVERALWORDS = 16390;	// HNCBOOL 단어 단위로 검색
public const int HCLITID_FNR_USEWILDCARDS = 16391;	// HNCBOOL 와일드 카드 검색
public const int HCLITID_FNR_WHOLEWORDONLY = 16392;	// HNCBOOL 온전한 단어 검색
public const int HCLITID_FNR_AUTOSPELL = 16393;	// HNCBOOL 철자 자동 교정
/// <summary>
/// 16400 is 0x4010. This set skips 0x400A to 0x400F here and 0x401A to 0x401F before
/// HANJA_FROMHANGUL (16416).
/// </summary>
public const int HCLITID_FNR_REPLACEMODE = 16400;	// HNCBOOL 바꾸기 모드
public const int HCLITID_FNR_IGNORE_FINDSTRING = 16401;	// HNCBOOL  찾기 문자열 무시 여부
public const int HCLITID_FNR_IGNORE_REPLACESTRING = 16402;	// HNCBOOL  바꾸기 문자열 무시 여부 
public const int HCLITID_FNR_FIND_CHARSHAPE = 16403;	// HNCBOOL  찾을 글자 모양 정보 여부
public const int HCLITID_FNR_FIND_PARASHAPE = 16404;	// HNCBOOL  찾을 문단 모양 정보 여부  
public const int HCLITID_FNR_REPLACE_CHARSHAPE = 16405;	// HNCBOOL  바꿀 글자 모양 정보 여부
public const int HCLITID_FNR_REPLACE_PARASHAPE = 16406;	// HNCBOOL  바꿀 문단 모양 정보 여부
public const int HCLITID_FNR_FIND_STYLE = 16407;	// HNCBOOL  찾을 스타일 정보 여부
public const int HCLITID_FNR_REPLACE_STYLE = 16408;	// HNCBOOL  바꿀 스타일 정보 여부 
public const int HCLITID_FNR_IGNORE_MESSAGE = 16409;	// HNCBOOL  찾기/대치를 수행 후 보고서 메시지 
public const int HCLITID_FNR_HANJA_FROMHANGUL = 16416;	// HNCBOOL 한글을 한자로 바꾸기 (HanjaFrom 으로 대치됨;난외 주해에서 갑 추가됨 .default =false)
public const int HCLITID_FNR_JASO = 16417;	// HNCBOOL 자소 단위 검색 
public const int HCLITID_FNR_REGEXP = 16418;	// HNCBOOL 정규식 검색
public const int HCLITID_FNR_FIND_TYPE = 16419;	// HNCUINT8 찾을 오브젝트 종류 (FindType 사용)
public const int HCLITID_FNR_SCOPE = 16420;	// 셀 검색 방향 (ScopeType 사용)
public const int HCLITID_FNR_SEARCHBY = 16421;	// 셀 검색 유형(SearchByType 사용)
public const int HCLITID_FNR_LOOKIN = 16422;	// 셀 검색 대상(LookInType 사용)
public const int HCLITID_FNR_MATCHBYTES = 16423;	// HNCBOOL  찾는 값 또는 수식과 전체 바이트 수가 일치하는 셀 검색
public const int HCLITID_FNR_MATCHCELL = 16424;	// HNCBOOL  바이트 일치 검색

//page setup tap headnfoot custom dialog format toolbar
public const int HCLSETID_PAGE_SETUP_HF_CS_FORMAT = 1310;
public const int HCLSETID_PAGE_SETUP_HF_CS_FONT_TAB = 1311;

/// <summary>
/// Equals HCLSETID_PAGE_SETUP_HF_CS_FONT_TAB (1311). The font items below restart at 16385.
/// </summary>
public const int HCLITID_PSHF_CS_FONT_TAB = 1311;
public const int HCLITID_PSHF_CS_FACE_NAME = 16385;           // 글꼴 ID
public const int HCLITID_PSHF_CS_FONT_TYPE = 16386;           // 글꼴 종류
public const int HCLITID_PSHF_CS_SIZE = 16387;                 // 크기
public const int HCLITID_PSHF_CS_RATIO = 16388;                // 장평
public const int HCLITID_PSHF_CS_SPACING = 16389;              // 자간
public const int HCLITID_PSHF_CS_OFFSET = 16390;               // 오프셋
public const int HCLITID_PSHF_CS_HEIGHT = 16391;               // height mode. default = 100
public const int HCLITID_PSHF_CS_BOLD = 16392;                 // 진하게
public const int HCLITID_PSHF_CS_ITALIC = 16393;               // 기울임
public const int HCLITID_PSHF_CS_SMALL_CAPS = 16394;           // Small Capital
public const int HCLITID_PSHF_CS_EMBOSS = 16395;               // 양각
public const int HCLITID_PSHF_CS_ENGRAVE = 16396;              // 음각
public const int HCLITID_PSHF_CS_SUPERSCRIPT = 16397;          // 위첨자
public const int HCLITID_PSHF_CS_SUBSCRIPT = 16398;            // 아래첨자
public const int HCLITID_PSHF_CS_USE_KERNING = 16399;          // kerning 사용
public const int HCLITID_PSHF_CS_TEXT_COLOR = 16400;           // 글자 색상
public const int HCLITID_PSHF_CS_SHADE_COLOR = 16401;          // 음영색
public const int HCLITID_PSHF_CS_UNDERLINE_TYPE = 16402;       // underline type
public const int HCLITID_PSHF_CS_UNDERLINE_SHAPE = 16403;      // underline style
public const int HCLITID_PSHF_CS_UNDERLINE_COLOR = 16404;      // Underline color
public const int HCLITID_PSHF_CS_SHADOW_TYPE = 16405;          // 그림자 type
public const int HCLITID_PSHF_CS_SHADOW_OFFSET_X = 16406;      // 그림자 offset X
public const int HCLITID_PSHF_CS_SHADOW_OFFSET_Y = 16407;      // 그림자 offset Y
public const int HCLITID_PSHF_CS_SHADOW_COLOR = 16408;         // 그림자색                  
public const int HCLITID_PSHF_CS_OUTLINE_TYPE = 16409;         // Outline type                    
public const int HCLITID_PSHF_CS_STRIKEOUT_TYPE = 16410;       // 취소선 type     
public const int HCLITID_PSHF_CS_STRIKEOUT_SHAPE = 16411;      // Strikeout shape
public const int HCLITID_PSHF_CS_STRIKEOUT_COLOR = 16412;      // STRIKEOUT color
public const int HCLITID_PSHF_CS_DIAC_SYM_MARK = 16413;        // symbol/diacritical mark

//개인정보 치환
public const int HCLSETID_PRIVATE_REPLACE = 1328;

public const int HCLITID_PIR_TELEPHONE = 16385;				//전화번호
public const int HCLITID_PIR_RESIDENT = 16386;				//주민번호
public const int HCLITID_PIR_EMAIL = 16387;								//이메일
public const int HCLITID_PIR_ACCOUNT = 16388;			//계좌번호
public const int HCLITID_PIR_CREDIT = 16389;				//신용카드
public const int HCLITID_PIR_ADDRESS = 16390; 			//주소
public const int HCLITID_PIR_BIRTHDAY = 16391;				//생년월일
public const int HCLITID_PIR_IPADDRESS = 16392;			//IP주소
public const int HCLITID_PIR_FOREIGNERNO = 16393;		//외국인등록번호
public const int HCLITID_PIR_LICENSE = 16394;						//운전면허
public const int HCLITID_PIR_PASSPORT = 16395;			//여권
public const int HCLITID_PIR_USERDEF = 16396;			//사용자정의
public const int HCLITID_PIR_ETC = 16397;			//기타
public const int HCLITID_PIR_MARK_CHARACTER_TYPE = 16398;
public const int HCLITID_PIR_MARK_CHARACTER = 16399;		//마크문자
public const int HCLITID_PIR_NO_MESSAGEBOX = 16400;
public const int HCLITID_PIR_DEL_HYPERLINK = 16401;
public const int HCLITID_PIR_TYPE = 16402;							//특정찾기 타입
public const int HCLITID_PIR_PATTERN = 16403;			//패턴
public const int HCLITID_PIR_PATTERN_TYPE_INDEX = 16404;			//패턴타입(사용자정의일 경우에 해당 인덱스를 넘김->PRIVATE_REPLACE에서 타입 결정 시킴.)
public const int HCLITID_PIR_RETURN_VALUE = 16405;		//리턴값(문서에서 찾은 값)
public const int HCLITID_PIR_FOUND_TEXT_POS = 16406;		//문서에서 찾은 값 위치
public const int HCLITID_PIR_FOUND_TEXT_LENGTH = 16407;		//문서에서 찾은 값 길이
public const int HCLITID_PIR_FOUND_CELL_ROW = 16408;		//문서에서 찾은 값 행
public const int HCLITID_PIR_FOUND_CELL_COL = 16409;		//문서에서 찾은 값 열

//표 서식
public const int HCLSETID_SMART_TABLE = 1329;

public const int HCLITID_STR_RANGE = 16385;		//영역
public const int HCLITID_STR_INCLUDE_HEADER = 16386;		//머리글 행 포함?
public const int HCLITID_STR_SHEET_INDEX = 16387;		//Sheet Index
public const int HCLITID_STR_LAST_ERROR = 16388;			//마지막 에러
public const int HCLITID_STR_STYLE_ELEMENT_MASK = 16389;		//표서식 옵션
public const int HCLITID_STR_ENABLE_STYLE_ELEMENT = 16390;		//사용자 표서식
public const int HCLITID_STR_TABLE_NAME = 16391;		//표이름(SmartTable구분을 위해 사용됨)
public const int HCLITID_STR_ORG_RANGE = 16392;		//표/ 전체선택, 
public const int HCLITID_STR_SPECIAL_OPERATION = 16393;		// Operation(표/ 전체선택, 표/ 모든 행/열 복사, 표/ 이동 추가)

public const int HCLITID_STR_TABLE_SPOT_COL = 16400;  // 중간행 표앞확인 열
public const int HCLITID_STR_TABLE_SPOT_ROW = 16401;  // 중간열 표앞확인 행

//표 서식-요약행
public const int HCLSETID_SMART_TABLE_SUM_ROW = 1330;

public const int HCLITID_STSS_SUM_INDEX = 16385;
public const int HCLITID_STSS_SUM_CUSTOM = 16386;
public const int HCLITID_STSS_COL_INDEX = 16387;
public const int HCLITID_STSS_SHEET_INDEX = 16388;

public const int HCLITID_STSS_TABLE_SPOT_COL = 16389;
public const int HCLITID_STSS_TABLE_SPOT_ROW = 16390;
public const int HCLITID_STSS_SUM_CELL_COL = 16391;
public const int HCLITID_STSS_SUM_CELL_ROW = 16392;

//개인정보 치환에서 사용하는 정규식 종류
public const int HCLSETID_PRIVATE_REGULAR_EXP = 1331;

public const int HCLITID_PRE_PHONE = 16385;		//전화번호
public const int HCLITID_PRE_RESIDENT = 16386;		//주민번호
public const int HCLITID_PRE_FOREIGNERNO = 16387;		//외국인등록번호
public const int HCLITID_PRE_EMAIL = 16388;		//이메일
public const int HCLITID_PRE_ACCOUNT = 16389;		//계좌번호
public const int HCLITID_PRE_CREDIT = 16390;		//신용카드
public const int HCLITID_PRE_IPADDRESS = 16391;		//IP주소
public const int HCLITID_PRE_BIRTHDAY = 16392;		//생년월일
public const int HCLITID_PRE_ADDRESS = 16393;		//주소
public const int HCLITID_PRE_USERDEF = 16394;		//사용자정의
public const int HCLITID_PRE_ETC = 16395;		//기타
public const int HCLITID_PRE_MARK_CHARACTER = 16396;			//마크문자
public const int HCLITID_PRE_REG_PATH = 16397;		//RegPath_PrivateInfoRePlaceData
public const int HCLITID_PRE_INI_USER_PATH = 16398;		//DefaultPrivateReplaceUserIni
public const int HCLITID_PRE_INI_APP_PATH = 16399;		//DefaultPrivateReplaceAppIni

//매크로 중지
public const int HCLSETID_MACRO_EXECUTESTOP = 1536;
public const int HCLITID_MACRO_ME_NAME = 16385;	//FString belongModuleName;

//매크로 보안
public const int HCLSETID_MACRO_SECURIR = 1537;
public const int HCLITID_MACRO_SECURIR_FLAG = 16385;	//UINT flag

public const int HCLSETID_MACRO_EDIT = 1538;
public const int HCLITID_MACRO_IS_MAKE = 16386;	//HNCBOOL

//Input Border
public const int HCLSETID_CURRENT_BORDER_STYLE = 1539;
public const int HCLITID_CBS_NONE = 16385;	//HNCBOOL
public const int HCLITID_CBS_BOTTOM = 16386;	//HNCBOOL
public const int HCLITID_CBS_LEFT = 16387;	//HNCBOOL
public const int HCLITID_CBS_RIGHT = 16388;	//HNCBOOL
public const int HCLITID_CBS_BOTTOM_DOUBLE = 16389;	//HNCBOOL
public const int HCLITID_CBS_BOTTOM_THICK = 16390;	//HNCBOOL
public const int HCLITID_CBS_TOP_BOTTOM = 16391;	//HNCBOOL
public const int HCLITID_CBS_TOP_BOTTOM_DOUBLE = 16392;	//HNCBOOL
public const int HCLITID_CBS_TOP_BOTTOM_THICK = 16393;	//HNCBOOL
public const int HCLITID_CBS_ALL = 16394;	//HNCBOOL
public const int HCLITID_CBS_OUTLINE = 16395;	//HNCBOOL
public const int HCLITID_CBS_OUTLINE_THICK = 16396;	//HNCBOOL
public const int HCLITID_CBS_HORZ_INSIDE = 16398;	//HNCBOOL
public const int HCLITID_CBS_VERT_INSIDE = 16399;	//HNCBOOL
public const int HCLITID_CBS_LEFT_COLOR = 16400;	//hncint
public const int HCLITID_CBS_RIGHT_COLOR = 16401;	//hncint
public const int HCLITID_CBS_TOP_COLOR = 16402;	//hncint
public const int HCLITID_CBS_BOTTOM_COLOR = 16403;	//hncint
public const int HCLITID_CBS_OUTLINE_COLOR = 16404;	//hncint
public const int HCLITID_CBS_HINSIDE_COLOR = 16406;	//hncint
public const int HCLITID_CBS_VINSIDE_COLOR = 16407;	//hncint

//english username manage box
public const int HCLSETID_MANAGE_DEFINED_NAME = 1541;

//이름 적용
public const int HCLSETID_APPLY_DEFINED_NAME = 1542;
public const int HCLITID_ADN_IGNORE_ABS_REF = 16385;	// bool 
public const int HCLITID_ADN_USE_ROW_COL_NAME = 16386;	// HNCUINT
public const int HCLITID_ADN_OMIT_ROW_NAME = 16387;	// bool
public const int HCLITID_ADN_OMIT_COL_NAME = 16388;	// bool
public const int HCLITID_ADN_ROW_COL_ORDER = 16389;	// bool
public const int HCLITID_ADN_APPLY_NAME_LIST = 16390;	// bool

//선택 영역에 따른 이름 적용 답변...
public const int HCLSETID_FORMULA_APPLY_DEFINED_NAME = 1543;

//이름 교차 setid
public const int HCLSETID_PASTE_DEFINE_NAME = 1544;
public const int HCLITID_PDN_NAME_INDEX = 16385;	// HNCUINT
public const int HCLITID_PDN_NAME_STRING = 16386; // HNCSTRING

//셀합계 setid
public const int HCLSETID_AUTO_SUM = 1545;
public const int HCLITID_AS_DIRECTION = 16385; // bool
public const int HCLITID_AS_IS_SINGLE_CELL = 16386; // bool

// Field 목록
public const int HCLSETID_PT_FUNCTION_DLG = 1360;
public const int HCLITID_PFD_FIELD_AREA = 16385;
public const int HCLITID_PFD_ORIGIN_FIELD = 16386;
public const int HCLITID_PFD_RESULT_NAME = 16387;
public const int HCLITID_PFD_FUNCTION = 16388;
public const int HCLITID_PFD_DATAFIELD = 16389;
public const int HCLITID_PFD_SUBTOTAL_TYPE = 16390;
public const int HCLITID_PFD_FIELD_INDEX = 16391;
public const int HCLITID_PFD_PIVOT_ID = 16392;
public const int HCLITID_PFD_SET_FIELD_HIDE = 16393;
public const int HCLITID_PFD_SHEET_INDEX = 16394;
public const int HCLITID_PFD_DATA_FORAMT = 16395;
public const int HCLITID_PFD_IS_PRESET = 16396;
/// <summary>
/// Equals HCLSETID_PT_FIELD_ADVOPT (1361), not a value in the 0x4000 item range.
/// </summary>
public const int HCLITID_PFD_ADVOPT = 1361;

// Field 옵션  
public const int HCLSETID_PT_FIELD_ADVOPT = 1361;

public const int HCLITID_PFA_AUTOSORT_TYPE = 16385;				//  마법사중 자동정렬셋팅
public const int HCLITID_PFA_AUTOSORT_USEDFIELD = 16386;			//	사용중인 필드 인덱스
public const int HCLITID_PFA_USE_AUTOSHOW = 16387;				//  자동표시에 관련된 변수
public const int HCLITID_PFA_AUTOSHOW_ASCEND = 16388;			//  내림차순/오름차순 옵션
public const int HCLITID_PFA_AUTOSHOW_COUNT = 16389;				//  상위 몇위까지 보여줄것인가?
public const int HCLITID_PFA_AUTOSHOW_USEDFIELD = 16390;			//  사용하는(보여줄) 필드인덱스
public const int HCLITID_PFA_DATA_LIST = 16391;				//	이름, 원성이랑 이것저것
public const int HCLITID_PFA_FIELD_NAME = 16392;				//  필드네임
public const int HCLITID_PFA_FIELD_INDEX = 16393;			//  필드인덱스(다른 다이얼로그에서 넘어온 것임)
public const int HCLITID_PFA_PIVOT_ID = 16394;			//  소속 피봇
public const int HCLITID_PFA_SHEET_INDEX = 16395;			//  시트인덱스

// Filed 목록 dlg 
public const int HCLSETID_PT_LIST_DLG = 1362;
public const int HCLITID_PLD_LIST = 16385;
public const int HCLITID_PLD_CHECK_LIST = 16386;
public const int HCLITID_PLD_BUTTON_LEFT = 16387;
public const int HCLITID_PLD_BUTTON_TOP = 16388;
public const int HCLITID_PLD_BUTTON_RIGHT = 16389;
public const int HCLITID_PLD_BUTTON_BOTTOM = 16390;
public const int HCLITID_PLD_ITEMSTR_ARRAY = 16391;
public const int HCLITID_PLD_ITEMCHK_ARRAY = 16392;
public const int HCLITID_PLD_PIVOT_AREA = 16393;
public const int HCLITID_PLD_FIELD_IDX = 16394;
public const int HCLITID_PLD_PAGE_CURSEL = 16395;
public const int HCLITID_PLD_HAS_UNCHACK = 16396;
public const int HCLITID_PLD_PIVOT_ID = 16397;
public const int HCLITID_PLD_SHEET_INDEX = 16398;
public const int HCLITID_PLD_FIELD_LIST = 16399;
public const int HCLITID_PLD_IS_COMPACT = 16400;
public const int HCLITID_PLD_FIELD_INDEXS = 16401;
public const int HCLITID_PLD_FIELD_NAMES = 16402;

// Pivote 옵션
public const int HCLSETID_PT_OPTION = 1363;
public const int HCLITID_PO_PIVOT_NAME = 16385;			//  피봇 이름
public const int HCLITID_PO_IS_COL_TOTAL = 16386;			//  행의 합계 표시 여부
public const int HCLITID_PO_IS_ROW_TOTAL = 16387;			//  열의 합계 표시 여부
public const int HCLITID_PO_IS_SHOW_EMPTY_CELL = 16388;	//  빈셀 표시
public const int HCLITID_PO_EMPTY_CELL = 16389;			//  빈셀 표시의 텍스트 대치
public const int HCLITID_PO_IS_PIVOTWIZARD = 16390;		//  피봇 위자드에서 넘어온 옵션인가?
public const int HCLITID_PO_PIVOT_ID = 16391;		//  소속 피봇 아이디.
public const int HCLITID_PO_SHEET_INDEX = 16392;		//  시트 인덱스.

// 피봇 위자드
public const int HCLSETID_PIVOT_TABLE_WIZARD = 1364;
public const int HCLITID_PWD_DATA_POSITION = 16385;		//  데이터 위치
public const int HCLITID_PWD_KIND_OF_REPORT = 16386;		//  보고서 종류
public const int HCLITID_PWD_SRC_RANGE_CHANGED = 16387;	//  원본 셀의 범위가 변경됨
public const int HCLITID_PWD_SRC_SELECT_RANGE = 16388;	//  원본 셀의 범위
public const int HCLITID_PWD_PIVOT_POSITION = 16389;		//  피봇 위치
public const int HCLITID_PWD_SELECT_RANGE = 16390;			//  범위 지정 결과
public const int HCLITID_PWD_ACTIVE_SHEET = 16391;			//  시트인덱스
public const int HCLITID_PWD_PAGE = 16392;				//  페이지0목록
public const int HCLITID_PWD_PAGE_SEL_ITEM = 16393;		//  페이지에서 선택한 항목
public const int HCLITID_PWD_ROW = 16394;					//  행목록
public const int HCLITID_PWD_COL = 16395;					//  열목록
public const int HCLITID_PWD_DATA = 16396;				//	값목록
public const int HCLITID_PWD_FIELD = 16397;				//  모든필드
public const int HCLITID_PWD_ALIAS_FIELD = 16398;			//	별명 필드
public const int HCLITID_PWD_DATA_NAME = 16399;			//	데이터 값이름
public const int HCLITID_PWD_DATA_FUNC = 16400;			//	데이터 값함수
public const int HCLITID_PWD_DATA_IS_CHANGED = 16401;		//	데이터 영역에 변동이 있는지에 대한 체크 변수	
public const int HCLITID_PTW_CHK_COL_MAX = 16402;			//  열이 255개를 넘자마자 경고
public const int HCLITID_PTW_COLS_TOTAL = 16403;			//  열의 총합이 255개 넘었는지 체크
public const int HCLITID_PTW_IS_WIZARD = 16404;			//  위자드인지 아닌지(처리는 큰 틀에서 거의 일치)
public const int HCLITID_PTW_ACTION_TYPE = 16405;			//  액션타입(CREATE, MODIFY)
public const int HCLITID_PTW_DATA_AXIS = 16406;			//  데이터 필드가 들어갈 축(행, 열)
public const int HCLITID_PTW_DATA_POS = 16407;			//  위자드->위자드 옵션에 있는 데이터 값 차례 
public const int HCLITID_PTW_PIVOT_ID = 16408;			//	피봇 아이디(이종 모듈간 수정하기 위한..)
public const int HCLITID_PTW_PIVOT_SHEET_INDEX = 16409;    //	피봇의 시트
public const int HCLITID_PWD_NEW_SHEET_NAME = 16410;  //  새시트 이름 string
public const int HCLITID_PWD_IS_CREATE_PIVOT = 16411;  //  그 자리에 만들지 말고 새시트 만들어에 만들어라는 bool
public const int HCLITID_PWD_DEFUALT_FIELD = 16412; //  위자드 기본셋팅에 관련된 필드
public const int HCLITID_PWD_IS_PROTECTION = 16413;

public const int HCLITID_PTW_EXTERN_TYPE = 16414; //  외부 원본인지 내부원본인지 구별
public const int HCLITID_PTW_CONNECTSTRING = 16416;   //  연결 문자열
public const int HCLITID_PTW_QUERYSTRING = 16417; //  쿼리 문자열
// 옵션연계 ID
public const int HCLITID_PWD_OPTION = 1363;

// 해당 항목 숨김
public const int HCLSETID_PIVOT_ITEM_HIDE = 1365;
public const int HCLITID_PIH_PIVOT_ID = 16385;  //  피봇 아이디
public const int HCLITID_PIH_VD_INDEXES = 16386;  //  숨길 PVD 들의 인덱스
public const int HCLITID_PIH_VI_INDEXES = 16387;  //  숨길 VI 들의 인덱스

// 세부정보보기/숨기기
public const int HCLSETID_PIVOT_SHOWHIDE_DETAIL = 1366;
public const int HCLITID_PSD_SHEET_INDEX = 16385;  //  세부정보 숨기는 시트 번호
public const int HCLITID_PSD_PIVOT_ID = 16386;	 //  세부정보 숨기는 대상 피봇 아이디
public const int HCLITID_PSD_HIDE_DETAIL = 16387; //세부정보를 숨김 Cancel
public const int HCLITID_PSD_VD_INDEX = 16388; //세부정보를 숨기는 VariableData의 인덱스
public const int HCLITID_PSD_VI_INDEXES = 16389; //표시할 Variable Item의 인덱스

// 피벗 그룹핑 관련
public const int HCLSETID_PIVOT_GROUP = 1367;
public const int HCLITID_PG_SHEET_INDEX = 16385;		//	시트인덱스
public const int HCLITID_PG_PIVOT_ID = 16386;		//	피봇의 아이디
public const int HCLITID_PG_GROUP = 16387;		//	선택한 항목 해제인지 아닌지.. ->bool
public const int HCLITID_PG_VD_INDEX = 16388;		//	그룹핑 해제를 위해서 필요한 VD인덱스 HNCINT
public const int HCLITID_PG_GROUP_MODE = 16389;		//	그룹핑 모드(Auto, Manual)HNCINT
public const int HCLITID_PG_VI_INDEXES = 16390;		//	선택한 VI 인덱스.
public const int HCLITID_PNGN_GROUP_TYPE = 16391;		//	Manual그룹에서 선택한 그룹 체크박스 setting
public const int HCLITID_PNGN_MIN = 16392;		//	수동 그룹 다이얼로그의 시작점
public const int HCLITID_PNGN_MAX = 16393;		//	수동 그룹 다이얼로그의 마지막지점
public const int HCLITID_PNGN_AUTO_MIN = 16394;		//	수동 그룹 다이얼로그의 시작점(변경전꺼)
public const int HCLITID_PNGN_AUTO_MAX = 16395;    // 수동 그룹 다이얼로그의 마지막지점(변경전꺼)
public const int HCLITID_PNGN_UNIT = 16396;	//  수동 그룹 다이얼로그의 단계
public const int HXNLITID_PNGN_SRC_MIN = 16397;  // 원본 RAW데이터의 시작점
public const int HXNLITID_PNGN_SRC_MAX = 16398; //  원본 RAW데이터의 마지막값

//피봇의 각종 개체에게 넘어감.
public const int HCLSETID_PIVOT_OBJECT = 1368;

public const int HCLITID_POBJ_SHEET_INDEX = 16385; //  시트인덱스
public const int HCLITID_POBJ_PIVOT_ID = 16386; //  피봇의 아이디

//피벗 필드
public const int HCLSETID_PIVOT_PROPERTY_FIELD = 1369;

/// <summary>
/// Equals HCLSETID_PIVOT_OBJECT (1368). HCLITID_PF_PIVOT_OBJECT uses the same value.
/// </summary>
public const int HCLITID_PIVOT_OBJECT = 1368;
public const int HCLITID_PPF_FIELD_INDEX = 16385;  //  선택한 필드 인덱스
public const int HCLITID_PPF_USED_PROPERTY_MEMBERS = 16386; // 이름 해당 선택한 필드가 목록에서 실제로 사용되는 애들 

//피벗 수식 개체
public const int HCLSETID_PIVOT_FORMULA_OBJECT = 1377;

public const int HCLITID_PFO_FORMULA_TYPE = 16385;   //  수식 타입
public const int HCLITID_PFO_FORMULA_NAME = 16386;  //  수식 이름
public const int HCLITID_PFO_FORMULA_STRING = 16387; // 수식 내용(수식이거나 필드거나 하는거)

//피벗 수식
public const int HCLSETID_PIVOT_FORMULA = 1378;

/// <summary>
/// Same value as HCLSETID_PIVOT_OBJECT and HCLITID_PIVOT_OBJECT (1368).
/// </summary>
public const int HCLITID_PF_PIVOT_OBJECT = 1368;
public const int HCLITID_PF_FIELD_LIST = 16385;  //  들어있는 필드 인덱스 리스트



//데이터 중복값 setid
public const int HCLSETID_DATA_DUPLICATION = 1379;

//HNCRANGE - 셀 선택 영역
public const int HCLITID_DUPLICATION_RANGE_ROW_1 = 16385;
public const int HCLITID_DUPLICATION_RANGE_ROW_2 = 16386;
public const int HCLITID_DUPLICATION_RANGE_COL_1 = 16387;
public const int HCLITID_DUPLICATION_RANGE_COL_2 = 16388;

//BOOL - 데이터에 머리글 행 포함
public const int HCLITID_DUPLICATION_HAS_HEADER_ROW = 16389;

//BOOL - 데이터에 머리글 임시 행 포함
public const int HCLITID_DUPLICATION_HAS_HEADER_TEMP_ROW = 16390;

public const int HCLITID_DUPLICATION_RANGE_DATA = 16391;
public const int HCLITID_DUPLICATION_RANGE_COLS = 16392;

//XML 동기화 정보
public const int HCLITID_SYNC_XML_PATH = 16385;
public const int HCLITID_SYNC_IS_AUTO = 16386;
public const int HCLITID_SYNC_REFS_LIST = 16387;

//매크로 중지 
public const int HCLITID_MACRO_EXECUTESTOP = 1536;

// SheetTabList
public const int HCLITID_SHEET_TAB_LIST = 1792;
public const int HCLITID_SHEET_TAB_LIST_ACTIVE_NUM = 16385;

//사용자지정 코드선택
public const int HCLSETID_BRAILLE_CODE_SETTING = 1794;

//한용점자 >> 사용자 코드셋팅
public const int HCLITID_BRAILLE_CONVERT_TYPE_OPTION = 16385;                   // int, 변환 종류
public const int HCLITID_BRAILLE_FONTFACE_NAME = 16386;                         // string, 글꼴 이름
public const int HCLITID_BRAILLE_CHAR_HEIGHT = 16387;                           // double, 휴먼고딕 기준 글자 크기

//사용자 정의 함수 불러오기
public const int HCLSETID_USER_DEFINED_GET_LIST = 1552;
public const int HCLITID_UDGL_LIST =  16385;       //  함수 리스트
public const int HCLITID_UDGL_REF_STRING = 16386;    //  주소 스트링
public const int HCLITID_UDGL_IS_MULTICOL = 16387;  //  열 2~3개이상선택하면 경고
public const int HCLITID_UDGL_IS_MULTIROW = 16388;  //  행 2~3개이상선택하면 경고
public const int HCLITID_UDGL_IS_PROCESS_MULTIROW = 16389;  //  행 2~3개이상선택하면 경고 다시보지 않겠다는 의미.
public const int HCLITID_UDGL_IS_SAME_USER_ITEM = 16390;  //  이미 등록된 사용자 템플릿과 같은게 있을 때 경고.
public const int HCLITID_UDGL_IS_IGNORE_BLANKCELL = 16391;  //  공백셀 무시

//한자 입력
public const int HCLSETID_HANJA_INSERT = 1812;
public const int HCLITID_INSERT_HANJA_VALUE = 16385;       // 한자 텍스트

//입력 상자
public const int HCLSETID_AUTOMATION_APPLICATION_INPUTBOX = 1813;
public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_PROMPT = 16385;	//	bStr	입력 상자에 표시되는 메시지. 약 256자로 제한됨X
public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_TITLE = 16386;		//	bStr	입력 상자의 제목 표시줄에 표시되는 텍스트X
public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_DEFAULT = 16387;	//	bStr	포함된 경우, 입력 상자 텍스트 상자에 컨텐츠가 기본값으로 표시됨
public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_LEFT = 16388;		//	bInt	화면 상의 입력 상자의 X 오프셋입니다. 픽셀 단위
public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_TOP = 16389;		//	bInt	화면 상의 입력 상자의 Y 오프셋입니다. 픽셀 단위
public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_HELPFILE = 16390;	//	bStr	대화 상자의 도움말 콘텐츠를 찾는 데 사용되는 도움말 파일
public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_HELPCONTEXTID = 16391;//	bInt	도움말 파일로 표시되는 도움말 항목을 식별하는 컨텍스트 ID입니다.
public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_TYPE = 16392;		//	bInt	
public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_RETVALUE = 16393;		//	bInt

//데이터 필터 헤더 색상 지정
public const int HCLSETID_DATA_FILTER_COLOR = 1814;
public const int HCLITID_DATA_FILTER_RANGE_ROWS = 16385;
public const int HCLITID_DATA_FILTER_RANGE_COL = 16388;
public const int HCLITID_DATA_FILTER_COLOR_FG = 16389;	// Foreground Color
public const int HCLITID_DATA_FILTER_COLOR_BG = 16390;	// Background Color
public const int HCLITID_DATA_FILTER_FILL_PATTERN = 16391;	// FillPattern
public const int HCLITID_DATA_FILTER_ISCELL = 16392;	// Cell->true, Character->false

public const int HCLSETID_HELP_ABOUT = 1815;
public const int HCLITID_HA_LOGOIMAGEPATH = 16385;
public const int HCLITID_HA_PRODUCTNUMBER = 16386;
public const int HCLITID_HA_GROUP = 16387;
public const int HCLITID_HA_USERNAME = 16388;
public const int HCLITID_HA_VERSION = 16389;
public const int HCLITID_HA_COMMONFOLDER = 16390;//  폴더 경로 
public const int HCLITID_HA_SHAREDDATAFOLDER = 16391;//  폴더 경로 
public const int HCLITID_HA_APPFOLDER = 16392;//  폴더 경로 
public const int HCLITID_HA_TEMPFOLDER = 16393;//  폴더 경로 
public const int HCLITID_HA_USERDATAFOLDER = 16394;//  폴더 경로 
public const int HCLITID_HA_SYSTEMDATAFOLDER = 16395;//  폴더 경로 
public const int HCLITID_HA_WORKFOLDER = 16396;//  폴더 경로 

//셀 병합 알림 문자 설정
public const int HCLSETID_CELL_MERGE_NOTIFY = 1816;
public const int HCLITID_CMN_ALLSTRING = 16385;
public const int HCLITID_CMN_RESULT = 16385;

//System Global
//cengnie 공용 basic parameter는 0x00000 ~0x00003 fff #0x4001 이 아니고 0x800으로 함.
public const int HSLSETID_ACTION_BEGIN = 0x800;
/// <summary>
/// 0x7000 is 28672, the same value as HCLITID_ACTION_BEGIN. HSL items live in the action item
/// range.
/// </summary>
public const int HSLITID_ACTION_BEGIN = 0x7000;

//Basic
public const int HSLSETID_RECTF = 0x00000801;   // rectf
/// <summary>
/// HSL set IDs start at 0x801 (2049) and use hex. Every decimal HCL set ID in this file is at most
/// 1816, so the two families do not meet.
/// </summary>
public const int HSLSETID_RECT = 0x00000802;   // rect
public const int HSLSETID_POINTF = 0x00000803;   // pointf
public const int HSLSETID_POINT  = 0x00000804;   // point
public const int HSLSETID_SIZEF = 0x00000805;   // sizef
public const int HSLSETID_SIZE = 0x00000806;   // size
public const int HSLSETID_LOGICAL_RECT= 0x00000807;   // rectf
public const int HSLSETID_LOGICAL_POINT = 0x00000808;   // point
public const int HSLSETID_LOGICAL_SIZE = 0x00000809;   // size
public const int HSLSETID_INDEX = 0x0000080A;   // index
public const int HSLSETID_INDEX_INT = 0x0000080B;   // int index
public const int HSLSETID_PAIR_INDEX = 0x0000080C;   // pair index

//wordshop custom parameter
public const int HSLSETID_WORDSHOP_PROPERTY = 0x00000812;    // HSL WordShopProperty

//segment custom parameter
public const int HSLSETID_SEGMENT_PROPERTY = 0x00000813;    // HSL SegmentProperty

/// <summary>
/// 0x85A is 2138. The HSL set IDs are not contiguous: 0x80D to 0x811 and 0x814 to 0x859 are not
/// used.
/// </summary>
public const int HSLSETID_INSERT_MATH = 0x0000085A;

public const int HSLSETID_TRANSLATE = 0x00000864;    //HSL TranslateProperty
public const int HSLSETID_ROTATE = 0x00000865;    //HSL RotateProperty

public const int HSLSETID_UI_INDEX = 0x00000866;  //HSL Valued index

// image properties
public const int HSLSETID_IMAGE_PROPERTY = 0x00000868;    //HSL ImageProperty

// 경로명 
public const int HSLSETID_PATH_INFO = 0x00000869;    // HSL PathInfo

//도형 속성 속성
public const int HSLSETID_LINE_WIDTH = 0x0000086C;    // Hsl LineWidth ("도형/선/굵기")
public const int HSLSETID_DASH_STYLE = 0x0000086D;    // Hsl DashStyle ("도형/선/종류")
public const int HSLSETID_ARROW = 0x0000086E;    // Hsl Arrow ("도형/선/화살표")
public const int HSLSETID_ALIGN = 0x0000086F;    // Hsl Align ("도형/정렬/모두정렬") 
public const int HSLSETID_ALIGN_MODE = 0x00000870;    // HSL AlignMode 
public const int HSLSETID_ORDER = 0x00000871;    // Hsl Order("도형/순서")

public const int HSLSETID_LOGICAL   =                 0x00000874;    // HSL Logical ShapeProperty

//공통 "도형/설정"
public const int HSLSETID_SHAPE_TYPE              =   0x00000875;   // HSL ShapeType
public const int HSLSETID_TEXT_PEN     =              0x00000876;   // Hsl TextPen ("도형/글자")

//사용자분류에추가
public const int HSLSETID_USER_CATALOG_ADD =          0x000008CB;   // HSL UserCatalogAdd

// hnc dictionary
//3 traditional chinese to simplfied chinese
public const int HNCITID_DICTIONARY_BEGIN = 0xA000;// = 40960
/// <summary>
/// 0xA000 lies in the 0x8000 to 0xFFFF span that the range table above marks as user IDs, and above
/// HCLITID_ACTION_END (0x7FFF).
/// </summary>
public const int HNCITID_DICTIONARY_HANJA_KEYWORD = 0xA001;//HFIT_STRING
public const int HNCITID_DICTIONARY_HANJA_FORMAT = 0xA002;//HFIT_INT32


/// <summary>
/// Each HSL set numbers its items from 0x7000 again, so RECT_LEFT, POINT_X, SIZE_CX and INDEX_VAL
/// share one value. The set ID alone decides which field is meant.
/// </summary>
public const int HSLITID_RECTF_LEFT = 0x7000;
public const int HSLITID_RECTF_TOP = 0x7001;
public const int HSLITID_RECTF_RIGHT = 0x7002;
public const int HSLITID_RECTF_BOTTOM = 0x7003;
public const int HSLITID_RECT_LEFT = 0x7000;
public const int HSLITID_RECT_TOP = 0x7001;
public const int HSLITID_RECT_RIGHT = 0x7002;
public const int HSLITID_RECT_BOTTOM = 0x7003;
public const int HSLITID_POINTF_X = 0x7000;
public const int HSLITID_POINTF_Y = 0x7001;
public const int HSLITID_POINT_X = 0x7000;
public const int HSLITID_POINT_Y = 0x7001;
public const int HSLITID_SIZEF_CX = 0x7000;
public const int HSLITID_SIZEF_CY = 0x7001;
public const int HSLITID_SIZE_CX = 0x7000;
public const int HSLITID_SIZE_CY = 0x7001;
public const int HSLITID_LOGICAL_RECT_LEFT = 0x7000;
public const int HSLITID_LOGICAL_RECT_TOP = 0x7001;
public const int HSLITID_LOGICAL_RECT_RIGHT = 0x7002;
public const int HSLITID_LOGICAL_RECT_BOTTOM = 0x7003;
public const int HSLITID_LOGICAL_POINT_X  = 0x7000;
public const int HSLITID_LOGICAL_POINT_Y = 0x7001;
public const int HSLITID_LOGICAL_SIZE_CX = 0x7000;
public const int HSLITID_LOGICAL_SIZE_CY = 0x7001;
public const int HSLITID_INDEX_VAL = 0x7000;    // int (various index)
public const int HSLITID_INDEX_INT_VAL = 0x7000;    // int (index)
public const int HSLITID_PAIR_INDEX_1 = 0x7000;    // int (row)
public const int HSLITID_PAIR_INDEX_2 = 0x7001;    // int (col)
public const int HSLITID_WORDSHOP_PROPERTY_TEMPLATE_INDEX  =   0x7000;    // int (template index)
public const int HSLITID_WORDSHOP_PROPERTY_FONT_SIZE  =   0x7001;    // int (font size)
public const int HSLITID_WORDSHOP_PROPERTY_FONT_ITALIC  =   0x7002;    // int (font italic info)
public const int HSLITID_WORDSHOP_PROPERTY_FONT_BOLD  =  0x7003;    // int (font bold info)
public const int HSLITID_WORDSHOP_PROPERTY_FONT_NAME  =  0x7004;    // string (font name)
public const int HSLITID_WORDSHOP_PROPERTY_SHAPE_INDEX  =   0x7005;    // int(hsl shape index - HSL2Common::HslShapeType)
public const int HSLITID_WORDSHOP_PROPERTY_STRING  =   0x7006;    // string(string)
public const int HSLITID_SEGMENT_PROPERTY_KNOB_INDEX   =   0x7000;    // int (knob index)
public const int HSLITID_SEGMENT_PROPERTY_INSERT_POINT =  0x7001;    // int (insert point index)
public const int HSLITID_INSERT_MATH_INDEX   =   0x7000;    // int(index) 
public const int HSLITID_TRANSLATE_CX     =            0x7000;    // long
public const int HSLITID_TRANSLATE_CY      =           0x7001;    // long
public const int HSLITID_ROTATE_DELTA       =          0x7000;    // double
public const int HSLITID_GROUP_INDEX =   0x7000;    // int(shape current index)
public const int HSLITID_ITEM_INDEX  =  0x7001;    // int(selected item index)
public const int HSLITID_IMAGE_PROPERTY_BRIGHTNESS = 0x7000;    // int(brightness)
public const int HSLITID_IMAGE_PROPERTY_CONTRAST = 0x7001;    // int(contrast)
public const int HSLITID_IMAGE_PROPERTY_ART_EFFECT_INDEX = 0x7002;    // int(art effect)
public const int HSLITID_PATH_NAMES  =  0x7000;    // VectorT <string> (일반적인 WIN32 경로들) 
public const int HSLITID_READ_ONLY  =  0x7001;    // int(읽기 전용 파일 여부) 
public const int HSLITID_FILE_CLONE  =  0x7002;    // int(파일 복사 여부)
public const int HSLITID_EMBED  =  0x7003;    // int(내적 참조 여부)
public const int HSLITID_LINE_WIDTH  =  0x7000;    // int 굵기값 HwpUnit
public const int HSLITID_DASH_STYLE = 0x7000;    // int 선 종류
/// <summary>
/// Start and end arrows with their sizes take 0x7000 to 0x7003 within HSLSETID_ARROW.
/// </summary>
public const int HSLITID_ST_ARROW = 0x7000;    // int 시작 화살표 모양 index - see Hsl.AlignStyle
public const int HSLITID_ED_ARROW = 0x7001;
public const int HSLITID_ST_ARROW_SIZE = 0x7002;
public const int HSLITID_ED_ARROW_SIZE = 0x7003;
public const int HSLITID_ALIGN_STYLE = 0x7000;
public const int HSLITID_ALIGN_MODE = 0x7000;
public const int HSLITID_ORDER_STYLE = 0x7000;
public const int HSLITID_ORDER_OFFSET = 0x7001;
public const int HSLITID_VAL = 0x7000;

//공통 "도형/설정"
public const int HSLITID_SHAPE_TYPE = 0x7000;    // int path type
public const int HSLITID_TEXT_PEN_PROPERTIES  =   0x7000;    // TextPenDesc 글자가 섞여 있을 때 쓰이는 펜의 집합 데이터
public const int HSLITID_REMOVE_EFFECT_STYLE =   0x7001;    // int(remove effect style)
public const int HSLITID_USER_CATALOG_NAME   =   0x7000;    // int(user catalog의 이름)
public const int HSLITID_USER_CATALOG_PATH  =  0x7001;    // int(user catalog의 경로)
public const int HSLITID_USER_CATALOG_UI_INDEX  =  0x7002;    // int(user catalog의 UI 인덱스)

//도형 삽입시 " 타입 도형/설정 " (이 속성은 C/S 구간을 넘어갈 경우 간편하게 삽입할 수 있도록 한다)
public const int HSLITID_INSERT_SHAPE_TYPE  =   0x7000;    // int 
public const int HSLITID_INSERT_SHAPE_CENTER_X   =   0x7001;    // int 
public const int HSLITID_INSERT_SHAPE_CENTER_Y  =  0x7002;    // int 
public const int HSLITID_INSERT_SHAPE_WIDTH     =   0x7003;    // int 
public const int HSLITID_INSERT_SHAPE_HEIGHT    =   0x7004;    // int 
public const int HSLITID_INSERT_SHAPE_TEXT_TYPE =  0x7005;    // int(Br::BorderFillTextType) (line, 일반, 펜, 굵기, 도형(모두))
public const int HSLITID_INSERT_SHAPE_IS_START_ARROW  =  0x7006;    // int(Br::BorderFillTextType) (line, 일반, 펜, 굵기, 도형(모두))
public const int HSLITID_INSERT_SHAPE_IS_END_ARROW      =   0x7007;    // int(Br::BorderFillTextType) (line, 일반, 펜, 굵기, 도형(모두))
public const int HSLSETID_INSERT_IMAGE   =   0x00000803;   // Insert Image Attribute
public const int HSLSETID_SHAPE_TRANSFORMATION                        =  0x00000804;

//그림 삽입시 "이미지 특성" (이 속성은 C/S 구간을 넘어갈 경우 간편하게 삽입할 수 있도록 한다)
public const int HSLITID_INSERT_IMAGE_INFO                                      =  0x7000;
public const int HSLITID_INSERT_IMAGE_WIDTH                                     =  0x7001;
public const int HSLITID_INSERT_IMAGE_HEIGHT                                    =  0x7002;
public const int HSLITID_INSERT_IMAGE_APPLY_PLACEHOLDER  = 0x7003;    // HNCBOOL(플레이스홀더 적용 여부)

//도형 겍체 변경 "모양 및 크기 방향"
public const int HSLITID_SHAPE_TRANSFORMATION_WIDTH                           =   0x7000; 
public const int HSLITID_SHAPE_TRANSFORMATION_HEIGHT                          =   0x7001;
public const int HSLITID_SHAPE_TRANSFORMATION_TRANSLATE                       =   0x7002;
public const int HSLITID_SHAPE_TRANSFORMATION_ROTATE_VAL                      =   0x7003;
public const int HSLITID_SHAPE_TRANSFORMATION_ROTATE_NORMAL                   =  0x7004;
public const int HSLITID_SHAPE_TRANSFORMATION_FLIP                            =   0x7005;
public const int HSLITID_INSERT_CHART_TITLE_CONTENT     =   0x7000;    // int 
public const int HSLITID_INSERT_CHART_TITLE_FONT_NAME   =   0x7001;    // int 
public const int HSLITID_INSERT_CHART_TITLE_FONT_SIZE   =   0x7002;    // int 
public const int HSLITID_INSERT_CHART_TITLE_FONT_BOLD   =   0x7003;    // int 
public const int HSLITID_INSERT_CHART_TITLE_FONT_ITALIC  =   0x7004;    // int 
public const int HSLITID_INSERT_CHART_TITLE_FONT_UNDERLINE   =   0x7005;    // int 
public const int HSLITID_INSERT_CHART_TITLE_FONT_COLOR  =  0x7006;    // int 
public const int HSLITID_INSERT_DIAGRAM_POINTS   =   0x7000;    // VectorT<long>
public const int HSLITID_INSERT_DIAGRAM_SELECT_POINT =    0x7001;    // int
public const int HSLITID_INSERT_DIAGRAM_MODEL_ID  =   0x7000;    // int
public const int HSLITID_INSERT_DIAGRAM_PARENT_ID =    0x7001;    // int
public const int HSLITID_INSERT_DIAGRAM_TEXTBODY  =   0x7002;    // HSL.TextBody --  업데이트시에 강제 추가 정보
    }
} // namespace Hcl.Define
