/*
 * Declares the input item ids of HslActSetID, the numeric keys for the values that go with an
 * action. Almost every group starts at 0x7000, the value of HSLITID_ACTION_BEGIN, and counts up by
 * one, so the same number recurs across groups: HSLITID_DASH_STYLE, HSLITID_SHAPE_TYPE and
 * HSLITID_PAGE_CATEGORY are all 0x7000. An item id therefore only has meaning together with the
 * set id of its group. Ids from different groups also cannot both be case labels of one switch,
 * because equal constant labels do not compile. The class holds constants only, with no state or
 * methods.
 */
namespace Hsl.Define
{
    /// <summary>
    /// 문서 속성 ID
    /// </summary>
    public static partial class HslActSetID
    {
        /// <summary>
        /// Group of two, 0x7000 and 0x7001. The groups that follow reuse the same two values, so
        /// the name, not the number, tells which group an id belongs to.
        /// </summary>
        public const int HSLITID_GROUP_INDEX = 0x7000;
        public const int HSLITID_ITEM_INDEX = 0x7001;

        // UI port
        public const int HSLITID_COMMENT_CLIPARD_STRING = 0x7000;
        /// <summary>
        /// Three ids at offsets 0, 1 and 2 from 0x7000. HSLITID_INSERT_LAYOUT_OBJECT_TYPE equals
        /// HSLITID_GROUP_INDEX and HSLITID_COMMENT_CLIPARD_STRING (all 0x7000), so a reader of raw
        /// values must know which group is in use to tell them apart.
        /// </summary>
        public const int HSLITID_INSERT_LAYOUT_OBJECT_TYPE = 0x7000;
        public const int HSLITID_INSERT_LAYOUT_OBJECT_DIRECTION = 0x7001;
        public const int HSLITID_INSERT_LAYOUT_OBJECT_IS_INSERTER = 0x7002;
        /// <summary>
        /// Six consecutive ids, 0x7000 through 0x7005, so a new entry in this group would take
        /// 0x7006.
        /// </summary>
        public const int HSLITID_PATH_NAMES = 0x7000;
        public const int HSLITID_READ_ONLY = 0x7001;
        public const int HSLITID_FILE_CLONE = 0x7002;
        public const int HSLITID_EMBED = 0x7003;
        public const int HSLITID_SHOW_ONLY = 0x7004;
        public const int HSLITID_ISLAUNCHER = 0x7005;
        /// <summary>
        /// Single-id group whose only entry sits at the base value 0x7000.
        /// </summary>
        public const int HSLITID_DASH_STYLE = 0x7000;
        /// <summary>
        /// Start and end arrows are interleaved by kind. The two arrow ids take 0x7000 and 0x7001
        /// and the two size ids take 0x7002 and 0x7003, so each end entry is its start entry plus
        /// one.
        /// </summary>
        public const int HSLITID_ST_ARROW = 0x7000;
        public const int HSLITID_ED_ARROW = 0x7001;
        public const int HSLITID_ST_ARROW_SIZE = 0x7002;
        public const int HSLITID_ED_ARROW_SIZE = 0x7003;
        /// <summary>
        /// HSLITID_ALIGN_STYLE and HSLITID_ALIGN_MODE on the next line are separate single-id
        /// groups, and both hold 0x7000.
        /// </summary>
        public const int HSLITID_ALIGN_STYLE = 0x7000;
        public const int HSLITID_ALIGN_MODE = 0x7000;
        /// <summary>
        /// Style is at the base value and offset at base plus one.
        /// </summary>
        public const int HSLITID_ORDER_STYLE = 0x7000;
        public const int HSLITID_ORDER_OFFSET = 0x7001;
        /// <summary>
        /// Thirteen ids, 0x7000 through 0x700C, with no gaps. The position and size of the opened
        /// media sit at offsets 4 to 7: X 0x7004, Y 0x7005, WIDTH 0x7006, HEIGHT 0x7007.
        /// </summary>
        public const int HSLITID_MULTIMEDIA_OPEN_FILENAME = 0x7000;
        public const int HSLITID_MULTIMEDIA_OPEN_LINKFILE = 0x7001;
        public const int HSLITID_MULTIMEDIA_OPEN_CLICKBY = 0x7002;
        public const int HSLITID_MULTIMEDIA_OPEN_MEDIA_TYPE = 0x7003;
        public const int HSLITID_MULTIMEDIA_OPEN_X = 0x7004;
        public const int HSLITID_MULTIMEDIA_OPEN_Y = 0x7005;
        public const int HSLITID_MULTIMEDIA_OPEN_WIDTH = 0x7006;
        public const int HSLITID_MULTIMEDIA_OPEN_HEIGHT = 0x7007;
        /// <summary>
        /// The page and shape pointers follow the geometry at 0x7008 and 0x7009.
        /// </summary>
        public const int HSLITID_MULTIMEDIA_OPEN_PAGE_PTR = 0x7008;
        public const int HSLITID_MULTIMEDIA_OPEN_SHAPE_PTR = 0x7009;
        /// <summary>
        /// 0x700A is base plus 10, the eleventh entry. HSLITID_MULTIMEDIA_OPEN_FILENAME2 is
        /// therefore separated from HSLITID_MULTIMEDIA_OPEN_FILENAME (0x7000) by the whole geometry
        /// and pointer block.
        /// </summary>
        public const int HSLITID_MULTIMEDIA_OPEN_FILENAME2 = 0x700A;
        public const int HSLITID_MULTIMEDIA_OPEN_IMAGE_PATH = 0x700B;
        public const int HSLITID_MULTIMEDIA_OPEN_APPLY_PLACEHOLDER = 0x700C;

        //Multimedia
        public const int HSLITID_MULTIMEDIA_TYPE = 0x7000;
        /// <summary>
        /// This group has nine ids, 0x7000 to 0x7008, starting with HSLITID_MULTIMEDIA_TYPE on the
        /// line above.
        /// </summary>
        public const int HSLITID_MULTIMEDIA_PATH = 0x7001;
        /// <summary>
        /// Placement is given as four edges, LEFT, TOP, RIGHT and BOTTOM at 0x7002 to 0x7005. The
        /// open-media group instead uses X, Y, WIDTH and HEIGHT.
        /// </summary>
        public const int HSLITID_MULTIMEDIA_LEFT = 0x7002;
        public const int HSLITID_MULTIMEDIA_TOP = 0x7003;
        public const int HSLITID_MULTIMEDIA_RIGHT = 0x7004;
        public const int HSLITID_MULTIMEDIA_BOTTOM = 0x7005;
        public const int HSLITID_MULTIMEDIA_SCALE_MODE = 0x7006;
        /// <summary>
        /// Trim start and end are the last two entries, 0x7007 and 0x7008. They are distinct from
        /// HSLITID_TRIM_MEDIA_START_TIME and HSLITID_TRIM_MEDIA_END_TIME, which restart at 0x7000
        /// in their own group.
        /// </summary>
        public const int HSLITID_MULTIMEDIA_TRIM_START = 0x7007;
        public const int HSLITID_MULTIMEDIA_TRIM_END = 0x7008;

        //ShapeType
        public const int HSLITID_SHAPE_TYPE = 0x7000;

        //MasterShape
        public const int HSLITID_IS_MASTER = 0x7000;
        /// <summary>
        /// Continues the group begun by HSLITID_IS_MASTER (0x7000): the name is at 0x7001, the
        /// plural names at 0x7002 and the page pointer at 0x7003.
        /// </summary>
        public const int HSLITID_MASTER_NAME = 0x7001;
        public const int HSLITID_MASTER_NAMES = 0x7002;
        public const int HSLITID_MASTER_NAME_PAGE_PTR = 0x7003;

        //Add Table
        public const int HSLITID_ADD_TABLE_ROWCOUNT = 0x7000;
        /// <summary>
        /// Nine ids, 0x7000 to 0x7008. Row and column counts come first, then the page pointer,
        /// then the X, Y, WIDTH, HEIGHT box at 0x7003 to 0x7006, then a text-edit entry, with the
        /// shape pointer last.
        /// </summary>
        public const int HSLITID_ADD_TABLE_COLCOUNT = 0x7001;
        public const int HSLITID_ADD_TABLE_PAGE_PTR = 0x7002;
        public const int HSLITID_ADD_TABLE_X = 0x7003;
        public const int HSLITID_ADD_TABLE_Y = 0x7004;
        public const int HSLITID_ADD_TABLE_WIDTH = 0x7005;
        public const int HSLITID_ADD_TABLE_HEIGHT = 0x7006;
        public const int HSLITID_ADD_TABLE_IS_TEXTEDIT = 0x7007;
        public const int HSLITID_ADD_TABLE_SHAPE_PTR = 0x7008;

        //Row col
        public const int HSLITID_ROW_COUNT = 0x7000;
        /// <summary>
        /// Offsets run 0x7000 and 0x7001, then jump to 0x7003. Because 0x7002 is not assigned in
        /// this group, its seven names span eight offsets.
        /// </summary>
        public const int HSLITID_COL_COUNT = 0x7001;
        public const int HSLITID_ROW_CHECK = 0x7003;
        public const int HSLITID_COL_CHECK = 0x7004;
        /// <summary>
        /// Three selection counters at 0x7005 to 0x7007 follow the row and column check entries.
        /// </summary>
        public const int HSLITID_SELECT_CELL_COUNT = 0x7005;
        public const int HSLITID_SELECT_CELLROW_COUNT = 0x7006;
        public const int HSLITID_SELECT_CELLCOL_COUNT = 0x7007;

