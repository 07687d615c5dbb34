/*
 * Holds the integer codes for slide transition types, their attribute subtypes and theme show
 * skins, and pairs each group with a static dictionary from code to string resource id. The maps
 * are built once by the type initializer. Their keys are the constants and enum members declared
 * here, so renumbering a value moves its map entry with it. A separate class holds three integer
 * message codes.
 */
using System.Collections.Generic;

namespace Hsl.Define
{
    /// <summary>
    /// Acts only as a holder: constants, nested enums and static maps, with no instance state.
    /// </summary>
    internal class HslTransitionDef
    {
        // Below values must be equal to HvTransitation.TransitionAttribute.
        // SlideViewDlg::InsertTransitionEffect も参照
        public enum AttributeSubType
        { 
            /// <summary>
            /// Zero means no attribute, so a default-initialized AttributeSubType already reads as
            /// att_none.
            /// </summary>
            att_none = 0,           // なし

	        /// <summary>
	        /// The direction members run 1 to 10 with explicit values and no gaps; attributeListMap
	        /// casts each member to int for its key, so renumbering one changes the key it is found
	        /// under.
	        /// </summary>
	        dir_left = 1,           // 左方向
	        dir_right = 2,          // 右方向
	        dir_up = 3,             // 上方向
	        dir_down = 4,           // 下方向
	        dir_leftdown = 5,       // 左下方向
	        dir_leftup = 6,         // 左上方向
	        dir_rightdown = 7,      // 右下方向
	        dir_rightup = 8,        // 右上方向
	        dir_in = 9,             // 内側方向
	        dir_out = 10,           // 外側方向

	        /// <summary>
	        /// The orientation values, 11 and 12, follow directly after the directions.
	        /// </summary>
	        ori_horz = 11,          // 横方向
	        ori_vert = 12,          // 縦方向

            /// <summary>
            /// Image tone subtypes take 13 to 15.
            /// </summary>
            img_color = 13,     	// カラー
	        img_sepia = 14,     	// セピア
            img_gray = 15,		// グレースケール
	        
            /// <summary>
            /// The string id of rot_ccw in attributeListMap is also the one transitionListMap uses
            /// for Transition_CounterClockwise.
            /// </summary>
            rot_cw = 16,			// 時計回り
	        rot_ccw = 17,			// 反時計回り

            // 紅
            curtain_center_red = 18,                 // center
            /// <summary>
            /// Red curtain variants take 18 to 20 and purple ones 21 to 23, each group ordered
            /// center, left, down.
            /// </summary>
            curtain_left_red = 19,                   //left
            curtain_down_red = 20,                   //down   

            // 紫
            curtain_center_purple = 21, // center
            curtain_left_purple = 22,	// left
            curtain_down_purple = 23,	// down	

	        curtain_kabuki = 24,	// かぶき

	        /// <summary>
	        /// Character subtypes take 25 to 28.
	        /// </summary>
	        character_balloon = 25,	// 風船(キャラクタ)
	        character_crab = 26,	// かに(キャラクタ)
	        character_bird = 27,	// 鳥(キャラクタ)
	        character_rikishi = 28,	// 力士(キャラクタ)

	        /// <summary>
	        /// In this scale group the one scale-down member sits at 31, between the scale-up
	        /// members.
	        /// </summary>
	        scaleup_cw = 29,		// 時計回り
	        scaleup_out = 30,		// 中心から
	        scaledown_in = 31,	// 外周から
	        scaleup_ccw = 32,		// 反時計回り

	        /// <summary>
	        /// Pivot subtypes come in two blocks of four, in and then out, each ordered leftup,
	        /// leftdown, rightup, rightdown, which gives 33 to 36 and 37 to 40.
	        /// </summary>
	        pivotin_leftup = 33,
	        pivotin_leftdown = 34,
	        pivotin_rightup = 35,
	        pivotin_rightdown = 36,
	
	        pivotout_leftup = 37,
	        pivotout_leftdown = 38,
	        pivotout_rightup = 39,
	        pivotout_rightdown = 40,

