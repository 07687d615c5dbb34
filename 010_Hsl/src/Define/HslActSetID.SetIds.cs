/*
 * Declares the set ids that name actions, numbered up from HSLSETID_ACTION_BEGIN (0x3000), along
 * with the base HSLITID_ACTION_BEGIN (0x7000) for input item ids and HSLITID_COEGN_BEGIN (0x4000).
 * The item ids of this class restart at 0x7000 for each group, but no two HSLSETID values here are
 * equal, so set ids can be told apart by number alone. Many set ids share a name ending with an
 * item-id group, such as HSLSETID_DASH_STYLE and HSLITID_DASH_STYLE. Every member is const, so its
 * value is copied into the code that uses it at compile time, and a changed number reaches only
 * code compiled afterwards.
 */
namespace Hsl.Define
{
    /// <summary>
    /// 액션 셋 ID
	/// 2009-05-20, slidejs 시작에 따른 ID 2.0 범위 확보
    /// </summary>
    public static partial class HslActSetID
    {
        /// <summary>
        /// Holds 0x4000, the same value as HNCSETID_ACTION_BEGIN in this class. No set id or item
        /// id declared below uses this value.
        /// </summary>
        public const int HSLITID_COEGN_BEGIN = 0x4000;

        /// <summary>
        /// Set ids count up from this base, and the first one, HSLSETID_UI_INDEX, is 0x3001.
        /// </summary>
        public const int HSLSETID_ACTION_BEGIN = 0x3000; /* Action Id Begin Number    */
        /// <summary>
        /// Item ids count up from 0x7000, the same base as HNCITID_ACTION_BEGIN, whose end value in
        /// this class is 0x7FFF.
        /// </summary>
        public const int HSLITID_ACTION_BEGIN = 0x7000; /* InputData Id Begin Number */

        // UI (이 번호는 Hancom처럼 일련번호이며, InputData에서 원하는 데이터를 취할 수 있음.
        public const int HSLSETID_UI_INDEX = 0x3001;
        /// <summary>
        /// Comment clipboard and insert layout object take 0x3002 and 0x3003, continuing the run
        /// from 0x3001.
        /// </summary>
        public const int HSLSETID_COMMENT_CLIPBOARD = 0x3002; // nonstyle
        public const int HSLSETID_INSERT_LAYOUT_OBJECT = 0x3003; // 도형 추가 후, style

        public const int HSLSETID_PATH_INFO = 0x3004; // nonstyle
        public const int HSLSETID_DASH_STYLE = 0x3005;
        public const int HSLSETID_ARROW = 0x3006;
        public const int HSLSETID_ALIGN = 0x3007;
        public const int HSLSETID_ALIGN_MODE = 0x3008;
        public const int HSLSETID_ORDER = 0x3009;
        public const int HSLSETID_MULTIMEDIA_OPEN = 0x300A;