        //pageinfo
        public const int HSLITID_PAGE_CATEGORY = 0x7000;
        /// <summary>
        /// Width and height sit at 0x7001 and 0x7002, directly after the category at 0x7000.
        /// </summary>
        public const int HSLITID_PAGE_WIDTH = 0x7001;
        public const int HSLITID_PAGE_HEIGHT = 0x7002;
        public const int HSLITID_SLIDE_PAGE_DIRECTION = 0x7003;
        public const int HSLITID_HANDOUT_NOTE_PAGE_DIRECTION = 0x7004;
        public const int HSLITID_SLIDE_PAGE_START_NUMBER = 0x7005;
        /// <summary>
        /// Last entry of the seven-id page group, 0x7000 to 0x7006.
        /// </summary>
        public const int HSLITID_SET_DEFAULT_PAPER_SIZE = 0x7006;

        //themefont
        public const int HSLITID_THEME_FONT_NAME = 0x7000;
        /// <summary>
        /// Theme fonts come in major/minor pairs for EA, LATIN and CS, after the name at 0x7000.
        /// Major entries sit at odd offsets (EA 0x7001, LATIN 0x7003, CS 0x7005), and each minor
        /// entry takes the even offset right after its major.
        /// </summary>
        public const int HSLITID_THEME_FONT_EA_MAJOR = 0x7001;
        public const int HSLITID_THEME_FONT_EA_MINOR = 0x7002;
        public const int HSLITID_THEME_FONT_LATIN_MAJOR = 0x7003;
        public const int HSLITID_THEME_FONT_LATIN_MINOR = 0x7004;
        public const int HSLITID_THEME_FONT_CS_MAJOR = 0x7005;
        public const int HSLITID_THEME_FONT_CS_MINOR = 0x7006;

        //document info
        public const int HSLITID_DOCUMENT_INFO_FILE_PATH = 0x7000;
        /// <summary>
        /// Document information is the longest unbroken group here: 33 ids, 0x7000 through 0x7020.
        /// </summary>
        public const int HSLITID_DOCUMENT_INFO_DOC_VERSION = 0x7001;
        public const int HSLITID_DOCUMENT_INFO_TITLE = 0x7002;
        public const int HSLITID_DOCUMENT_INFO_SUBJECT = 0x7003;
        public const int HSLITID_DOCUMENT_INFO_WRITER = 0x7004;
        public const int HSLITID_DOCUMENT_INFO_ADMIN = 0x7005;
        public const int HSLITID_DOCUMENT_INFO_COMPANY = 0x7006;
        public const int HSLITID_DOCUMENT_INFO_CATEGORY = 0x7007;
        public const int HSLITID_DOCUMENT_INFO_KEYWORD = 0x7008;
        public const int HSLITID_DOCUMENT_INFO_MEMO = 0x7009;
        /// <summary>
        /// Create and modify dates are at 0x700A and 0x700B, followed by the last-modified-by entry
        /// at 0x700C.
        /// </summary>
        public const int HSLITID_DOCUMENT_INFO_CREATE_DATE = 0x700A;
        public const int HSLITID_DOCUMENT_INFO_MODIFY_DATE = 0x700B;
        public const int HSLITID_DOCUMENT_INFO_LAST_MODIFIED_BY = 0x700C;
        /// <summary>
        /// Entries for slides, hidden slides, words, paragraphs, memo objects, media objects, slide
        /// notes and outline content fill 0x700D to 0x7014 in that order.
        /// </summary>
        public const int HSLITID_DOCUMENT_INFO_SLIDE_PAGE = 0x700D;
        public const int HSLITID_DOCUMENT_INFO_HIDE_SLIDE_PAGE = 0x700E;
        public const int HSLITID_DOCUMENT_INFO_WORD = 0x700F;
        public const int HSLITID_DOCUMENT_INFO_PARA = 0x7010;
        public const int HSLITID_DOCUMENT_INFO_MEMO_OBJECT = 0x7011;
        public const int HSLITID_DOCUMENT_INFO_MEDIA_OBJECT = 0x7012;
        public const int HSLITID_DOCUMENT_INFO_SLIDE_NOTE = 0x7013;
        public const int HSLITID_DOCUMENT_INFO_OUTLINE_CONTENT = 0x7014;
        /// <summary>
        /// CCL entries take 0x7015 to 0x7018 and KOGL entries take 0x7019 to 0x701C, four each. The
        /// CCL national name sits at 0x701F, not next to the CCL national code at 0x7018.
        /// </summary>
        public const int HSLITID_DOCUMENT_INFO_CCL_DOCUMENT = 0x7015;
        public const int HSLITID_DOCUMENT_INFO_CCL_COMMERCIAL = 0x7016;
        public const int HSLITID_DOCUMENT_INFO_CCL_MODIFY = 0x7017;
        public const int HSLITID_DOCUMENT_INFO_CCL_NATIONALCODE = 0x7018;
        public const int HSLITID_DOCUMENT_INFO_KOGL_DOCUMENT = 0x7019;
        public const int HSLITID_DOCUMENT_INFO_KOGL_COMMERCIAL = 0x701A;
        public const int HSLITID_DOCUMENT_INFO_KOGL_MODIFY = 0x701B;
        public const int HSLITID_DOCUMENT_INFO_KOGL_LASTSETTING = 0x701C;
        /// <summary>
        /// Theme names and slide page names at 0x701D and 0x701E sit between the KOGL block and the
        /// CCL national name.
        /// </summary>
        public const int HSLITID_DOCUMENT_INFO_THEME_NAMES = 0x701D;
        public const int HSLITID_DOCUMENT_INFO_SLIDE_PAGE_NAMES = 0x701E;
        public const int HSLITID_DOCUMENT_INFO_CCL_NATIONAL_NAME = 0x701F;
        /// <summary>
        /// 0x7020 is base plus 32, making this the 33rd entry and the end of the group, so a new
        /// document-info id would take 0x7021.
        /// </summary>
        public const int HSLITID_DOCUMENT_INFO_APP_VERSION = 0x7020;

        //design file
        public const int HSLITID_DESIGN_FILE_PATH = 0x7000;
        /// <summary>
        /// Two-id group: the path is at 0x7000 and the page pointers at 0x7001.
        /// </summary>
        public const int HSLITID_DESIGN_FILE_PAGE_PTRS = 0x7001;

        //cclmark
        public const int HSLITID_CCLMARK_PERMIT_COMMERCIAL = 0x7000;
        /// <summary>
        /// CCL mark settings, six ids from 0x7000 to 0x7005.
        /// </summary>
        public const int HSLITID_CCLMARK_PERMIT_MODIFY = 0x7001;
        public const int HSLITID_CCLMARK_LICENSE_COUNTRY = 0x7002;
        public const int HSLITID_CCLMARK_SHOW_IMAGE_TEXT = 0x7003;
        public const int HSLITID_CCLMARK_IMAGE_SIZE = 0x7004;
        public const int HSLITID_CCLMARK_LICENSE_COUNTRY_NAME = 0x7005;

        //koglmark internal version
        public const int HSLITID_KOGLMARK_PERMIT_COMMERCIAL = 0x7000;
        /// <summary>
        /// The KOGL mark group shares three offsets with the CCL mark group: permit commercial
        /// 0x7000, permit modify 0x7001 and show image text 0x7003. At 0x7002 it has language where
        /// CCL has license country, at 0x7004 image type where CCL has image size, and it has no
        /// 0x7005.
        /// </summary>
        public const int HSLITID_KOGLMARK_PERMIT_MODIFY = 0x7001;
        public const int HSLITID_KOGLMARK_LANGUAGE = 0x7002;
        public const int HSLITID_KOGLMARK_SHOW_IMAGE_TEXT = 0x7003;
        public const int HSLITID_KOGLMARK_IMAGE_TYPE = 0x7004;

        //auto fill
        public const int HSLITID_AUTO_FILL_SECTION = 0x7000;
        /// <summary>
        /// The auto-fill section is at 0x7000 and the item at 0x7001.
        /// </summary>
        public const int HSLITID_AUTO_FILL_ITEM = 0x7001;

        /// <summary>
        /// Braille conversion uses code 0x7000, font size 0x7001 and font name 0x7002. These are
        /// separate from the HNCITID_BRAILLE_* ids of this class, which start at 0x7001.
        /// </summary>
        public const int HSLITID_BRAILLE_CONVERT_CODE = 0x7000;
        public const int HSLITID_BRAILLE_CONVERT_FONT_SIZE = 0x7001;
        public const int HSLITID_BRAILLE_CONVERT_FONT_NAME = 0x7002;

        /// <summary>
        /// Eight status-bar entries, 0x7000 to 0x7007, ending with the add-on count.
        /// </summary>
        public const int HSLITID_STATUSBAR_PAGE_INFO = 0x7000;
        public const int HSLITID_STATUSBAR_MASTER_NAME = 0x7001;
        public const int HSLITID_STATUSBAR_VIEW_MODE = 0x7002;
        public const int HSLITID_STATUSBAR_ZOOM_FIT = 0x7003;
        public const int HSLITID_STATUSBAR_ZOOM_SLIDER = 0x7004;
        public const int HSLITID_STATUSBAR_ZOOM_DLG = 0x7005;
        public const int HSLITID_STATUSBAR_SLIDE_NOTE_VIEW = 0x7006;
        public const int HSLITID_STATUSBAR_ADDON_COUNT = 0x7007;
        /// <summary>
        /// HSLITID_INSERT_STRING follows the status-bar entries but starts a new single-id group at
        /// 0x7000, so it shares its value with HSLITID_STATUSBAR_PAGE_INFO.
        /// </summary>
        public const int HSLITID_INSERT_STRING = 0x7000;