            /// <summary>
            /// 41 to 44 alternate right and left for the soft and black variants.
            /// </summary>
            soft_right = 41,	//やわらかくする 右
            soft_left = 42,	//やわらかくする 左
            black_right = 43,// 黒くする 右
            black_left = 44,// 黒くする 左

            /// <summary>
            /// The ripple subtypes end the explicit values at 49.
            /// </summary>
            ripple_center = 45,		//center
            ripple_leftdown = 46,	//leftdown
            ripple_rightdown = 47,	//rightdown
            ripple_rightup = 48,	//rightup
            ripple_leftup = 49,	//leftup

            /// <summary>
            /// SubTypeEnd has no initializer, so it takes 49 + 1 = 50, one past the last real
            /// subtype; a loop from 0 while below it visits all 50 values, and attributeListMap has
            /// no entry for it.
            /// </summary>
            SubTypeEnd
        }

        // Below values must be equal to HvTransitation.TransitionType.
        // SlideViewDlg::InsertTransitionEffect も参照
        public const int NoTransition = 0;

        #region 화면 전환(Transition Basic)

        // 0 ~ 4096 : Basic
        // 전환 효과의 종류는 값 사이의 간격이 없으므로 반드시 순서대로 위치하여야 한다.
        public const int Transition_Push = 1;            //밀어내기

        /// <summary>
        /// Transition_Moveout maps to the SLIDE string id and Transition_Sliden to SLIDEIN, so
        /// constant names and display ids do not always match; get names through transitionListMap.
        /// </summary>
        public const int Transition_Moveout = 2;         // 이동
        public const int Transition_Sliden = 3;          //밀어넣기

        public const int Transition_Wipeout = 4;         //닦아내기
        /// <summary>
        /// Transition_Step is listed in transitionListMap under the BOXWIPE string id.
        /// </summary>
        public const int Transition_Step = 5;            // 상자

        /// <summary>
        /// Transition_Mosaic through Transition_Wave take 6 to 10, one apart, as the basic block
        /// requires.
        /// </summary>
        public const int Transition_Mosaic = 6;          //모자이크
        public const int Transition_Vsplit = 7;          //수직 분할
        public const int Transition_Hsplit = 8;          //수평 분할
        public const int Transition_Fourboxwipe = 9;     // 네 상자
        public const int Transition_Wave = 10;           //웨이브

        /// <summary>
        /// Transition_Raidar maps to the CLOCKWIPE id and is a separate value from
        /// Transition_Clockwise at 22.
        /// </summary>
        public const int Transition_Raidar = 11;         //시계
        public const int Transition_Dissolve = 12;       //디졸브
        public const int Transition_Fadein = 13;         //페이드 인

        public const int Transition_Scatter = 14;            //이산
        public const int Transition_Cut = 15;            //컷

        public const int Transition_CutToBlack = 16;         //블랙으로 컷
        public const int Transition_Thread = 17;         //실

        public const int Transition_Blinds = 18;         //블라인드
        public const int Transition_Brush = 19;          // 브러시

        public const int Transition_Iris = 20;           // 원형
        public const int Transition_Diamond = 21;         // 다이아몬드

        public const int Transition_Clockwise = 22;    // 시계 방향
        public const int Transition_Vtype = 23;        // V 형
        /// <summary>
        /// Transition_Square, 24, is the highest basic value; the next declared range starts at
        /// Transition_ExtType_Start.
        /// </summary>
        public const int Transition_Square = 24;       // 네모
        
        #endregion


        #region Transition Active

        // 4096 ~ 8192 : Active
        public const int Transition_ExtType_Start = 4096;       //	ExtType start index