        public const int HSLSETID_MULTIMEDIA = 0x300B;
        public const int HSLSETID_SHAPE_TYPE = 0x300C;
        public const int HSLSETID_MASTER_NAME = 0x300D;
        public const int HSLSETID_ADD_TABLE = 0x300E;
        public const int HSLSETID_ROW_COL = 0x300F;
        public const int HSLSETID_PAGEINFO = 0x3010;
        public const int HSLSETID_THEMEFONT = 0x3011;
        public const int HSLSETID_DOCUMENT_INFO = 0x3012;
        public const int HSLSETID_DESIGN_FILE = 0x3013; // nonstyle
        public const int HSLSETID_CCLMARK = 0x3014;
        public const int HSLSETID_CONVERT_TO_HANGUL = 0x3015;
        public const int HSLSETID_INSERT_SYMBOL = 0x3016;
        public const int HSLSETID_ALIGN_SHAPE_SPACE = 0x3017;
        public const int HSLSETID_INSERT_CLIPART = 0x3018; // nonstyle
        public const int HSLSETID_HTML_SAVE_OPTION = 0x3019; // nonstyle,   웹으로 내보내기(*.html) 저장옵션
        public const int HSLSETID_HTML_SAVE_TITLE = 0x301A; //nonstyle,  title 받기
        public const int HSLSETID_HTML_SAVE_DATA = 0x301B; // nonstyle,  문서호출정보인 ShowConfig,
        public const int HSLSETID_HTML_SAVE = 0x301C; // nonstyle   웹으로 내보내기(*.html) 저장 실행
        public const int HSLSETID_PARAGRAPH_GAP = 0x301D; //nonstyle, 줄사이에 스타일정보를 저장함
        public const int HSLSETID_SCREEN_ZOOM = 0x301E;
        public const int HSLSETID_LOBBY = 0x301F;
        /// <summary>
        /// 0x3020 is not assigned: HSLSETID_LOBBY is 0x301F and this entry takes 0x3021.
        /// </summary>
        public const int HSLSETID_SLIDE_LAYOUT_TYPE = 0x3021;
        public const int HSLSETID_RECENT_CODE = 0x3022;
        public const int HSLSETID_SHOW_SYNC = 0x3023; // 타 프레젠테이션의 슬라이드쇼 실행 상태 관련입니다.
        public const int HSLSETID_INSERT_IMAGE = 0x3024; // 삽입 - 그림 - 그림 이미지 파일 선택 & 로컬 이미지 삽입.
        public const int HSLSETID_SETUP_COPY_PROPERTY = 0x3025;
        public const int HSLSETID_CD_PACKAGE_INFO = 0x3026;
        public const int HSLSETID_ANIMATION_ETC = 0x3027;
        public const int HSLSETID_RUN_SHOW_VIEWER = 0x3028; // 슬라이드 쇼 보기 실행 명령
        public const int HSLSETID_PRINT_COMMAND = 0x3029;   // 슬라이드 인쇄 명령
        public const int HSLSETID_PRINT_DOCUMENT = 0x302A; //인쇄 실행
        public const int HSLSETID_INSERT_MULTI_IMAGE = 0x302B; // 이미지 생성 액션 호출 ( multi image )
        public const int HSLSETID_ANIMATION_EVENT_EFFECT = 0x302C;
        public const int HSLSETID_ANIMATION_EVENT_TIMING = 0x302D;
        public const int HSLSETID_ANIMATION_EVENT_TEXT = 0x302E;
        public const int HSLSETID_ANIMATION_EVENT_SOUND = 0x302F;
        public const int HSLSETID_ANIMATION_EVENT_ORDER = 0x3030;
        public const int HSLSETID_ANIMATION_EVENT = 0x3031;
        public const int HSLSETID_RECORD_SHOW = 0x3032;
        public const int HSLSETID_NARRATION_AUDIO = 0x3033;
        public const int HSLSETID_AUDIO_RECORD = 0x3034;
        public const int HSLSETID_KOGLMARK = 0x3035;
        public const int HSLSETID_CREATE_MOVIE = 0x3036;
        public const int HSLSETID_AUTO_FILL = 0x3037;
        public const int HSLSETID_BRAILLE_CONVERT = 0x3038;
        public const int HSLSETID_APPLY_THEME = 0x3039;
        public const int HSLSETID_APPLY_BACKGROUND_STYLE = 0x303A;
        public const int HSLSETID_APPLY_THEME_COLOR = 0x303B;
        public const int HSLSETID_INSERT_SLIDE_PAGE = 0x303C;
        public const int HSLSETID_PAGE_NAME = 0x303D;
        public const int HSLSETID_SHOW_BACKGROUND = 0x303E;
        public const int HSLSETID_INSERT_SHAPE = 0x303F;			/* AddShape 안 해도 되도록 하려 했으나 검증하기에 너무 많다. */
        public const int HSLSETID_INSERT_TEXT_OBJECT = 0x3040;
        public const int HSLSETID_INSERT_LAYOUT = 0x3041;
        public const int HSLSETID_INSERT_CHART_GRID = 0x3042;
        public const int HSLSETID_INSERT_ELLIPSE_SHAPE = 0x3043;
        public const int HSLSETID_INSERT_LINE_SHAPE = 0x3044;
        public const int HSLSETID_INSERT_POLYGON_SHAPE = 0x3045;
        public const int HSLSETID_INSERT_CHART_TITLE = 0x3046;
        public const int HSLSETID_DELETE_SHAPE = 0x3047;
        public const int HSLSETID_UNDOREDO = 0x3048;
        public const int HSLSETID_MULTIMEDIA_PLAY_PROPERTY = 0x3049;
        public const int HSLSETID_MEDIA_VOLUME = 0x304A;
        public const int HSLSETID_MEDIA_VOLUME_MUTE = 0x304B;
        public const int HSLSETID_SHOW_OPEN_MEDIA = 0x304C;
        public const int HSLSETID_EDIT_DESIGN_FONT = 0x304D;
        public const int HSLSETID_COLORSET_EDIT = 0x304E;
        public const int HSLSETID_BACKGROUND_PROPERTY = 0x304F;
        public const int HSLSETID_SLIDE_SIZE = 0x3050;
        public const int HSLSETID_TEXT_TRANSLATE = 0x3051;
        public const int HSLSETID_TEXT_CHANGE_CASE = 0x3052;
        public const int HSLSETID_ANIMATION_EVENT_AUDIO = 0x3053;