        /// <summary>
        /// Six trim-media ids, 0x7000 to 0x7005: start time, end time, current time and duration,
        /// then title and path.
        /// </summary>
        public const int HSLITID_TRIM_MEDIA_START_TIME = 0x7000;
        public const int HSLITID_TRIM_MEDIA_END_TIME = 0x7001;
        public const int HSLITID_TRIM_MEDIA_CURRENT_TIME = 0x7002;
        public const int HSLITID_TRIM_MEDIA_DURATION = 0x7003;
        public const int HSLITID_TRIM_MEDIA_TITLE = 0x7004;
        public const int HSLITID_TRIM_MEDIA_PATH = 0x7005;

        /// <summary>
        /// Theme application uses file path, UI index, page pointers and a new-document entry at
        /// 0x7000 to 0x7003.
        /// </summary>
        public const int HSLITID_APPLY_THEME_FILE_PATH = 0x7000;
        public const int HSLITID_APPLY_THEME_UI_INDEX = 0x7001;
        public const int HSLITID_APPLY_THEME_PAGE_PTRS = 0x7002;
        public const int HSLITID_APPLY_THEME_NEW_DOCUMENT = 0x7003;

        //Apply Background(HncOffice 호환 )
        public const int HSLITID_APPLY_BACKGROUND_PAGE_PTR = 0x7000;
        /// <summary>
        /// The page pointer is at 0x7000 and the background index at 0x7001.
        /// </summary>
        public const int HSLITID_APPLY_BACKGROUND_INDEX = 0x7001;

        public const int HSLITID_APPLY_COLORSCHEME = 0x7000; /**<\~korean 적용할 색상 방안따라 갱신할 master slide shape 들의 ptr 묶음 move from 3246, 3247*/
        public const int HSLITID_APPLY_THEME_COLOR_PAGE_PTRS = 0x7001; /**<\~korean 적용할 master slide shape 들의 ptr 묶음 move from 3246, 3247*/
        /// <summary>
        /// Hanja and GU conversion entries form a two-id group.
        /// </summary>
        public const int HSLITID_CONVERT_TO_HANGUL_HANJA = 0x7000;
        public const int HSLITID_CONVERT_TO_HANGUL_GU = 0x7001;
        /// <summary>
        /// Symbol insertion uses the string, the font typeface and the selected code string at
        /// 0x7000 to 0x7002.
        /// </summary>
        public const int HSLITID_SYMBOL_STRING = 0x7000;
        public const int HSLITID_FONT_TYPEFACE = 0x7001;
        public const int HSLITID_SELECTED_CODE_STR = 0x7002;

        // AlignShapeSpace
        public const int HSLITID_ALIGN_SHAPE_SPACE_X = 0x7000;
        /// <summary>
        /// Five ids, from X at 0x7000 on the line above to 0x7004: Y, HORIZ, SAME and POSITION
        /// follow X in that order.
        /// </summary>
        public const int HSLITID_ALIGN_SHAPE_SPACE_Y = 0x7001;
        public const int HSLITID_ALIGN_SHAPE_SPACE_HORIZ = 0x7002;
        public const int HSLITID_ALIGN_SHAPE_SPACE_SAME = 0x7003;
        public const int HSLITID_ALIGN_SHAPE_SPACE_POSITION = 0x7004;

        /// <summary>
        /// Single-id group holding the clip-art path at 0x7000.
        /// </summary>
        public const int HSLITID_INSERT_CLIPART_PATH = 0x7000;// comment 걸다. move from 3017, 3018

        /// <summary>
        /// Eight HTML export option ids, 0x7000 to 0x7007, with no gaps.
        /// </summary>
        public const int HSLITID_HTML_OPTION_SLIDE_TYPE = 0x7000;                  /**<\~korean 내보내기 대상 슬라이드 타입 move from 2D2E*/
        public const int HSLITID_HTML_OPTION_RANGE = 0x7001; 						/**<\~korean 내보내기 대상 슬라이드 범위 0x4002은 전체, 0x4003은 현재, 0x4004 임의의 슬라이드쇼 위치 move from 2D2E*/
        public const int HSLITID_HTML_OPTION_RANGE_STRING = 0x7002; 				/**<\~korean 내보내기 대상 슬라이드 범위(string) move from 2D2E*/
        public const int HSLITID_HTML_OPTION_SHOW_CONFIG_INDEX = 0x7003; 			/**<\~korean 임의의 슬라이드쇼 index 1부터 시작. move from 2D2E*/
        public const int HSLITID_HTML_OPTION_FILE_TYPE = 0x7004;                   /**<\~korean 파일형식. move from 2D2E*/
        public const int HSLITID_HTML_OPTION_SCREEN_SIZE = 0x7005; 				/**<\~korean SST용 화면크기 move from 2D2E*/
        public const int HSLITID_HTML_OPTION_SHOWCONFIG_TITLE = 0x7006;			/**<\~korean 임의의 슬라이드쇼 이름 move from 2D2E*/
        public const int HSLITID_HTML_OPTION_PAGE_TOTAL_COUNT = 0x7007;			/**<\~korean 모든 슬라이드(마스터 제외)*/

        //HNCSETID_HTML_SAVE_TITLE  move from 3037
        public const int HSLITID_HTML_SAVE_TITLE = 0x7000;                         /**<\~korean 웹으로 내보내기 문서 타이틀*/

        //HNCSETID_HTML_SAVE_DATA   move from 3038
        public const int HSLITID_HTML_SAVE_DATA_X = 0x7000; 						/**<\~korean 사이즈정보 - x사이즈*/
        /// <summary>
        /// Y at 0x7001 completes the size pair started by HSLITID_HTML_SAVE_DATA_X at 0x7000.
        /// Direction and current page follow at 0x7002 and 0x7003.
        /// </summary>
        public const int HSLITID_HTML_SAVE_DATA_Y = 0x7001; 						/**<\~korean 사이즈정보 - y사이즈*/
        public const int HSLITID_HTML_SAVE_DATA_DIRECTION = 0x7002; 				/**<\~korean 슬라이드 방향 세로0, 가로1*/
        public const int HSLITID_HTML_SAVE_DATA_CURRENT_PAGE = 0x7003;				/**<\~korean 내보내기 할 해당 슬라이드 인덱스*/

        /// <summary>
        /// HTML export entries, 0x7000 to 0x7004. HSLITID_HTML_SAVE_DATA here (0x7003) is a
        /// different id from the HSLITID_HTML_SAVE_DATA_* group, whose members restart at 0x7000.
        /// </summary>
        public const int HSLITID_HTML_PATHNAME = 0x7000; 							/**<\~korean html, slidejs 저장 경로*/
        public const int HSLITID_HTML_TITLE = 0x7001; 								/**<\~korean html title for html page and slidejs setting*/
        public const int HSLITID_HTML_OPTION = 0x7002; 							/**<\~korean 웹으로 내보기 옵션*/
        public const int HSLITID_HTML_SAVE_DATA = 0x7003; 							/**<\~korean html export 파일 설정과 관련한 데이타(XML)*/
        public const int HSLITID_HTML_SHOWCONFIG = 0x7004;							/**<\~korean 임의의 슬라이드쇼(XML)*/


        // ParagraphGap - nonstyle
        // ScreenZoom - nonstyle
        public const int HSLITID_PARAGRAPH_CHANGEDFLAG = 0x7000;
        /// <summary>
        /// In the paragraph gap group the changed flag is at 0x7000 on the line above. Line gap,
        /// top gap, bottom gap and align type follow at 0x7001 to 0x7004.
        /// </summary>
        public const int HSLITID_PARAGRAPH_LINEGAP = 0x7001;
        public const int HSLITID_PARAGRAPH_PARATOPGAP = 0x7002;
        public const int HSLITID_PARAGRAPH_PARABOTTOMGAP = 0x7003;
        public const int HSLITID_PARAGRAPH_ALIGN_TYPE = 0x7004;
        /// <summary>
        /// The screen-zoom group starts its own numbering at 0x7000, so its values overlap the
        /// paragraph ones although both sit under the same heading. It has six ids, 0x7000 to
        /// 0x7005.
        /// </summary>
        public const int HSLITID_SCREEN_ZOOM_USERFOCUS = 0x7000;
        public const int HSLITID_SCREEN_ZOOM_ZOOMMODE = 0x7001;
        public const int HSLITID_SCREEN_ZOOM_USERZOOM = 0x7002;
        public const int HSLITID_SCREEN_ZOOM_VIEWSTYLE = 0x7003;
        public const int HSLITID_SCREEN_ZOOM_CUSTOM_DLG = 0x7004;
        public const int HSLITID_SCREEN_ZOOM_IS_PRESENTER = 0x7005;

        //HNCSETID_LOBBY
        public const int HSLITID_LOBBY_STYLE = 0x7000;
        /// <summary>
        /// Lobby entries: style 0x7000, show-again 0x7001, path 0x7002 and theme index 0x7003.
        /// </summary>
        public const int HSLITID_LOBBY_SHOW_AGAIN = 0x7001;
        public const int HSLITID_LOBBY_PATH = 0x7002;
        public const int HSLITID_LOBBY_THEMEINDEX = 0x7003;