        /// <summary>
        /// Extended values begin one past Transition_ExtType_Start, 4096 + 1 = 4097, and
        /// transitionListMap has no entry for the start marker itself.
        /// </summary>
        public const int Transition_Spray = 4097;       // 분사(스퀴지)
        public const int Transition_Scale = 4098;       // 크기 변화
        /// <summary>
        /// Transition_ScaleRotate and Transition_Pivot, 4099 and 4100, take string ids from the
        /// Basic group although their values lie in the extended range.
        /// </summary>
        public const int Transition_ScaleRotate = 4099; // 회전
        public const int Transition_Pivot = 4100;       // 회전(피벗)

        /// <summary>
        /// Transition_Open starts a run of values, up to 4112, whose string ids come from the
        /// Active group.
        /// </summary>
        public const int Transition_Open = 4101;       //회전식 블라인드

        /// <summary>
        /// Transition_Flip, Transition_TileFlip and Transition_Cube, 4102 to 4104, use Active ids
        /// 3, 5 and 8, so id suffixes do not follow the constant order.
        /// </summary>
        public const int Transition_Flip = 4102;     //돌리기
        public const int Transition_TileFlip = 4103;     //타일 돌리기
        public const int Transition_Cube = 4104;     //큐브

        public const int Transition_Reflection = 4105;     //물결
        public const int Transition_Swap = 4106;       //스왑

        public const int Transition_Doorway = 4107;     //출입구
        public const int Transition_RevolvingDoor = 4108;     //회전식 문

        public const int Transition_Explosion = 4109;     //폭파
        public const int Transition_Helix = 4110;     //나선

        public const int Transition_PageRoll = 4111;     //페이지 롤
        public const int Transition_PageFlip = 4112;     //페이지 회전

        /// <summary>
        /// Transition_FilmEffect and Transition_Curtain take string ids from the Unusal group.
        /// </summary>
        public const int Transition_FilmEffect = 4113;     //프레임 1 : 프레임을 점차 사라지게 함
        public const int Transition_Curtain = 4114;     //프레임 2 : 고정상황으로 화면이 천천히 사라짐
        /// <summary>
        /// No entry in transitionListMap uses 4115, so indexing that map with this value throws
        /// KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public const int Transition_Character = 4115;

        /// <summary>
        /// Transition_FadeColor takes its string id from the Basic group.
        /// </summary>
        public const int Transition_FadeColor = 4116;     //점차 바뀜

        #endregion


        #region 특수효과(Transition Unusal or  Themes or Exit)

        /// <summary>
        /// Theme values are 4117 and then 4119 to 4127; no constant here uses 4118.
        /// </summary>
        public const int Transition_ThemeBirthday = 4117;       // 생일파티
        public const int Transition_ThemePetal = 4119;          // 꽃잎 떨어짐
        public const int Transition_ThemeBubble = 4120;         // 거품
        public const int Transition_ThemeFallenleaves = 4121;   // 낙엽
        public const int Transition_ThemeSnow = 4122;           // 눈
        public const int Transition_ThemeMusic = 4123;          // 음악
        public const int Transition_ThemeArt = 4124;            // 예술
        public const int Transition_ThemeSnowFlake = 4125;      // 눈가루
        public const int Transition_ThemeSmoke = 4126;          // 연기
        public const int Transition_ThemeFlame = 4127;          // 불꽃
        /// <summary>
        /// From Transition_Golddust at 4128 the values again rise by one at a time, through 4145.
        /// </summary>
        public const int Transition_Golddust = 4128;		    //  반짝이

        /// <summary>
        /// From 4129 on, the string ids mix the Active and Unusal groups, so the value alone does
        /// not tell which group a display name comes from.
        /// </summary>
        public const int Transition_WrinklePaper = 4129;//	  꾸겨진 종이         
        public const int Transition_Crash = 4130;//크랙
        public const int Transition_CheckerBoard = 4131;//체커보드
        public const int Transition_VaultDoor = 4132;//금고문
        public const int Transition_Demolish = 4133;//철거
        public const int Transition_Sphere = 4134;//구체  
        public const int Transition_Shutter = 4135;//덧문
        public const int Transition_Gallery = 4136;//갤러리