        /// <summary>
        /// The two translation set ids take 0x3054 and 0x3055.
        /// </summary>
        public const int HSLSETID_TRANSLATE_SLIDE = 0x3054; // 슬라이드 번역
        public const int HSLSETID_TRANSLATE_COPY = 0x3055; // 원본 텍스트 복사.

        public const int HSLSETID_STATUSBAR_STATE = 0x3056; // 자모붙임 실행 상태 툴팁 출력

        public const int HSLSETID_INSERT_STRING = 0x3057; // 페이지 최대치 입력 안내

        /// <summary>
        /// 0x3058 ends the run that began at 0x3001. 0x3059 and 0x305A are not assigned, and the
        /// frame UI set ids resume at 0x305B.
        /// </summary>
        public const int HSLSETID_TRIM_MEDIA = 0x3058;

        // UI port
        public const int HSLSETID_FRAME_UI_INDEX = 0x305B;
        /// <summary>
        /// Frame UI color, combo and list take 0x305C to 0x305E, after frame UI index at 0x305B.
        /// </summary>
        public const int HSLSETID_FRAME_UI_COLOR = 0x305C;
        public const int HSLSETID_FRAME_UI_COMBO = 0x305D;
        public const int HSLSETID_FRAME_UI_LIST = 0x305E;

        // Diagram
        public const int HSLSETID_INSERT_DIAGRAM_POINTS = 0x30C9;
		/// <summary>
		/// The diagram set ids take 0x30C9 and 0x30CA, so 0x305F to 0x30C8 are unassigned.
		/// </summary>
		public const int HSLSETID_INSERT_DIAGRAM_POINTMODEL = 0x30CA;

        // user Catalog
        public const int HSLSETID_USER_CATALOG_ADD = 0x30CB;

		// ALBUM_MAKER 관련 명령어.
		//-----start-----//
		public const int HSLSETID_ALBUM_LAYOUTINFO = 0x30CD;
        /// <summary>
        /// The album set ids run without gaps from layout info at 0x30CD to HSLSETID_ALBUM_MAKER at
        /// 0x30D8. 0x30CC, between user catalog and album, is unassigned.
        /// </summary>
        public const int HSLSETID_ALBUM_IMAGE_LAYOUT = 0x30CE;
		public const int HSLSETID_ALBUM_MAPPINGINFO = 0x30CF;
		public const int HSLSETID_ALBUM_PAGE = 0x30D0;
		public const int HSLSETID_ALBUM_MODEL = 0x30D1;
		public const int HSLSETID_ALBUM_PAGE_LAYOUT = 0x30D2;
		public const int HSLSETID_ALBUM_ALBUMLAYOUT = 0x30D3;

        public const int HSLSETID_ALBUM_IMAGE = 0x30D4;

        public const int HSLSETID_ALBUM_FRAME_IMAGE = 0x30D5;
		public const int HSLSETID_ALBUM_CATALOG = 0x30D6;        
		public const int HSLSETID_ALBUM_LAYOUTS = 0x30D7;        
		public const int HSLSETID_ALBUM_MAKER = 0x30D8;        
		/// <summary>
		/// 0x30D9 to 0x30DB are unassigned. Insert album and the two sticker set ids take 0x30DC to
		/// 0x30DE.
		/// </summary>
		public const int HSLSETID_INSERT_ALBUM = 0x30DC;
		public const int HSLSETID_ALBUM_STICKER_IMAGE = 0x30DD;
		public const int HSLSETID_ALBUM_STICKER_LAYOUT = 0x30DE;
		//------end-----//
		public const int HSLSETID_JS_OUTLINETEXTIMPORT = 0x312D;

		/// <summary>
		/// The JS set ids, 0x312D to 0x312F, are the highest values in this block.
		/// </summary>
		public const int HSLSETID_JS_IMGTOOL_EXCHANGE_IMAGE = 0x312E;
		public const int HSLSETID_JS_DESIGN_FILE = 0x312F;


    }
}