        // HslSetID에서 레이아웃관련 액션을 추가해서 변경함(UG_30_19_02_23_PPT이벤트_2.1)
        public const int HSLITID_LAYOUT_TYPE = 0x7000; /**<\~korean 슬라이드 레이아웃 형식*/
        /// <summary>
        /// Layout group: the type is at 0x7000 and the page pointer at 0x7001.
        /// </summary>
        public const int HSLITID_LAYOUT_PAGE_PTR = 0x7001;  /**<\~korean 슬라이드 레이아웃 Parent Shape Object (ptr)*/

        //HSLSETID_RECENT_CODE
        public const int HSLITID_RECENT_CODE_STRING = 0x7000;

        // 타 프레젠테이션의 슬라이드쇼 실행관련 입니다.
        public const int HSLITID_SHOW_SYNC_ABSOULT = 0x7000; // false : 동기화, true(default) : 절대경로.
        public const int HSLITID_SHOW_SYNC_IS_QUIT_SHOW = 0x7001; // 실행중인 슬라이드쇼를 강제로 종료할 것인지.

        // InsertImage - nonstyle
        public const int HSLITID_INSERT_IMAGE_INFO = 0x7000; // SetPath로 Stream에 넣어준 이미지 정보. 
        /// <summary>
        /// The image placement box, X, Y, WIDTH and HEIGHT, takes 0x7001 to 0x7004, after the image
        /// info at 0x7000.
        /// </summary>
        public const int HSLITID_INSERT_IMAGE_X = 0x7001;
        public const int HSLITID_INSERT_IMAGE_Y = 0x7002;
        public const int HSLITID_INSERT_IMAGE_WIDTH = 0x7003;
        public const int HSLITID_INSERT_IMAGE_HEIGHT = 0x7004;
        /// <summary>
        /// The placeholder entry, page pointer and shape pointer follow at 0x7005 to 0x7007. The
        /// multi-image option closes the group at 0x7008.
        /// </summary>
        public const int HSLITID_INSERT_IMAGE_APPLY_PLACEHOLDER = 0x7005;
        public const int HSLITID_INSERT_IMAGE_PAGE_PTR = 0x7006;
        public const int HSLITID_INSERT_IMAGE_SHAPE_PTR = 0x7007;
        public const int HSLITID_INSERT_IMAGE_OPTION_MULTI_IMAGE = 0x7008; // multi image. 예) PICTURE, PLACEHOLDER.
        // SetupCopyProperty
        public const int HSLITID_COPY_PROPERTY_TEXT = 0x7000;
        //HSLSETID_CD_PACKAGE_INFO
        public const int HSLITID_CD_PACKAGE_ITEMS = 0x7000;
        /// <summary>
        /// CD package group, 0x7000 to 0x7006. Items come first, then destroy pointers, link-file
        /// inclusion, type, password, file name and folder location.
        /// </summary>
        public const int HSLITID_CD_PACKAGE_DESTROY_PTRS = 0x7001;
        public const int HSLITID_CD_PACKAGE_INCLUDE_LINK_FILE = 0x7002;
        public const int HSLITID_CD_PACKAGE_TYPE = 0x7003;
        public const int HSLITID_CD_PACKAGE_PASSWORD = 0x7004;
        public const int HSLITID_CD_PACKAGE_FILE_NAME = 0x7005;
        public const int HSLITID_CD_PACKAGE_FOLDER_LOCATION = 0x7006;

        //HNCSETID_ANIMATION_ETC
        public const int HSLITID_ANIMATION_ETC_IS_TEXT = 0x7000;
        /// <summary>
        /// This animation group has eleven ids, 0x7000 to 0x700A, where 0x700A is base plus 10.
        /// </summary>
        public const int HSLITID_ANIMATION_ETC_IS_GROUP = 0x7001;
        public const int HSLITID_ANIMATION_ETC_PREVIEW = 0x7002;
        public const int HSLITID_ANIMATION_ETC_CMD = 0x7003;
        public const int HSLITID_ANIMATION_ETC_CAPTION = 0x7004;
        public const int HSLITID_ANIMATION_ETC_SELECT_INDEX = 0x7005;
        public const int HSLITID_ANIMATION_ETC_ITEM_COUNT = 0x7006;
        public const int HSLITID_ANIMATION_ETC_IS_MODIFY = 0x7007;
        public const int HSLITID_ANIMATION_ETC_SHAPE_ID = 0x7008;
        public const int HSLITID_ANIMATION_ETC_IS_ADD = 0x7009;
        public const int HSLITID_ANIMATION_ETC_IS_LIVEPREVIEW = 0x700A;

        //HSLSETID_RUN_SHOW_VIEWER
        public const int HSLITID_RUN_SHOW_VIEWER_PATH = 0x7000;
        /// <summary>
        /// The viewer path is at 0x7000 and the CD-package entry at 0x7001.
        /// </summary>
        public const int HSLITID_RUN_SHOW_VIEWER_IS_CD_PACKAGE = 0x7001;

        //HNCSETID_PRINT_COMMAND
        public const int HSLITID_PRINT_COMMAND_FILE_PATH = 0x7000;
        /// <summary>
        /// The print command uses file path, target, note line and color type at 0x7000 to 0x7003.
        /// </summary>
        public const int HSLITID_PRINT_COMMAND_TARGET = 0x7001;
        public const int HSLITID_PRINT_COMMAND_NOTE_LINE = 0x7002;
        public const int HSLITID_PRINT_COMMAND_COLOR_TYPE = 0x7003;

        //HNCSETID_PRINT_DOCUMENT
        public const int HSLITID_PRINT_DOCUMENT_ISDIRECT = 0x7000;
        /// <summary>
        /// The print document group has the direct entry at 0x7000, the PDF entry at 0x7001 and the
        /// printer name at 0x7002.
        /// </summary>
        public const int HSLITID_PRINT_DOCUMENT_ISPDF = 0x7001;
        public const int HSLITID_PRINT_DOCUMENT_PRINTER_NAME = 0x7002;

        //HNCSETID_INSERT_MULTI_IMAGE
        public const int HSLITID_INSERT_MULTI_IMAGE_TYPE = 0x7000;            /**<\~korean 이미지 타입 이미지 0, 플레이스 홀더 1*/
        public const int HSLITID_INSERT_MULTI_IMAGE_COUNT_TYPE = 0x7001;    /**<\~korean 일반 이미지 삽입 타입 한개 0, 여러개 1*/

        //HNCSETID_ANIMATION_EVENT_TIMING
        public const int HSLITID_ANIMATION_EVENT_TIMING_START_BY = 0x7000;
        /// <summary>
        /// Fourteen timing ids, 0x7000 to 0x700d, written with lowercase hex digits from 0x700a on.
        /// C# reads 0x700a and 0x700A as the same value, 28682 in decimal.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_TIMING_DELAY = 0x7001;
        public const int HSLITID_ANIMATION_EVENT_TIMING_IS_USE_PLAYTIME = 0x7002;
        public const int HSLITID_ANIMATION_EVENT_TIMING_DURATION_TYPE = 0x7003;
        /// <summary>
        /// A type entry comes right before its value for duration (0x7003 then 0x7004) and for
        /// repeat (0x7007 then 0x7008). The repeat on/off entry sits at 0x7006.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_TIMING_DURATION = 0x7004;
        public const int HSLITID_ANIMATION_EVENT_TIMING_IS_SPEED = 0x7005;
        public const int HSLITID_ANIMATION_EVENT_TIMING_IS_REPEAT = 0x7006;
        public const int HSLITID_ANIMATION_EVENT_TIMING_REPEAT_TYPE = 0x7007;
        public const int HSLITID_ANIMATION_EVENT_TIMING_REPEAT = 0x7008;
        public const int HSLITID_ANIMATION_EVENT_TIMING_IS_CLICK_BY_SHAPE = 0x7009;
        public const int HSLITID_ANIMATION_EVENT_TIMING_CLICK_BY_SHAPE_ID = 0x700a;
        public const int HSLITID_ANIMATION_EVENT_TIMING_IS_REVERSE = 0x700b;
        public const int HSLITID_ANIMATION_EVENT_TIMING_IS_REVERSE_ENABLE = 0x700c;
        /// <summary>
        /// HSLITID_ANIMATION_EVENT_PREVIEW lacks TIMING in its name but takes the next timing
        /// offset, 0x700d, so it is numbered within this group.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_PREVIEW = 0x700d;

        //HNCSETID_ANIMATION_EVENT_TEXT
        public const int HSLITID_ANIMATION_EVENT_TEXT_PARA_BUILD_TYPE = 0x7000;
        /// <summary>
        /// Text animation group, six ids from 0x7000 to 0x7005.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_TEXT_IS_FILL_LINE = 0x7001;
        public const int HSLITID_ANIMATION_EVENT_TEXT_IS_AUTO = 0x7002;
        public const int HSLITID_ANIMATION_EVENT_TEXT_AUTO = 0x7003;
        public const int HSLITID_ANIMATION_EVENT_TEXT_IS_LABEL_SHAPE = 0x7004;
        public const int HSLITID_ANIMATION_EVENT_TEXT_IS_REVERSE = 0x7005;