        public const int Transition_Flopone = 4137;//팝업1
        public const int Transition_Floptwo = 4138;//팝업2

        public const int Transition_Bookcase = 4139;//책장식



        #endregion

        /// <summary>
        /// In transitionListMap this value borrows the attribute string id for counterclockwise
        /// rather than a transition id.
        /// </summary>
        public const int Transition_CounterClockwise = 4140;//	시계 반대방향    

        /// <summary>
        /// Transition_Appear takes its string id from the Basic group.
        /// </summary>
        public const int Transition_Appear = 4141;

        /// <summary>
        /// 4142 to 4145 are the highest extended values declared.
        /// </summary>
        public const int Transition_Ripple = 4142;
        public const int Transition_Vortex = 4143;
        public const int Transition_Fallover = 4144;
        public const int Transition_Drape = 4145;

        /// <summary>
        /// Transition_Random, 100, lies above the basic values (1 to 24) and below the extended
        /// ones (4097 and up), so a comparison against Transition_ExtType_Start puts it on the
        /// basic side.
        /// </summary>
        public const int Transition_Random = 100;     //임의


        /// <summary>
        /// Built once by the type initializer in listed order. A key may appear only once, because
        /// a repeated key makes the initializer's Add throw ArgumentException and the type then
        /// fails to initialize; string values may repeat. The indexer throws KeyNotFoundException
        /// for an unlisted value, while TryGetValue returns false.
        /// </summary>
        public static Dictionary<int, string> transitionListMap = new Dictionary<int, string>()
        {
            // NoTransition = 0;
            {NoTransition,					"IDS_None"},
            // Transition_Push = 1;
            {Transition_Push,					"IDS_TRANSITION_NAME_PUSH"},
            // Transition_Moveout = 2;
            {Transition_Moveout,				"IDS_TRANSITION_NAME_SLIDE"},
            // Transition_Sliden = 3;
            {Transition_Sliden,					"IDS_TRANSITION_NAME_SLIDEIN"},
            // Transition_Wipeout = 4;
            {Transition_Wipeout,				"IDS_TRANSITION_NAME_WIPE"},
            // Transition_Step = 5;
            {Transition_Step ,					"IDS_TRANSITION_NAME_BOXWIPE"},
            // Transition_Mosaic = 6;
            {Transition_Mosaic,					"IDS_TRANSITION_NAME_MOSAIC"},
            // Transition_Vsplit = 7;
            {Transition_Vsplit,					"IDS_TRANSITION_NAME_VERTICALSPLIT"},
            // Transition_Hsplit = 8;
            {Transition_Hsplit,					"IDS_TRANSITION_NAME_HORZSPLIT"},
            // Transition_Fourboxwipe = 9;
            {Transition_Fourboxwipe,			"IDS_TRANSITION_NAME_FOURBOXWIPE"},
            // Transition_Wave = 10;
            {Transition_Wave,					"IDS_TRANSITION_NAME_WAVE"},
            // Transition_Raidar = 11;
            {Transition_Raidar,					"IDS_TRANSITION_NAME_CLOCKWIPE"},
            // Transition_Dissolve = 12;
            {Transition_Dissolve,				"IDS_TRANSITION_NAME_DISSOLVE"},
            // Transition_Fadein = 13;
            {Transition_Fadein,					"IDS_TRANSITION_NAME_FADEIN"},
            // Transition_Scatter = 14;
            {Transition_Scatter,				"IDS_TRANSITION_NAME_SCATTER"},
            // Transition_Cut = 15;
            {Transition_Cut,					"IDS_TRANSITION_NAME_CUT"},
            // Transition_CutToBlack = 16;
            {Transition_CutToBlack,				"IDS_TRANSITION_NAME_CUTTOBACK"},
            // Transition_Thread = 17;
            {Transition_Thread,					"IDS_TRANSITION_NAME_THREAD"},
            // Transition_Blinds = 18;
            {Transition_Blinds,					"IDS_TRANSITION_NAME_BLINDS"},
            // Transition_Brush = 19;
            {Transition_Brush,					"IDS_TRANSITION_NAME_BRUSH"},
            // Transition_Iris = 20;
            {Transition_Iris,					"IDS_TRANSITION_NAME_CIRCULAR"},
            // Transition_Diamond = 21;
            {Transition_Diamond,				"IDS_TRANSITION_NAME_DIAMOND"},
            // Transition_Clockwise = 22;
            {Transition_Clockwise,				"IDS_TRANSITION_NAME_CLOCKWISE"},
            // Transition_Vtype = 23;
            {Transition_Vtype,					"IDS_TRANSITION_NAME_VTYPE"},
            // Transition_Square = 24;
            {Transition_Square,					"IDS_TRANSITION_NAME_SQUARE"},


            // Transition_Spray = 4097;
            {Transition_Spray,					"IDS_TransitionBasic19"},
            // Transition_Scale = 4098;
            {Transition_Scale,					"IDS_TransitionBasic21"},
            // Transition_ScaleRotate = 4099;
            {Transition_ScaleRotate,			"IDS_TransitionBasic13"},
            // Transition_Pivot = 4100;
            {Transition_Pivot,					"IDS_TransitionBasic14"},
            // Transition_Open = 4101;
            {Transition_Open,					"IDS_TransitionActive11"},
            // Transition_Flip = 4102;
            {Transition_Flip,					"IDS_TransitionActive3"},
            // Transition_TileFlip = 4103;
            {Transition_TileFlip,				"IDS_TransitionActive5"},
            // Transition_Cube = 4104;
            {Transition_Cube,					"IDS_TransitionActive8"},
            // Transition_Reflection = 4105;
            {Transition_Reflection,				"IDS_TransitionActive17"},
            // Transition_Swap = 4106;
            {Transition_Swap,					"IDS_TransitionActive16"},
            // Transition_Doorway = 4107;
            {Transition_Doorway,				"IDS_TransitionActive15"},
            // Transition_RevolvingDoor = 4108;
            {Transition_RevolvingDoor,			"IDS_TransitionActive10"},
            // Transition_Explosion = 4109;
            {Transition_Explosion,				"IDS_TransitionActive18"},
            // Transition_Helix = 4110;
            {Transition_Helix,					"IDS_TransitionActive4"},
            // Transition_PageRoll = 4111;
            {Transition_PageRoll,				"IDS_TransitionActive12"},
            // Transition_PageFlip= 4112;
            {Transition_PageFlip,				"IDS_TransitionActive13"},
            // Transition_FilmEffect= 4113;
            {Transition_FilmEffect,				"IDS_TransitionUnusal12"},
            //	Transition_Curtain
            {Transition_Curtain,                "IDS_TransitionUnusal13"},

            // Transition_FadeColor = 4116;
            {Transition_FadeColor,				"IDS_TransitionBasic9"},
            // Transition_ThemeBirthday = 4117;
            {Transition_ThemeBirthday,			"IDS_TransitionUnusal5"},
            // Transition_ThemePetal = 4119;
            {Transition_ThemePetal,				"IDS_TransitionUnusal1"},
            // Transition_ThemeBubble = 4120;
            {Transition_ThemeBubble,			"IDS_TransitionUnusal2"},
            // Transition_ThemeFallenleaves = 4121;
            {Transition_ThemeFallenleaves,		"IDS_TransitionUnusal3"},
            // Transition_ThemeSnow = 4122;
            {Transition_ThemeSnow,				"IDS_TransitionUnusal4"},
            // Transition_ThemeMusic = 4123;
            {Transition_ThemeMusic,				"IDS_TransitionUnusal6"},
            // Transition_ThemeArt = 4124;
            {Transition_ThemeArt,				"IDS_TransitionUnusal7"},
            // Transition_ThemeSnowFlake = 4125;
            {Transition_ThemeSnowFlake,			"IDS_TransitionUnusal8"},
            // Transition_ThemeSmoke = 4126;
            {Transition_ThemeSmoke,				"IDS_TransitionUnusal9"},
            // Transition_ThemeFlame = 4127;
            {Transition_ThemeFlame,				"IDS_TransitionUnusal10"},
            //	Transition_Golddust = 4128;
            {Transition_Golddust,				"IDS_TransitionActive19"},
            //	Transition_WrinklePaper   = 4129;
            {Transition_WrinklePaper,           "IDS_TransitionActive14"},
            //   Transition_Crash = 4130;
            {Transition_Crash,                  "IDS_TransitionActive20"},
            //    Transition_CheckerBoard = 4131;
            {Transition_CheckerBoard,           "IDS_TransitionActive6"},
            //    Transition_VaultDoor = 4132;
            {Transition_VaultDoor,              "IDS_TransitionUnusal14"},
            // Transition_Demolish = 4133;
            {Transition_Demolish,              "IDS_TransitionActive21"},
            //   Transition_Sphere = 4134;
            {Transition_Sphere,                 "IDS_TransitionActive9"},
            //    Transition_Shutter = 4135;
            {Transition_Shutter,                 "IDS_TransitionUnusal11"},
            //Transition_Gallery = 4136;
            {Transition_Gallery,                "IDS_TransitionActive23"},

            //   Transition_CounterClockwise = 4140;
            {Transition_CounterClockwise          ,   "IDS_Transition_Attribute_Ccw"},
            //Transition_Appear = 4141;
            {Transition_Appear          ,   "IDS_TransitionBasic11"},

            {Transition_Ripple          ,   "IDS_TransitionBasic20"},

            {Transition_Vortex          ,   "IDS_TransitionActive22"},

            //Transition_Random = 100;//임의
            {Transition_Random,                 "IDS_TransitionBasic22"}, 
        };

