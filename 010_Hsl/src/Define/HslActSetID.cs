namespace Hsl.Define
{
    /// <summary>
    /// 액션 셋 ID
    /// </summary>
    public static partial class HslActSetID
    {
        /// <summary>
        /// The HNCSETID action ids are kept between 0x4000 and 0x4FFF. The begin value is a marker
        /// and no action uses it; the first real action id is 0x4001.
        /// </summary>
        public const int HNCSETID_ACTION_BEGIN = 0x4000; /* Action Id Begin Number    */
        public const int HNCSETID_ACTION_END = 0x4FFF; /* Action Id End Number    */
        /// <summary>
        /// The HNCITID input-data ids share the range 0x7000 to 0x7FFF. An item id only has meaning
        /// together with the action it is passed with, so every action starts its items at 0x7001
        /// again.
        /// </summary>
        public const int HNCITID_ACTION_BEGIN = 0x7000; /* InputData Id Begin Number */
        public const int HNCITID_ACTION_END = 0x7FFF; /* InputData Id End Number */

        // 기타 유틸성 기능은 Hnc.Office.UI.HncActions 참고

        public const int HNCSETID_SEARCHADDRESS = 0x4001;
        public const int HNCSETID_SEARCHFOREIGN = 0x4002;
        public const int HNCSETID_CHANGEROME = 0x4003;
        public const int HNCSETID_CHANGEROMEUSER = 0x4004;
        public const int HNCSETID_INSERT_PICTURE_PROPERTY_DLG = 0x4005;
        /// <summary>
        /// The Twitter upload and the SNS action both use the value 0x4006, so an id lookup cannot
        /// tell them apart.
        /// </summary>
        public const int HNCSETID_TWITTER_UPLOAD = 0x4006;
        /// <summary>
        /// This has the same value as HNCSETID_TWITTER_UPLOAD. Because of that, the item
        /// HNCITID_SNS_TYPE at 0x7008 comes after the upload items 0x7001 to 0x7007 rather than
        /// starting at 0x7001.
        /// </summary>
        public const int HNCSETID_SNS_ACTION = 0x4006;
        public const int HNCSETID_GLOBAL_SETTING = 0x4007;
        /// <summary>
        /// No action in this class is defined as 0x4008, so the sequence skips from 0x4007 to
        /// 0x4009.
        /// </summary>
        public const int HNCSETID_EZPHOTOLITE_ACTION = 0x4009;
        public const int HNCSETID_PDFCONVERTER_ACTION = 0x400A;
        public const int HNCSETID_INSERTOLE_ACTION = 0x400B;
        public const int HNCSETID_DOCUMENTSECURITY = 0x400C;
        public const int HNCSETID_PDF_SECURITY_ACTION = 0x400D; //!< HNCSETID_PDF_SECURITY_ACTION

        //HNCSETID_SEARCHADDRESS
        public const int HNCITID_ADDRESS_SEARCHWORD = 0x7001;/**<\~korean 검색단어(IntegerSet)\~english searchword(IntegerSet) */
        public const int HNCITID_ADDRESS_ADDRESS = 0x7002;/**<\~korean 주소(UI Index, string)\~english address(uiIndex, StringList, integerSet)*/
        public const int HNCITID_ADDRESS_POST = 0x7003;/**<\~korean 우편번호(string)\~english post code(string)*/
        public const int HNCITID_ADDRESS_ETCADDRESS = 0x7004;/**<\~korean 기타 주소(string)\~english etc address(string)*/
        public const int HNCITID_ADDRESS_OPTION = 0x7005;/**<\~korean 한글(true)/로마(false)\~english Hangul(true)/Rome(false)*/
        public const int HNCITID_ADDRESS_ISCHANGEROME = 0x7006;/**<\~korean 변환이 수행되었는지 \~english Is conversed*/

        //HNCSETID_SEARCHFOREIGN
        public const int HNCITID_FOREIGNCHANGE_BEGIN = 0x4000;/**<\~korean 외국어(번역기사전/기본변환) 시작\~english Foreign Language(Translate Dictionary/BasicConv) START*/
        public const int HNCITID_FOREIGN_SEARCHWORD = 0x4001;/**<\~korean 검색단어(IntegerSet)\~english Search Word */
        public const int HNCITID_FOREIGN_CONVWORD = 0x4002;/**<\~korean 변환단어(IntegerSet)\~english Convert Word */
        public const int HNCITID_FOREIGN_HANGUL = 0x4003;/**<\~korean 한글(true)/외국어(IntegerSet)(false)\~english Hangul(true)/Foreign Word(IntegerSet)(false) */
        public const int HNCITID_FOREIGN_OPTION = 0x4004;/**<\~korean 도구/번역기사전 결정옵션\~english decide option (Hnc.Definition.MainItem/DutyItem.HWP.ETC.ForeignSearch) */

        //HNCSETID_CHANGEROME
        public const int HNCITID_ROME_OPTION = 0x7001;/**<\~korean 한글 음가를 0x4001, 발음기호를 0x4002\~english 0x4001 with hangul pronunciation character/0x4002 with phonetic character*/
        public const int HNCITID_ROME_HANSTRING = 0x7002;/**<\~korean 한글 문자열\~english hangul string*/
        public const int HNCITID_ROME_ROMESTRING = 0x7003; /**<\~korean 로마자 변환 문자열*/

        // HNCSETID_INSERT_PICTURE_PROPERTY_DLG
        public const int HNCITID_INSERT_PICTURE_PATH_NAMES = 0x7001; /**<\~korean 파일명 목록*/
        public const int HNCITID_INSERT_PICTURE_EMBED = 0x7002; /**<\~korean 파일 삽입 여부*/

        //HNCSETID_TWITTER_UPLOAD
        public const int HNCITID_TWITTER_UPLOAD_MESSAGE = 0x7001;/**<\~korean 트위터에 업로드할 메시지*/
        public const int HNCITID_TWITTER_UPLOAD_IMAGE_PATH = 0x7002;/**<\~korean 업로드할 이미지 경로*/
        public const int HNCITID_TWITTER_UPLOAD_DOC_PATH = 0x7003;/**<\~korean 업로드할 문서 경로*/
        public const int HNCITID_TWITTER_UPLOAD_DOC_METHOD = 0x7004; /**<\~korean 문서 업로드 방식*/
        public const int HNCITID_TWITTER_UPLOAD_IMAGE_METHOD = 0x7005;/**<\~korean 이미지 업로드 방식>*/
        public const int HNCITID_TWITTER_USER_INDEX = 0x7006;/**<\~korean 사용자 Index*/
        public const int HNCITID_TWITTER_USER_PASSWORD = 0x7007;/**<\~korean 사용자 비밀번호*/

        //HNCSETID_SNS_ACTION
        public const int HNCITID_SNS_TYPE = 0x7008;/**<\~korean SNS타입>*/

        //HNCSETID_BRAILLE_APP
        public const int HNCITID_BRAILLE_APP_OPTION = 0x7001; /**<\~korean 점자표기 app 0x4001 알한글점자, 0x4002 훈민정음*/
        public const int HNCITID_BRAILLE_CONVERT_TYPE_OPTION = 0x7002; /**<\~korean 텍스트 점자로 변환 0x4001, 텍스트 모드로 변환 0x4002*/
        public const int HNCITID_BRAILLE_CHAR_HEIGHT = 0x7003; /**<\~korean 점자 문자셀 높이*/
        public const int HNCITID_BRAILLE_FONTFACE_NAME = 0x7004; /**<\~korean 점자표기 app 이 아닐경우 점자 서체명*/
        public const int HNCITID_BRAILLE_FONTFACE_TYPE = 0x7005; /**<\~korean 점자 출력시 줄글자종류 0 없음, 1 점글자, 2 문자글자*/
        public const int HNCITID_BRAILLE_LINE_CHAR_TYPE = 0x7006; /**<\~korean 점자표기 app 이 아닐경우 점자 서체명*/
        public const int HNCITID_BRAILLE_LINE_COUNT = 0x7007; /**<\~korean 한줄 행갯수*/
        public const int HNCITID_BRAILLE_LINE_SPACING = 0x7008; /**<\~korean 줄간격*/
        public const int HNCITID_BRAILLE_CHAR_COUNT = 0x7009; /**<\~korean 한줄 글자수*/
        public const int HNCITID_BRAILLE_CHAR_SPACING = 0x700A; /**<\~korean 글자간격*/
        public const int HNCITID_BRAILLE_PAPER_TYPE = 0x700B; /**<\~korean 용지종류*/
        public const int HNCITID_BRAILLE_PAPER_LIST = 0x700C; /**<\~korean 용지목록 : 용지크기명 + 용지종류インデックス + F/A + 용지안여백 + L + 횡폭 + C + 종폭*/

        #region HNCSETID_INSERT_PICTURE

        /// <summary>
        /// These two constants are named as set ids but have item-range values 0x7001 and 0x7002.
        /// They are numbered in one run with the HNCTID image items below.
        /// </summary>
        public const int HNCSETID_INSERT_SCREENSHOT_IMAGE = 0x7001; /**<\~korean 화면 캡쳐 이미지 수신 정보.*/
        public const int HNCSETID_INSERTSCANIMAGE = 0x7002; /**<\~korean 인쇄회면 추가 이미지 수신 정보.*/

        // HNCSETID_INSERT_PICTURE
        public const int HNCTID_IMAGE_CREATE_ON_DRAG = 0x7003; /**<\~korean 이미지 생성 action 호출한 이유를 나타낸다. 원래 0x4001이지만 HNC 이미지 액션과 호환되는 문제가 있기때문에 영역 변경.*/
        public const int HNCTID_IMAGE_BITMAP = 0x7004; /**<\~korean Bitmap 넘겨주는 이미지 속성.*/
        /// <summary>
        /// This is also named as a set id with an item-range value, and it sits at 0x7005 between
        /// two HNCTID items.
        /// </summary>
        public const int HNCSETID_SCREENSHOTIMAGE = 0x7005;
        public const int HNCTID_IMAGE_EMBED = 0x7006; /**<\~korean 이미지 생성 action 파일 첨부 여부 0x7단계 PPT 데모 버전 추가.*/
        public const int HNCTID_IMAGE_CREATE_TREAT_AS_CHAR = 0x7007; /**<\~korean 이미지 생성 action 글자처럼 취급 여부 0x7단계 PPT 데모 버전 추가.*/

        #endregion

        //HNCSETID_GLOBAL_SETTING
        public const int HNCITID_GLOBAL_SETTING_SUPPORT_LANG = 0x7001;/**<\~korean 지원언어*/

        //HNCSETID_EZPHOTOLITE_ACTION
        public const int HNCITID_EZPHOTOLITE_IMAGE_PATH = 0x7001; /**<\~korean Image file path*/ // EzPhotoLite 에 전달할 인쇄회면 이미지 파일 전체 경로
        public const int HNCITID_EZPHOTOLITE_APP_ID = 0x7002;     /**<\~korean OLE program Perm ID */

        //HNCSETID_PDFCONVERTER_ACTION
        public const int HNCITID_PDFCONVERTER_PDF_PATH = 0x7001;
        public const int HNCITID_PDFCONVERTER_DOCUMENT_PATH = 0x7002;
        public const int HNCITID_PDFCONVERTER_RESULT = 0x7003; // 변환 성공 여부 - CS에서 넣어줌
        public const int HNCITID_PDFCONVERTER_POPUP_WARNING = 0x7004; // 사용자에게 Warning 팝업 노출 여부 (false: 노출x, true: 노출o)

        //HNCSETID_INSERTOLE_ACTION
        public const int HNCITID_INSERTOLE_SELECTION_TYPE = 0x7001;     /**<\~korean 입력할 OLE 종류(OPEN_FROM_FILE, CREATE_NEW, OPEN_CLIPBOARD)*/
        public const int HNCITID_INSERTOLE_FILE_PATH = 0x7002;          /**<\~korean OLE 삽입 시 선택한 파일 경로*/
        public const int HNCITID_INSERTOLE_CLSID = 0x7003;              /**<\~korean OLE 서버 CLSID*/
        public const int HNCITID_INSERTOLE_DRAW_ASPECT = 0x7004;        /**<\~korean D_CONTENT 또는 D_ICON*/
        public const int HNCITID_INSERTOLE_ICON_PATH = 0x7005;          /**<\~korean 사용자가 선택한 아이콘 경로(DVASPEVT_D_ICON일 때만 JS에서 SET)*/
        public const int HNCITID_INSERTOLE_ICON_MM = 0x7006;            /**<\~korean 사용자가 선택한 아이콘 칸 수(1, 2, 3, 4)*/
        public const int HNCITID_INSERTOLE_ICON_XEXT = 0x7007;          /**<\~korean 아이콘 1칸의 가로 길이(2120 = 1cm)*/
        public const int HNCITID_INSERTOLE_ICON_YEXT = 0x7008;          /**<\~korean 아이콘 1칸의 세로 길이(2120 = 1cm)*/
        public const int HNCITID_INSERTOLE_EXCLUDE_CLSID = 0x7009;      /**<\~korean 클립보드에서 가져오면 안되는 program CLSID string list*/
        public const int HNCITID_INSERTOLE_CLIPBOARD_FORMAT = 0x700A;   /**<\~korean CF_EMBEDDEDOBJECT, CF_EMBEDSOURCE, CF_OWNERLINK, CF_METAFILEPICT for getting ole from clipboard*/

        /// <summary>
        /// No comment names the action for this item. By its name it goes with
        /// HNCSETID_DOCUMENT_SECURITY, and it starts again at 0x7001.
        /// </summary>
        public const int HNCITID_DOCUMENT_SECURITY_LEVEL = 0x7001;


        /// <summary>
        /// By their names these items go with HNCSETID_PDF_SECURITY_ACTION and run from 0x7001 to
        /// 0x7008. Three of them carry passwords: the source, user and owner passwords.
        /// </summary>
        public const int HNCITID_PDF_SECURITY_SOURCE_PATH = 0x7001;
        public const int HNCITID_PDF_SECURITY_DESTINATION_PATH = 0x7002;
        public const int HNCITID_PDF_SECURITY_SOURCE_PASSWORD = 0x7003;
        public const int HNCITID_PDF_SECURITY_USER_PASSWORD = 0x7004;
        public const int HNCITID_PDF_SECURITY_OWNER_PASSWORD = 0x7005;
        public const int HNCITID_PDF_SECURITY_PERMISSIONS = 0x7006;
        public const int HNCITID_PDF_SECURITY_LEVEL = 0x7007;
        public const int HNCITID_PDF_SECURITY_AUTHENTICATION_MODE = 0x7008;
    }
}