        //HNCSETID_ANIMATION_EVENT_SOUND
        public const int HSLITID_ANIMATION_EVENT_SOUND_TYPE = 0x7000;
        /// <summary>
        /// Sound group: type 0x7000, index 0x7001, file path 0x7002, cache type 0x7003 and file
        /// name 0x7004.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_SOUND_INDEX = 0x7001;
        public const int HSLITID_ANIMATION_EVENT_SOUND_FILE_PATH = 0x7002;
        public const int HSLITID_ANIMATION_EVENT_SOUND_CACHE_TYPE = 0x7003;
        public const int HSLITID_ANIMATION_EVENT_SOUND_FILE_NAME = 0x7004;

        //HNCSETID_ANIMATION_EVENT_EFFECT
        public const int HSLITID_ANIMATION_EVENT_EFFECT_TYPE = 0x7000;
        /// <summary>
        /// The effect group counts up from 0x7000. Bold, italic and underline take 0x7003 to
        /// 0x7005, and the first and second colors take 0x7008 and 0x7009.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_EFFECT_DIRECTION = 0x7001;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_FONT_NAME = 0x7002;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_FONT_STYLE_BOLD = 0x7003;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_FONT_STYLE_ITALIC = 0x7004;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_FONT_STYLE_UNDERLINE = 0x7005;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_FONT_SIZE = 0x7006;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_FONT_SIZE_STYLE = 0x7007;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_COLOR_FIRST = 0x7008;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_COLOR_SECOND = 0x7009;
        /// <summary>
        /// The text-animation entry of the effect is at 0x700a, followed by unit, delay type and
        /// delay at 0x700b to 0x700d.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_EFFECT_IS_TEXT_ANIMATION = 0x700a;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_TEXT_UNIT = 0x700b;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_TEXT_UNIT_DELAY_TYPE = 0x700c;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_TEXT_UNIT_DELAY = 0x700d;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_SOUND = 0x700e;
        /// <summary>
        /// Opacity at 0x700f, scale at 0x7010 and scale target at 0x7011 continue the run after
        /// sound at 0x700e.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_EFFECT_OPACITY = 0x700f;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_SCALE = 0x7010;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_SCALE_TARGET = 0x7011;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_NEW_COLOR_FIRST = 0x4012;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_NEW_COLOR_SECOND = 0x4013;
        public const int HSLITID_ANIMATION_EVENT_EFFECT_ROTATION = 0x7014;
        /// <summary>
        /// HSLITID_ANIMATION_EVENT_TEXT_IS_EXIST_TEXT is named like the text group but numbered in
        /// this effect group, at 0x7015. The text group itself ends at 0x7005.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_TEXT_IS_EXIST_TEXT = 0x7015;

        //HNCSETID_ANIMATION_EVENT_ORDER
        public const int HSLITID_ANIMATION_EVENT_ORDER_IS_UP = 0x7000;
        /// <summary>
        /// Order group: the up entry is at 0x7000 and the base event at 0x7001. Source and target
        /// ids follow at 0x7002 and 0x7003.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_ORDER_BASE_EVENT = 0x7001;
        public const int HSLITID_ANIMATION_EVENT_ORDER_SOURCE_TN_ID = 0x7002;
        public const int HSLITID_ANIMATION_EVENT_ORDER_TARGET_TN_ID = 0x7003;

        // HNCSETID_ANIMATION_EVENT
        public const int HSLITID_ANIMATION_EVENT_TYPE_ID = 0x7000;
        /// <summary>
        /// Animation event group of twelve ids, 0x7000 to 0x700B. EFFECT (0x7004), TIMING (0x7005)
        /// and AUDIO (0x700B) end with the same words as the set ids
        /// HSLSETID_ANIMATION_EVENT_EFFECT, HSLSETID_ANIMATION_EVENT_TIMING and
        /// HSLSETID_ANIMATION_EVENT_AUDIO of this class.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_IS_DISAPPEAR = 0x7001;
        public const int HSLITID_ANIMATION_EVENT_MOTION_PATH_DESC = 0x7002;
        public const int HSLITID_ANIMATION_EVENT_SHAPE_ID = 0x7003;
        public const int HSLITID_ANIMATION_EVENT_EFFECT = 0x7004;
        public const int HSLITID_ANIMATION_EVENT_TIMING = 0x7005;
        public const int HSLITID_ANIMATION_EVENT_TEXT_ANIMATION = 0x7006;
        /// <summary>
        /// Preset class and subtype take 0x7007 and 0x7008. The straight-line and free-path entries
        /// take 0x7009 and 0x700A.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_PRESET_CLASS = 0x7007;
        public const int HSLITID_ANIMATION_EVENT_PRESET_SUBTYPE = 0x7008;
        public const int HSLITID_ANIMATION_EVENT_IS_STRAIGHTLINE = 0x7009;
        public const int HSLITID_ANIMATION_EVENT_IS_FREEPATH = 0x700A;
        public const int HSLITID_ANIMATION_EVENT_AUDIO = 0x700B;

        //HNCSETID_RECORD_SHOW
        public const int HSLITID_RECORD_SHOW_IS_TIME = 0x7000;
        /// <summary>
        /// Record show entries at 0x7000 to 0x7002 cover time, audio and audio enable.
        /// </summary>
        public const int HSLITID_RECORD_SHOW_IS_AUDIO = 0x7001;
        public const int HSLITID_RECORD_SHOW_IS_ENABLE_AUDIO = 0x7002;

        //HNCSETID_NARRATION_AUDIO
        public const int HSLITID_NARRATION_AUDIO_PAGE_INDEX = 0x7000;
        /// <summary>
        /// Narration: the page index is at 0x7000 and the file path at 0x7001.
        /// </summary>
        public const int HSLITID_NARRATION_AUDIO_FILE_PATH = 0x7001;

        // HNCSETID_AUDIO_RECORD
        public const int HSLITID_AUDIO_RECORD_NAME = 0x7000;
        public const int HSLITID_AUDIO_RECORD_FILE_PATH = 0x7001;       // 젝된 오디 파일을 저장 경로

        //HNCSETID_CREATE_MOVIE
        public const int HSLITID_CREATE_MOVIE_IS_RECORD_DATA = 0x7000;
        /// <summary>
        /// Movie creation uses ten ids, 0x7000 to 0x7009. The size is split into WIDTH at 0x7003
        /// and HEIGHT at 0x7004.
        /// </summary>
        public const int HSLITID_CREATE_MOVIE_IS_UNUSE_RECORD = 0x7001;
        public const int HSLITID_CREATE_MOVIE_TIME = 0x7002;
        public const int HSLITID_CREATE_MOVIE_SIZE_WIDTH = 0x7003;
        public const int HSLITID_CREATE_MOVIE_SIZE_HEIGHT = 0x7004;
        /// <summary>
        /// There are two separate paths: the file path at 0x7005 and the document path at 0x7006.
        /// </summary>
        public const int HSLITID_CREATE_MOVIE_FILE_PATH = 0x7005;
        public const int HSLITID_CREATE_MOVIE_DOCUMENT_PATH = 0x7006;
        public const int HSLITID_CREATE_MOVIE_IS_RECORD_SHOW = 0x7007;
        public const int HSLITID_CREATE_MOVIE_IS_SHOW_VIEW = 0x7008;
        public const int HSLITID_CREATE_MOVIE_IS_SPLIT = 0x7009;

        //InsertSlidePage
        public const int HSLITID_INSERT_SLIDE_PAGE_INDEX = 0x7000;	// move from 0x7001
        /// <summary>
        /// Two-id group: the page index is at 0x7000 and the layout pointer at 0x7001.
        /// </summary>
        public const int HSLITID_INSERT_SLIDE_PAGE_LAYOUT_PTR = 0x7001;	// move from 0x7002

        //PageName
        public const int HSLITID_PAGE_NAME = 0x7000;
        /// <summary>
        /// The page name is at 0x7000 and the page pointers at 0x7001.
        /// </summary>
        public const int HSLITID_PAGE_NAME_PAGE_PTRS = 0x7001;

        //Show Background
        public const int HSLITID_SHOW_BACKGROUND_VAL = 0x7000;		// move from 0x7001
        public const int HSLITID_SHOW_BACKGROUND_PAGE_PTRS = 0x4001;	// move from 0x7002