        /// <summary>
        /// Keys are the enum members cast to int, att_none through ripple_leftup, which covers all
        /// 50 values from 0 to 49 and leaves out SubTypeEnd.
        /// </summary>
        public static Dictionary<int, string> attributeListMap = new Dictionary<int, string>()
        {
	        {(int)AttributeSubType.att_none         ,   "IDS_None"},   

	        {(int)AttributeSubType.dir_left         ,   "IDS_Transition_Attribute_Left"},
	        {(int)AttributeSubType.dir_right        ,   "IDS_Transition_Attribute_Right"},
	        {(int)AttributeSubType.dir_up           ,   "IDS_Transition_Attribute_Up"},
	        {(int)AttributeSubType.dir_down         ,   "IDS_Transition_Attribute_Down"},
	        {(int)AttributeSubType.dir_leftdown     ,   "IDS_Transition_Attribute_LeftDown"},
	        {(int)AttributeSubType.dir_leftup       ,   "IDS_Transition_Attribute_LeftUp"},
	        {(int)AttributeSubType.dir_rightdown    ,   "IDS_Transition_Attribute_RightDown"},
	        {(int)AttributeSubType.dir_rightup      ,   "IDS_Transition_Attribute_RightUp"},
	        {(int)AttributeSubType.dir_in           ,   "IDS_Transition_Attribute_In"},
	        {(int)AttributeSubType.dir_out          ,   "IDS_Transition_Attribute_Out"},

	        {(int)AttributeSubType.ori_horz         ,   "IDS_Transition_Attribute_Horizontal"},
	        {(int)AttributeSubType.ori_vert         ,   "IDS_Transition_Attribute_Vertical"},

            {(int)AttributeSubType.img_color        ,   "IDS_Transition_Attribute_Color"},
	        {(int)AttributeSubType.img_sepia        ,   "IDS_Transition_Attribute_Sepia"},
	        {(int)AttributeSubType.img_gray         ,   "IDS_Transition_Attribute_Gray"},
	        
            {(int)AttributeSubType.rot_cw           ,   "IDS_Transition_Attribute_Cw"},
	        {(int)AttributeSubType.rot_ccw          ,   "IDS_Transition_Attribute_Ccw"},

            {(int)AttributeSubType.curtain_center_red    ,   "IDS_Transition_Attribute_Curtain"},
            {(int)AttributeSubType.curtain_left_red      ,   "IDS_Transition_Attribute_CurtainLeft"},
            {(int)AttributeSubType.curtain_down_red      ,   "IDS_Transition_Attribute_Donchou"},

            {(int)AttributeSubType.curtain_center_purple ,   "IDS_Transition_Attribute_Curtain_Purple"},
            {(int)AttributeSubType.curtain_left_purple   ,   "IDS_Transition_Attribute_Curtain_Purple_Left"},
            {(int)AttributeSubType.curtain_down_purple   ,   "IDS_Transition_Attribute_Curtain_Purple_Down"},

	        {(int)AttributeSubType.curtain_kabuki   ,   "IDS_Transition_Attribute_Kabuki"},

	        {(int)AttributeSubType.character_balloon,   "IDS_Transition_Attribute_Balloon"},
	        {(int)AttributeSubType.character_crab   ,   "IDS_Transition_Attribute_Crab"},
	        {(int)AttributeSubType.character_bird   ,   "IDS_Transition_Attribute_Bird"},
	        {(int)AttributeSubType.character_rikishi,   "IDS_Transition_Attribute_Rikishi"},

	        {(int)AttributeSubType.scaleup_cw       ,   "IDS_Transition_Attribute_ScaleUp_Cw"},
	        {(int)AttributeSubType.scaleup_out      ,   "IDS_Transition_Attribute_ScaleUp_Out"},
	        {(int)AttributeSubType.scaledown_in     ,   "IDS_Transition_Attribute_ScaleDown_In"},
	        {(int)AttributeSubType.scaleup_ccw      ,   "IDS_Transition_Attribute_ScaleUp_Ccw"},

	        {(int)AttributeSubType.pivotin_leftup   ,   "IDS_Transition_Attribute_PovotIn_LeftUp"},
	        {(int)AttributeSubType.pivotin_leftdown ,   "IDS_Transition_Attribute_PovotIn_LeftDown"},
	        {(int)AttributeSubType.pivotin_rightup  ,   "IDS_Transition_Attribute_PovotIn_RightUp"},
	        {(int)AttributeSubType.pivotin_rightdown,   "IDS_Transition_Attribute_PovotIn_RightDown"},
	
	        {(int)AttributeSubType.pivotout_leftup  ,   "IDS_Transition_Attribute_PovotOut_LeftUp"},
	        {(int)AttributeSubType.pivotout_leftdown,   "IDS_Transition_Attribute_PovotOut_LeftDown"},
	        {(int)AttributeSubType.pivotout_rightup ,   "IDS_Transition_Attribute_PovotOut_RightUp"},
	        {(int)AttributeSubType.pivotout_rightdown,  "IDS_Transition_Attribute_PovotOut_RightDown"},

	        {(int)AttributeSubType.soft_right  ,   "IDS_Transition_Attribute_Appear_SoftRight"},
            {(int)AttributeSubType.soft_left  ,   "IDS_Transition_Attribute_Appear_SoftLeft"},
            {(int)AttributeSubType.black_right,   "IDS_Transition_Attribute_Appear_BlackRight"},
            {(int)AttributeSubType.black_left ,   "IDS_Transition_Attribute_Appear_BlackLeft"},

            {(int)AttributeSubType.ripple_center  ,"IDS_Transition_Attribute_Ripple_Center"},
            {(int)AttributeSubType.ripple_leftdown,"IDS_Transition_Attribute_Ripple_LeftDown"},	
            {(int)AttributeSubType.ripple_rightdown,"IDS_Transition_Attribute_Ripple_RightDown"},
            {(int)AttributeSubType.ripple_rightup,"IDS_Transition_Attribute_Ripple_RightUp"},	
            {(int)AttributeSubType.ripple_leftup,"IDS_Transition_Attribute_Ripple_LeftUp"},			
        };