        //InsertShape
        public const int HSLITID_INSERT_SHAPE_TYPE = 0x7000;
        /// <summary>
        /// In the insert shape group 0x7001 is not assigned. After the type at 0x7000, entries
        /// resume at 0x7002 with the page pointer and run to the shape pointer at 0x700C, so twelve
        /// names span thirteen offsets.
        /// </summary>
        public const int HSLITID_INSERT_SHAPE_PAGE_PTR = 0x7002;
        public const int HSLITID_INSERT_SHAPE_X = 0x7003;
        public const int HSLITID_INSERT_SHAPE_Y = 0x7004;
        public const int HSLITID_INSERT_SHAPE_WIDTH = 0x7005;
        public const int HSLITID_INSERT_SHAPE_HEIGHT = 0x7006;
        /// <summary>
        /// Width and height ratios at 0x7007 and 0x7008 sit next to the plain WIDTH and HEIGHT at
        /// 0x7005 and 0x7006.
        /// </summary>
        public const int HSLITID_INSERT_SHAPE_WIDTH_RATIO = 0x7007;
        public const int HSLITID_INSERT_SHAPE_HEIGHT_RATIO = 0x7008;
        /// <summary>
        /// Start and end arrow entries take 0x7009 and 0x700A, with the selection entry at 0x700B.
        /// </summary>
        public const int HSLITID_INSERT_SHAPE_IS_START_ARROW = 0x7009;
        public const int HSLITID_INSERT_SHAPE_IS_END_ARROW = 0x700A;
        public const int HSLITID_INSERT_SHAPE_IS_SELECTION = 0x700B;
        public const int HSLITID_INSERT_SHAPE_SHAPE_PTR = 0x700C;
        //InsertTestObject
        public const int HSLITID_INSERT_TEXT_OBJECT_TYPE = 0x7000;
        /// <summary>
        /// Text object insertion shares the insert shape layout for its first entries: 0x7001
        /// unassigned, page pointer 0x7002, X 0x7003, Y 0x7004, WIDTH 0x7005 and HEIGHT 0x7006. Its
        /// shape pointer is 0x7008, not 0x700C.
        /// </summary>
        public const int HSLITID_INSERT_TEXT_OBJECT_PAGE_PTR = 0x7002;
        public const int HSLITID_INSERT_TEXT_OBJECT_X = 0x7003;
        public const int HSLITID_INSERT_TEXT_OBJECT_Y = 0x7004;
        public const int HSLITID_INSERT_TEXT_OBJECT_WIDTH = 0x7005;
        public const int HSLITID_INSERT_TEXT_OBJECT_HEIGHT = 0x7006;
        public const int HSLITID_INSERT_TEXT_OBJECT_EDITING = 0x7007;
        public const int HSLITID_INSERT_TEXT_OBJECT_SHAPE_PTR = 0x7008;

        //InsertLayout ( ReChanged form 0x4002;)
        public const int HSLITID_INSERT_LAYOUT_INDEX = 0x7000;
        /// <summary>
        /// Layout insertion uses index 0x7000, custom entry 0x7001 and master pointer 0x7002. UI
        /// index and the not-check-exist entry follow at 0x7003 and 0x7004.
        /// </summary>
        public const int HSLITID_INSERT_LAYOUT_IS_CUSTOM = 0x7001;
        public const int HSLITID_INSERT_LAYOUT_MASTER_PTR = 0x7002;
        public const int HSLITID_INSERT_LAYOUT_UI_INDEX = 0x7003;	/* comment에 담은 UI 이름을 추가해서 호출 */
        public const int HSLITID_INSERT_LAYOUT_NOT_CHECK_EXIST = 0x7004;	/* 새로만들기에서 존재하는 Layout 도 새로 추가. */

        //Insert Chart Grid
        public const int HSLITID_INSERT_CHART_ROW_COUNT = 0x7000;
        /// <summary>
        /// Chart grid: row and column counts are at 0x7000 and 0x7001, their labels at 0x7002 and
        /// 0x7003, and the values at 0x7004.
        /// </summary>
        public const int HSLITID_INSERT_CHART_COLUMN_COUNT = 0x7001;
        public const int HSLITID_INSERT_CHART_ROW_LABELS = 0x7002;
        public const int HSLITID_INSERT_CHART_COLUMN_LABELS = 0x7003;
        public const int HSLITID_INSERT_CHART_VALUES = 0x7004;
        /// <summary>
        /// The target cell is given by column index 0x7005 and then row index 0x7006, the reverse
        /// of the row-first order of the counts. The target string and type follow at 0x7007 and
        /// 0x7008.
        /// </summary>
        public const int HSLITID_INSERT_CHART_TARGET_COLUMN_INDEX = 0x7005;
        public const int HSLITID_INSERT_CHART_TARGET_ROW_INDEX = 0x7006;
        public const int HSLITID_INSERT_CHART_TARGET_STRING = 0x7007;
        public const int HSLITID_INSERT_CHART_TARGET_TYPE = 0x7008;

        //Insert Ellipse
        public const int HSLITID_INSERT_ELLIPSE_SHAPE_RECT = 0x7000;
        /// <summary>
        /// The ellipse group has eleven ids: the rect at 0x7000, then the degree and the free-draw
        /// entry.
        /// </summary>
        public const int HSLITID_INSERT_ELLIPSE_SHAPE_DEGREE = 0x7001;
        public const int HSLITID_INSERT_ELLIPSE_SHAPE_IS_FREEDRAW = 0x7002;
        /// <summary>
        /// Each style value comes right after its IS_VALID entry: fill at 0x7003/0x7004, line color
        /// at 0x7005/0x7006 and line width at 0x7007/0x7008. Text color at 0x7009 has no IS_VALID
        /// entry, and the shape id ends the group at 0x700a.
        /// </summary>
        public const int HSLITID_INSERT_ELLIPSE_SHAPE_IS_VALID_FILL_COLOR = 0x7003;
        public const int HSLITID_INSERT_ELLIPSE_SHAPE_FILL_COLOR = 0x7004;
        public const int HSLITID_INSERT_ELLIPSE_SHAPE_IS_VALID_LINE_COLOR = 0x7005;
        public const int HSLITID_INSERT_ELLIPSE_SHAPE_LINE_COLOR = 0x7006;
        public const int HSLITID_INSERT_ELLIPSE_SHAPE_IS_VALID_LINE_WIDTH = 0x7007;
        public const int HSLITID_INSERT_ELLIPSE_SHAPE_LINE_WIDTH = 0x7008;
        public const int HSLITID_INSERT_ELLIPSE_SHAPE_TEXT_COLOR = 0x7009;
        public const int HSLITID_INSERT_ELLIPSE_SHAPE_ID = 0x700a;

        //Insert Line
        public const int HSLITID_INSERT_LINE_START_POINT = 0x7000; // !< HSLITID_INSERT_LINE_START_POINT
        /// <summary>
        /// Line group: start and end points at 0x7000 and 0x7001, their IS_START and IS_END entries
        /// at 0x7002 and 0x7003, and free-draw at 0x7004.
        /// </summary>
        public const int HSLITID_INSERT_LINE_END_POINT = 0x7001;   // !< HSLITID_INSERT_LINE_END_POINT
        public const int HSLITID_INSERT_LINE_IS_START = 0x7002;    // !< HSLITID_INSERT_LINE_IS_START
        public const int HSLITID_INSERT_LINE_IS_END = 0x7003;      // !< HSLITID_INSERT_LINE_IS_END
        public const int HSLITID_INSERT_LINE_IS_FREEDRAW = 0x7004; // !< HSLITID_INSERT_LINE_IS_FREEDRAW
        /// <summary>
        /// Line color and width use the same IS_VALID-then-value pairing as the ellipse group, at
        /// 0x7005 to 0x7008. There is no fill or text color, so the shape id comes at 0x7009.
        /// </summary>
        public const int HSLITID_INSERT_LINE_IS_VALID_LINE_COLOR = 0x7005; // !< HSLITID_INSERT_LINE_IS_VALID_LINE_COLOR
        public const int HSLITID_INSERT_LINE_LINE_COLOR = 0x7006; // !< HSLITID_INSERT_LINE_LINE_COLOR
        public const int HSLITID_INSERT_LINE_IS_VALID_LINE_WIDTH = 0x7007; // !< HSLITID_INSERT_LINE_IS_VALID_LINE_WIDTH
        public const int HSLITID_INSERT_LINE_LINE_WIDTH = 0x7008;  // !< HSLITID_INSERT_LINE_LINE_WIDTH
        public const int HSLITID_INSERT_LINE_SHAPE_ID = 0x7009;    // !< HSLITID_INSERT_LINE_SHAPE_ID

        //Insert Polygon
        public const int HSLITID_INSERT_POLYGON_SHAPE_POINTS_X = 0x7000; // !< HSLITID_INSERT_POLYGON_SHAPE_POINTS_X
        /// <summary>
        /// Polygon points are given as two entries, X coordinates at 0x7000 and Y coordinates at
        /// 0x7001, rather than as one point list.
        /// </summary>
        public const int HSLITID_INSERT_POLYGON_SHAPE_POINTS_Y = 0x7001; // !< HSLITID_INSERT_POLYGON_SHAPE_POINTS_Y
        public const int HSLITID_INSERT_POLYGON_SHAPE_POINTS_IS_FREEDRAW = 0x7002; // !< HSLITID_INSERT_POLYGON_SHAPE_POINTS_IS_FREEDRAW
        /// <summary>
        /// From 0x7003 to 0x700a the polygon group uses the same offsets as the ellipse group.
        /// These are the fill IS_VALID entry and color, the line color IS_VALID entry and color,
        /// the line width IS_VALID entry and width, then text color and shape id.
        /// </summary>
        public const int HSLITID_INSERT_POLYGON_SHAPE_IS_VALID_FILL_COLOR = 0x7003; // !< HSLITID_INSERT_POLYGON_SHAPE_IS_VALID_FILL_COLOR
        public const int HSLITID_INSERT_POLYGON_SHAPE_FILL_COLOR = 0x7004; // !< HSLITID_INSERT_POLYGON_SHAPE_FILL_COLOR
        public const int HSLITID_INSERT_POLYGON_SHAPE_IS_VALID_LINE_COLOR = 0x7005; // !< HSLITID_INSERT_POLYGON_SHAPE_IS_VALID_LINE_COLOR
        public const int HSLITID_INSERT_POLYGON_SHAPE_LINE_COLOR = 0x7006; // !< HSLITID_INSERT_POLYGON_SHAPE_LINE_COLOR
        public const int HSLITID_INSERT_POLYGON_SHAPE_IS_VALID_LINE_WIDTH = 0x7007; // !< HSLITID_INSERT_POLYGON_SHAPE_IS_VALID_LINE_WIDTH
        public const int HSLITID_INSERT_POLYGON_SHAPE_LINE_WIDTH = 0x7008; // !< HSLITID_INSERT_POLYGON_SHAPE_LINE_WIDTH
        public const int HSLITID_INSERT_POLYGON_SHAPE_TEXT_COLOR = 0x7009; // !< HSLITID_INSERT_POLYGON_SHAPE_TEXT_COLOR
        public const int HSLITID_INSERT_POLYGON_SHAPE_ID = 0x700a; // !< HSLITID_INSERT_POLYGON_SHAPE_ID