        /// <summary>
        /// Only SkinTypeNone and SkinTypeTheater have explicit values; every later member counts up
        /// by one from 1.
        /// </summary>
        public enum ThemeShowSkinType
        {
	        SkinTypeNone = 0,
	        SkinTypeTheater = 1,			// 영화관
	        /// <summary>
	        /// SkinTypeFilm is 2; counting on, SkinTypeWinter is 7, SkinTypeHeart 13 and
	        /// SkinTypeCustom 14.
	        /// </summary>
	        SkinTypeFilm,					// 영화
	        SkinTypeTelevision,				// 텔레비전
	        SkinTypeSpring,					// 봄
	        SkinTypeSummer,					// 여름
	        SkinTypeAutumn,					// 가을
	        SkinTypeWinter,					// 겨울
	        SkinTypeVerticalNote,			// 세로 노트
	        SkinTypeHorizontalNote,			// 가로 노트
	        SkinTypeBirthday,				// 생일
	        SkinTypeMusic,					// 음악
	        SkinTypeBoard,					// 칠판
	        SkinTypeHeart,					// 하트
	        SkinTypeCustom,					// 색 넣기
	        /// <summary>
	        /// SkinTypeEnd is 15, one past SkinTypeCustom, and themeShowSkinListMap has no entry
	        /// for it.
	        /// </summary>
	        SkinTypeEnd
        }

        /// <summary>
        /// Keys 0 to 14 each appear once. Inserting a skin member before SkinTypeCustom shifts
        /// every later implicit value, and with it every later key here.
        /// </summary>
        public static Dictionary<int, string> themeShowSkinListMap = new Dictionary<int, string>()
        {
            {(int)ThemeShowSkinType.SkinTypeNone ,"IDS_None"},
            {(int)ThemeShowSkinType.SkinTypeTheater ,"IDS_ThemeShowMedia1"},
            {(int)ThemeShowSkinType.SkinTypeFilm ,"IDS_ThemeShowMedia2"},
            {(int)ThemeShowSkinType.SkinTypeTelevision ,"IDS_ThemeShowMedia3"},
            {(int)ThemeShowSkinType.SkinTypeSpring ,"IDS_ThemeShowSeason1"},
            {(int)ThemeShowSkinType.SkinTypeSummer ,"IDS_ThemeShowSeason2"},
            {(int)ThemeShowSkinType.SkinTypeAutumn ,"IDS_ThemeShowSeason3"},
            {(int)ThemeShowSkinType.SkinTypeWinter ,"IDS_ThemeShowSeason4"},
            {(int)ThemeShowSkinType.SkinTypeVerticalNote ,"IDS_ThemeShowOther1"},
            {(int)ThemeShowSkinType.SkinTypeHorizontalNote ,"IDS_ThemeShowOther2"},
            {(int)ThemeShowSkinType.SkinTypeBirthday ,"IDS_ThemeShowOther3"},
            {(int)ThemeShowSkinType.SkinTypeMusic ,"IDS_ThemeShowOther4"},
            {(int)ThemeShowSkinType.SkinTypeBoard ,"IDS_ThemeShowOther5"},
            {(int)ThemeShowSkinType.SkinTypeHeart ,"IDS_ThemeShowOther6"},
            {(int)ThemeShowSkinType.SkinTypeCustom ,"IDS_ThemeShowCustom1"}
        };

    }

    /// <summary>
    /// Three integer codes kept in their own class; nothing else in this file refers to them.
    /// </summary>
    internal class HslUMDef
    {
        public const int UM_INSERT_VIDEO_FROM_VIDEOEDITOR = 1435;
        /// <summary>
        /// The two codes here are consecutive, the second directly after the first.
        /// </summary>
        public const int UM_CREATE_MOVIE = 1529; // 무비 생성 함수 폴링 처리를 위한 플래그
        public const int UM_AUDIO_ERROR_CREATE_MOVIE = 1530; // 무비 생성 오류를 출력해 준다.
    }
} // End of the namespace Hsl.Define