        //Insert Chart Title
        public const int HSLITID_INSERT_CHART_TITLE_CONTENT = 0x7000; // !< HSLITID_INSERT_CHART_TITLE_CONTENT
        /// <summary>
        /// Chart title: content at 0x7000, font name and size at 0x7001 and 0x7002, bold, italic
        /// and underline at 0x7003 to 0x7005, and color at 0x7006.
        /// </summary>
        public const int HSLITID_INSERT_CHART_TITLE_FONT_NAME = 0x7001; // !< HSLITID_INSERT_CHART_TITLE_FONT_NAME
        public const int HSLITID_INSERT_CHART_TITLE_FONT_SIZE = 0x7002; // !< HSLITID_INSERT_CHART_TITLE_FONT_SIZE
        public const int HSLITID_INSERT_CHART_TITLE_FONT_BOLD = 0x7003; // !< HSLITID_INSERT_CHART_TITLE_FONT_BOLD
        public const int HSLITID_INSERT_CHART_TITLE_FONT_ITALIC = 0x7004; // !< HSLITID_INSERT_CHART_TITLE_FONT_ITALIC
        public const int HSLITID_INSERT_CHART_TITLE_FONT_UNDERLINE = 0x7005; // !< HSLITID_INSERT_CHART_TITLE_FONT_UNDERLINE
        public const int HSLITID_INSERT_CHART_TITLE_FONT_COLOR = 0x7006; // !< HSLITID_INSERT_CHART_TITLE_FONT_COLOR

        //DeleteShape
        public const int HSLITID_DELETE_SHAPE_PAGE_INDEX = 0x7000;
        /// <summary>
        /// Shape deletion identifies the shape by page index (0x7000) and shape id (0x7001).
        /// </summary>
        public const int HSLITID_DELETE_SHAPE_ID = 0x7001;

        public const int HSLITID_UNDOREDO_APPLY_COUNT = 0x7000; /**<\~korean 정보인터페이스에서 apply될 개수를 가져온다.*/

        // Multimedia Play Property
        public const int HSLITID_MULTIMEDIA_PLAY_TYPE = 0x7000;
        /// <summary>
        /// Play type is at 0x7000, hide object at 0x7001 and repeat play at 0x7002.
        /// </summary>
        public const int HSLITID_MULTIMEDIA_HIDE_OBJECT = 0x7001;
        public const int HSLITID_MULTIMEDIA_REPEAT_PLAY = 0x7002;

        //Media Control Volume
        public const int HSLITID_MEDIA_VOLUME_SHAPEID = 0x7000;
        /// <summary>
        /// Volume group: the shape id is at 0x7000 and the value at 0x7001. The mute group below
        /// uses the same two values for the same roles.
        /// </summary>
        public const int HSLITID_MEDIA_VOLUME_VALUE = 0x7001;

        public const int HSLITID_MEDIA_VOLUME_MUTE_SHAPEID = 0x7000;
        public const int HSLITID_MEDIA_VOLUME_MUTE_VALUE = 0x7001;

        public const int HSLITID_SHOW_OPEN_MEDIA_SHAPEID = 0x7000;
        /// <summary>
        /// Show-open-media uses shape id 0x7000, type 0x7001 and path 0x7002.
        /// </summary>
        public const int HSLITID_SHOW_OPEN_MEDIA_TYPE = 0x7001;
        public const int HSLITID_SHOW_OPEN_MEDIA_PATH = 0x7002;

        //Design Font Dlg
        public const int HSLITID_UI_INDEX = 0x7000; /* SetUI로 올지도 모르는 UI_INDEX */
        public const int HSLITID_THEMEFONT = 0x7001; /* 각 해당 테마의 폰트 값을 전달. */

        //ColorSchemes
        public const int HSLITID_COLORSCHEME_INDEX = 0x7000;
        /// <summary>
        /// The color scheme index is at 0x7000 and the edit entry at 0x7001.
        /// </summary>
        public const int HSLITID_EDIT_COLORSCHEME = 0x7001;

        public const int HSLITID_BACKGROUND_PROPERTY = 0x7000;
        /// <summary>
        /// HSLSITID_ORIGINAL_BACKGROUND takes 0x7001, one above HSLITID_BACKGROUND_PROPERTY at
        /// 0x7000.
        /// </summary>
        public const int HSLSITID_ORIGINAL_BACKGROUND = 0x7001;

        public const int HSLITID_SLIDE_SIZE_TYPE = 0x7000; //slideSize
        /// <summary>
        /// Slide size: type 0x7000, width 0x7001, height 0x7002 and fit entry 0x7003.
        /// </summary>
        public const int HSLITID_SLIDE_SIZE_WIDTH = 0x7001;
        public const int HSLITID_SLIDE_SIZE_HEIGHT = 0x7002;
        public const int HSLITID_SLIDE_SIZE_IS_FIT = 0x7003;

        public const int HSLITID_TEXT_TRANSLATE_TRANSTEXT = 0x7000;

        /// <summary>
        /// Takes 0x7001, one above HSLITID_TEXT_TRANSLATE_TRANSTEXT at 0x7000.
        /// </summary>
        public const int HSLITID_TRANSLATE_SLIDES = 0x7001; // 슬라이드 번역 대상.

        // SetTranslateSlide
        public const int HSLITID_TRANSLATE_SLIDE_SHAPE_ID = 0x7000;
        /// <summary>
        /// Slide translation uses eight ids, 0x7000 to 0x7007, starting with the shape id and name
        /// and then the result text.
        /// </summary>
        public const int HSLITID_TRANSLATE_SLIDE_SHAPE_NAME = 0x7001;
        public const int HSLITID_TRANSLATE_SLIDE_RESULT = 0x7002; // 실제 변환된 텍스트.
        public const int HSLITID_TRANSLATE_SLIDE_SHAPE_PARAINDEX = 0x7003;
        /// <summary>
        /// A translated span is located by paragraph index 0x7003 and by start and end positions at
        /// 0x7004 and 0x7005. For tables, row and column indexes follow at 0x7006 and 0x7007.
        /// </summary>
        public const int HSLITID_TRANSLATE_SLIDE_SHAPE_PARA_STARTPOS = 0x7004;
        public const int HSLITID_TRANSLATE_SLIDE_SHAPE_PARA_ENDPOS = 0x7005;
        public const int HSLITID_TRANSLATE_SLIDE_TABLE_ROW_INDEX = 0x7006;
        public const int HSLITID_TRANSLATE_SLIDE_TABLE_COL_INDEX = 0x7007;

        //TranslateCopy
        public const int HSLITID_TRANSLATE_COPY_STRING = 0x7000;


        /// <summary>
        /// Single-id group holding the change-case type at 0x7000.
        /// </summary>
        public const int HSLITID_TEXT_CHANGE_CASE_TYPE = 0x7000;		// move from 0x7001

        /// <summary>
        /// Audio start type is at 0x7000 with its after-time at 0x7001. End type is at 0x7002 with
        /// its slide number at 0x7003.
        /// </summary>
        public const int HSLITID_ANIMATION_EVENT_AUDIO_START_TYPE = 0x7000;
        public const int HSLITID_ANIMATION_EVENT_AUDIO_START_AFTER_TIME = 0x7001;
        public const int HSLITID_ANIMATION_EVENT_AUDIO_END_TYPE = 0x7002;
        public const int HSLITID_ANIMATION_EVENT_AUDIO_END_NUM_SLIDE = 0x7003;

        // UI Index.(Hancom에서의 역활은 HslSetID와 동일하나, 전달되는 data단위를 구분하기 위해 deliver 씀.)
        public const int HSLITID_FRAME_UI_INDEX = 0x7000; /* SetUI로 올지도 모르는 UI_INDEX */
        /// <summary>
        /// HSLSITID_UI_OPTION takes 0x7001, next to HSLITID_FRAME_UI_INDEX at 0x7000.
        /// HSLITID_UI_INDEX of the design-font group holds the same 0x7000.
        /// </summary>
        public const int HSLSITID_UI_OPTION = 0x7001; /* 각 해당 UI_INDEX의 옵션. */

        //FrameUIColor
        public const int HSLITID_COLOR = 0x7000; /* COLORVALUE 의 color. */
        /// <summary>
        /// HSLSITID_NONECOLOR at 0x7001 follows HSLITID_COLOR at 0x7000.
        /// </summary>
        public const int HSLSITID_NONECOLOR = 0x7001;/*'색상 없음' check필요 */

        //UICombo
        public const int HSLSITID_COMBO_PTR = 0x7000;  /* Set combo의 key(COMBO_PTR)  */
        /// <summary>
        /// Combo group: HSLSITID_COMBO_PTR at 0x7000 and HSLSITID_COMBO_OPTION at 0x7001.
        /// </summary>
        public const int HSLSITID_COMBO_OPTION = 0x7001;	/* 콤보에 추가 */

        // UIList
        public const int HSLITID_UI_LIST_INDEX = 0x7000; /* Set List의 HSLUILIST_OPTION  */
        public const int HSLITID_LIST_OPTION = 0x7001;/* 콤보에 추가. 0x0000 이면 삭제. */

        //InsertDiagram
        public const int HSLITID_INSERT_DIAGRAM_POINTS = 0x7000;
        /// <summary>
        /// Diagram insertion: points at 0x7000 and the selected point at 0x7001.
        /// </summary>
        public const int HSLITID_INSERT_DIAGRAM_SELECT_POINT = 0x7001;

        //AddDiagramModel - Deprecated
        public const int HSLITID_INSERT_DIAGRAM_MODEL_ID = 0x7000;
        /// <summary>
        /// Model id at 0x7000, parent id at 0x7001 and text body at 0x7002.
        /// </summary>
        public const int HSLITID_INSERT_DIAGRAM_PARENT_ID = 0x7001;
        public const int HSLITID_INSERT_DIAGRAM_TEXTBODY = 0x7002;

        /// <summary>
        /// Single-id group holding the outline text file path.
        /// </summary>
        public const int HSLITID_OUTLINETEXTFILE_PATH = 0x7000;

        // user catalog
        public const int HSLITID_USER_CATALOG_NAME = 0x7000;
        public const int HSLITID_USER_CATALOG_PATH = 0x7001;       // user catalog 에 추가하기 위한 file 경로
        public const int HSLITID_USER_CATALOG_UI_INDEX = 0x7002;   // user catalog UI selection Index
        public const int HSLITID_USER_CATALOG_HASH = 0x7003;       // user catalog hash 값 - png 경로인 경우

        /// <summary>
        /// Image tool exchange: the path is at 0x7000 and the type at 0x7001.
        /// </summary>
        public const int HSLSITID_JS_IMGTOOL_EXCHANGE_IMAGE_PATH = 0x7000;
        public const int HSLSITID_JS_IMGTOOL_EXCHANGE_IMAGE_TYPE = 0x7001;

        public const int HSLSITID_JS_DESIGN_FILE_TYPE = 0x7000;

        // ALBUM_MAKER 관련 명령어.
        //-----start-----//
        public const int HSLITID_ALBUM_LAYOUT_OBJ_X = 0x7000;
        /// <summary>
        /// Album layout object box: X, Y, WIDTH and HEIGHT at 0x7000 to 0x7003, then angle at
        /// 0x7004 and relative at 0x7005.
        /// </summary>
        public const int HSLITID_ALBUM_LAYOUT_OBJ_Y = 0x7001;
        public const int HSLITID_ALBUM_LAYOUT_OBJ_WIDTH = 0x7002;
        public const int HSLITID_ALBUM_LAYOUT_OBJ_HEIGHT = 0x7003;
        public const int HSLITID_ALBUM_LAYOUT_OBJ_ANGLE = 0x7004;
        public const int HSLITID_ALBUM_LAYOUT_OBJ_RELATIVE = 0x7005;
        /// <summary>
        /// HSLITID_ALBUM_LAYOUTINFO restarts at 0x7000, so it begins a new group although no blank
        /// line separates it. It equals HSLITID_ALBUM_LAYOUT_OBJ_X.
        /// </summary>
        public const int HSLITID_ALBUM_LAYOUTINFO = 0x7000;

        /// <summary>
        /// HSLITID_ALBUM_FRAME_IMAGE_ID at 0x7001 continues from the layout info entry.
        /// </summary>
        public const int HSLITID_ALBUM_FRAME_IMAGE_ID = 0x7001;
        /// <summary>
        /// The mapping info group restarts at 0x7000 with the layout index, then image id at 0x7001
        /// and image layout at 0x7002.
        /// </summary>
        public const int HSLITID_MAPPINGINFO_LAYOUT_INDEX = 0x7000;
        public const int HSLITID_ALBUM_MAPPINGINFO_IMAGE_ID = 0x7001;
        public const int HSLITID_ALBUM_IMAGE_LAYOUT = 0x7002;

        /// <summary>
        /// Album page: layout id 0x7000, layout index 0x7001, background image path 0x7002 and
        /// mapping infos 0x7003.
        /// </summary>
        public const int HSLITID_ALBUM_PAGE_LAYOUT_ID = 0x7000;
        public const int HSLITID_ALBUM_PAGE_LAYOUT_INDEX = 0x7001;
        public const int HSLITID_ALBUM_PAGE_BACKGROUND_IMAGE_PATH = 0x7002;
        public const int HSLITID_ALBUM_PAGE_MAPPINGINFOS = 0x7003;

        /// <summary>
        /// Album id, name, description and pages take 0x7000 to 0x7003. Then
        /// HSLITID_ALBUM_BACKGROUND_IMAGE_PATH restarts at 0x7000 and opens another three-id group
        /// with the image and sticker layouts.
        /// </summary>
        public const int HSLITID_ALBUM_ID = 0x7000;
        public const int HSLITID_ALBUM_NAME = 0x7001;
        public const int HSLITID_ALBUM_DESCRIPTION = 0x7002;
        public const int HSLITID_ALBUM_PAGES = 0x7003;
        public const int HSLITID_ALBUM_BACKGROUND_IMAGE_PATH = 0x7000;
        public const int HSLITID_ALBUM_IMAGELAYOUTS = 0x7001;
        public const int HSLITID_ALBUM_STICKERLAYOUTS = 0x7002;

        /// <summary>
        /// Album layout group of six ids, 0x7000 to 0x7005, ending with the page layouts.
        /// </summary>
        public const int HSLITID_ALBUM_ALBUMLAYOUT_ID = 0x7000;
        public const int HSLITID_ALBUM_ALBUMLAYOUT_NAME = 0x7001;
        public const int HSLITID_ALBUM_ALBUMLAYOUT_THUMBNAILIMAGEPATH = 0x7002;
        public const int HSLITID_ALBUM_ALBUMLAYOUT_WIDTH = 0x7003;
        public const int HSLITID_ALBUM_ALBUMLAYOUT_HEIGHT = 0x7004;
        public const int HSLITID_ALBUM_ALBUMLAYOUT_PAGELAYOUTS = 0x7005;

        /// <summary>
        /// Album image: id, source path, copy path and tags at 0x7000 to 0x7003.
        /// </summary>
        public const int HSLITID_ALBUM_IMAGE_ID = 0x7000;
        public const int HSLITID_ALBUM_IMAGE_SOURCE_PATH = 0x7001;
        public const int HSLITID_ALBUM_IMAGE_COPY_PATH = 0x7002;
        public const int HSLITID_ALBUM_IMAGE_TAGS = 0x7003;

        /// <summary>
        /// Frame image: id and source path, then the left, top, right and bottom margins at 0x7002
        /// to 0x7005.
        /// </summary>
        public const int HSLITID_ALBUM_FRAMEIMAGE_ID = 0x7000;
        public const int HSLITID_ALBUM_FRAMEIMAGE_SOURCE_PATH = 0x7001;
        public const int HSLITID_ALBUM_FRAMEIMAGE_LEFT_MARGIN = 0x7002;
        public const int HSLITID_ALBUM_FRAMEIMAGE_TOP_MARGIN = 0x7003;
        public const int HSLITID_ALBUM_FRAMEIMAGE_RIGHT_MARGIN = 0x7004;
        public const int HSLITID_ALBUM_FRAMEIMAGE_BOTTOM_MARGIN = 0x7005;

        /// <summary>
        /// HSLITID_ALBUM_CATALOG_IMAGES and HSLITID_ALBUM_FRAME_IMAGES on the next line both hold
        /// 0x7000. FRAME_IMAGES begins the run continued by album layouts at 0x7001 and sticker
        /// images at 0x7002.
        /// </summary>
        public const int HSLITID_ALBUM_CATALOG_IMAGES = 0x7000;
        public const int HSLITID_ALBUM_FRAME_IMAGES = 0x7000;
        public const int HSLITID_ALBUM_ALBUMLAYOUTS = 0x7001;
        public const int HSLITID_ALBUM_STICKER_IMAGES = 0x7002;

        /// <summary>
        /// Album maker: model 0x7000, layouts 0x7001 and catalog 0x7002. These endings match the
        /// set ids HSLSETID_ALBUM_MODEL, HSLSETID_ALBUM_LAYOUTS and HSLSETID_ALBUM_CATALOG of this
        /// class.
        /// </summary>
        public const int HSLITID_ALBUMMAKER_ALBUMMODEL = 0x7000;
        public const int HSLITID_ALBUMMAKER_LAYOUTS = 0x7001;
        public const int HSLITID_ALBUMMAKER_CATALOG = 0x7002;

        /// <summary>
        /// Single-id group holding the album file path.
        /// </summary>
        public const int HSLITID_ALBUM_FILE_PATH = 0x7000;

        /// <summary>
        /// Sticker image: the id is at 0x7000 and the source path at 0x7001.
        /// </summary>
        public const int HSLITID_ALBUM_STICKERIMAGE_ID = 0x7000;
        public const int HSLITID_ALBUM_STICKERIMAGE_SOURCE_PATH = 0x7001;

        /// <summary>
        /// Sticker layout: the info is at 0x7000 and the id at 0x7001.
        /// </summary>
        public const int HSLITID_ALBUM_STICKER_LAYOUT_INFO = 0x7000;
        public const int HSLITID_ALBUM_STICKER_LAYOUT_ID = 0x7001;
        //------end-----//

    }
}
