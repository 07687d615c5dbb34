namespace Hsl.Define
{
    /// <summary>
    /// Items, properties and kinds that the command actors exchange with the engine as ints.
    /// </summary>
    public static partial class HslDef
    {
        public const float HTEXTEDIT_MINLINEGAP = 10000f;
        public const int ID_CREATEMOVIE_APPLAUSE_TIME = 0x7101;
        public const int ID_CREATEMOVIE_EACH_PAGE_TIME = 0x7102;
        public const int ID_CREATEMOVIE_EFFECT_TIME = 0x7103;
        public const int ID_CREATEMOVIE_FORMAT = 0x7104;
        public const int ID_CREATEMOVIE_MAKE_TYPE = 0x7105;
        public const int ID_CREATEMOVIE_MOVIE_DISPLAY_STYLE = 0x7106;
        public const int ID_CREATEMOVIE_MOVIE_PATH = 0x7107;
        public const int ID_CREATEMOVIE_QUALITY = 0x7108;
        public const int ID_PAGE_HEIGHT = 0x7109;
        public const int ID_PAGE_MARGIN_LEFT = 0x710A;
        public const int ID_PAGE_MARGIN_ON = 0x710B;
        public const int ID_PAGE_MARGIN_TOP = 0x710C;
        public const int ID_PAGE_SCALE = 0x710D;
        public const int ID_PAGE_TYPE = 0x710E;
        public const int ID_PAGE_WIDTH = 0x710F;

        public enum BasrImportPara
        {
            ImportFileName,
            ImportFormat,
        }

        public enum CURSOR_TYPE
        {
            BLUE_LASER_,
            GREEN_LASER_,
            PEN_,
            RED_ARROW_,
            RED_LASER_,
            TRIPLE_CHEVRONS_ARROW_,
            YELLOW_LASER_,
        }

        public enum DlgOutRecoderPara
        {
            FileName,
            FilePath,
        }

        public enum DocMovie
        {
            BasrImportInfo,
            IsLinkTo,
            LinkType,
        }

        public enum HslActionDefine
        {
            HNCDOC_MOVIE_MANAGER,
        }

        public enum HslBaseProperty
        {
            HSL_ID_ID,
        }

        public enum HslFrameWindowUpdate
        {
            HSL_Update_PlayUI,
            HSL_Update_StatusBar,
        }

        public enum HslObjectPropertyTableItem
        {
            IDC_CellMargins,
            IDC_TableBorder,
        }

        public enum HslPPTProperty
        {
            HSL_PPT_BACKCOLOR,
            HSL_PPT_BACKCOLORSHOW,
            HSL_PPT_BACKSHOW,
            HSL_PPT_FROMX,
            HSL_PPT_GLOBALPEN_OVERLAP,
            HSL_PPT_INFO_GIF,
            HSL_PPT_INFO_MEMO,
            HSL_PPT_INFO_NOTIFYMEMO,
            HSL_PPT_INPUTLMT,
            HSL_PPT_MEMOBKCOLOR,
            HSL_PPT_MEMOBKCOLORARGB,
            HSL_PPT_MONITORHMON,
            HSL_PPT_MONITORVMON,
            HSL_PPT_NEXTH,
            HSL_PPT_NEXTW,
            HSL_PPT_NEXTWIDTH,
            HSL_PPT_NEXTX,
            HSL_PPT_NEXTY,
            HSL_PPT_PLAYCONTINUOUS,
            HSL_PPT_POINTERCOLOR,
            HSL_PPT_POINTERCOLORINFO,
            HSL_PPT_POINTERTYPE,
            HSL_PPT_PROMPTERMONITORINFO_ARRAY,
            HSL_PPT_SHOWTYPE,
            HSL_PPT_SHOWTYPE2,
            HSL_PPT_STAMPCOLOR,
            HSL_PPT_TITLESHOW,
            HSL_PPT_TOX,
            HSL_PPT_TOY,
            HSL_PPT_WIDTH,
        }

        public enum HslParSetItemId
        {
            HIT_PARID_CELLSPLITCOLCOUNT,
            HIT_PARID_CELLSPLITMERGEAFTER,
            HIT_PARID_CELLSPLITMERGEBEFORE,
            HIT_PARID_CELLSPLITROWCOUNT,
            HSL_PARID_ARGB_ARGB,
            HSL_PARID_AUTOFILL_GROUPID,
            HSL_PARID_AUTOFILL_ITEMID,
            HSL_PARID_NEXTPAGE_CURRENT,
            HSL_PARID_STAMP_ID,
            HSL_PARID_TABLEAUTOFILLCONFIGTYPE,
            HSL_PARID_TABLEAUTOFILLSELECT,
            HSL_PARID_TABLECELLFILLATTRIBUTE_IMAGE,
            HSL_PARID_TABLECELLFILLATTRIBUTE_INCLUDEINDOCUMENT,
            HSL_PARID_TABLECELLHEIGHT,
            HSL_PARID_TABLECELLWIDTH,
            HSL_PARID_TABLEOUTLINE,
        }

        public enum HslParaSet
        {
            ACTION_BUTTONPARA_TO_CUSTOMSHOW,
            ACTION_BUTTONPARA_TO_FILE,
            ACTION_BUTTONPARA_TO_PRESENTATION,
            ACTION_BUTTONPARA_TO_SHOWJUMP,
            ACTION_BUTTONPARA_TO_SLIDEJUMP,
            ACTION_BUTTONPARA_TO_WEB,
            BasrParaset_Import,
        }

        public enum HslParameterArrayId
        {
            HSL_PARAM_ARRAY_NEXTPAGE,
        }

        public enum HslParameterSetId
        {
            HSL_PARSET_ARGB,
            HSL_PARSET_MEMOINFO,
        }

        public enum HslParameterSetItemId
        {
            HSL_PARAM_SET_ARRAY,
        }

        public enum HslPptProperty
        {
            HSL_NEXTPAGE_CURRENT,
            HSL_NEXTPAGE_NEXTLIST,
        }

        public enum HslScreenProperty
        {
            HSL_SCREEN_DEVICENO,
            HSL_SCREEN_EDGESCORE,
            HSL_SCREEN_SCREENCOLOR,
            HSL_SCREEN_TYPE,
        }

        public enum HslSetupLayoutViewItemId
        {
            IDC_SplitDlgColCount,
            IDC_SplitDlgMergeAfter,
            IDC_SplitDlgMergeBefore,
            IDC_SplitDlgRowCount,
        }

        public enum HslSetupShowProperty
        {
            HSL_PROPERTY_CONNECTEDMONITORARRAY,
            HSL_PROPERTY_GLOBALPEN_OVERLAP,
            HSL_PROPERTY_INPUTLMT,
            HSL_PROPERTY_MEMOBKCOLOR,
            HSL_PROPERTY_MEMOBKCOLORARGB,
            HSL_PROPERTY_MONITORHMON,
            HSL_PROPERTY_MONITORINFOARRAY,
            HSL_PROPERTY_MONITORVMON,
            HSL_PROPERTY_NOTIFYINPUTLMT,
            HSL_PROPERTY_NOTIFYMEMOBKCOLOR,
            HSL_PROPERTY_NOTIFYMEMOBKCOLORARGB,
            HSL_PROPERTY_NOTIFYMONITORHMON,
            HSL_PROPERTY_NOTIFYMONITORVMON,
            HSL_PROPERTY_NUMBERTYPE,
            HSL_PROPERTY_PLAYCONTINUOUS,
            HSL_PROPERTY_POINTERTYPE,
            HSL_PROPERTY_SHOWTYPE,
            HSL_PROPERTY_SHOWTYPE2,
            HSL_PROPERTY_STAMPCOLOR,
            HSL_PROPERTY_TITLESHOW,
        }

        public enum HslStaticType
        {
            HSL_STATIC_DLG,
        }

        public enum HslTableFrameAction
        {
            HSL_ACTION_TABLE_CELLMARGINSATTRIBUTE_BOTTOM,
            HSL_ACTION_TABLE_CELLMARGINSATTRIBUTE_LEFT,
            HSL_ACTION_TABLE_CELLMARGINSATTRIBUTE_RIGHT,
            HSL_ACTION_TABLE_CELLMARGINSATTRIBUTE_TOP,
            HSL_ACTION_TABLE_OUTLINE_NONE,
        }

        public enum HyperlinkFilePara
        {
            PATH,
            Position,
            SHOW_CMD,
            URL,
        }

        public enum HyperlinkPara
        {
            CustomShow,
            File,
            ObjectID,
            Pres,
            ShowJump,
            SlideJump,
            TipString,
            Type,
            Web,
        }

        public enum HyperlinkPresCustomShowPara
        {
            CustomID,
            IsReturn,
        }

        public enum HyperlinkPresPara
        {
            Mode,
            Type,
            URL,
        }

        public enum HyperlinkPresShowJumpPara
        {
            SlideNumber,
        }

        public enum HyperlinkPresSlideJumpPara
        {
            URL,
        }

        public enum HyperlinkWebPara
        {
            IsEmail,
            URL,
        }

        public enum InsertLinkVideoPara
        {
            FilePath,
        }

        public enum InsertOLE
        {
            PARA_CLSID,
            PARA_EXCLUDE_CLSID,
            PARA_ICON_HEIGHT,
            PARA_ICON_MM,
            PARA_ICON_PATH,
            PARA_ICON_WIDTH,
            PARA_INSERT_FILE_PATH,
            PARA_INSERT_TYPE,
            PARA_TYPE,
        }

        public enum InsertSoundPara
        {
            CurFavourite,
            FileName,
        }

        public enum InsertTablePara
        {
            Column,
            Row,
        }

        public enum SHADOW_PARA_SET
        {
            PARA_SHADOW_COLOR,
            PARA_SHADOW_POS,
            PARA_SHADOW_POSANGLE,
            PARA_SHADOW_POSDISTANCE,
            PARA_SHADOW_RADIUS,
            PARA_SHADOW_TRANSPARENCY,
            PARA_SHADOW_TYPE,
        }

        public enum SHADOW_POS
        {
            INSIDE_RIGHT,
        }

        public enum SHADOW_TYPE
        {
            NONE,
        }

        public enum SHOWSTAMP_TYPE
        {
            GOOD_GOOD__,
            GOOD_OX_1__,
            GOOD_OX_2__,
            GOOD_UPDOWN_1__,
            GOOD_UPDOWN_2__,
        }

        public enum ST_Direction
        {
            ST_Direction_horz,
            ST_Direction_vert,
        }

        public enum ST_PlaceholderType
        {
            ST_PlaceholderType_body,
            ST_PlaceholderType_chart,
            ST_PlaceholderType_clipArt,
            ST_PlaceholderType_dgm,
            ST_PlaceholderType_media,
            ST_PlaceholderType_obj,
            ST_PlaceholderType_pic,
            ST_PlaceholderType_tbl,
        }

        public enum ST_SlideSizeType
        {
            ST_SlideSizeType_35mm,
            ST_SlideSizeType_A3,
            ST_SlideSizeType_A4,
            ST_SlideSizeType_B4ISO,
            ST_SlideSizeType_B5ISO,
            ST_SlideSizeType_banner,
            ST_SlideSizeType_custom,
            ST_SlideSizeType_ledger,
            ST_SlideSizeType_letter,
            ST_SlideSizeType_overhead,
            ST_SlideSizeType_screen16x10,
            ST_SlideSizeType_screen16x9,
            ST_SlideSizeType_screen4x3,
        }

        public enum SUBTITLE_OVERLAY_DIRECTION
        {
            DOWN,
            UP,
        }

        public enum SUBTITLE_TEXT_SIZE_PROPERTY
        {
            DECREASE,
            INCREASE,
        }

        public enum ScreenShotPara
        {
            ImportInfo,
        }

        public enum ShowAddChartPara
        {
            Index,
            Part,
        }

        public enum ShowAddWordArtPara
        {
            Index,
        }

        public enum TextHAlignment
        {
            TextAlignEven,
            TextAlignHCenter,
            TextAlignLeft,
            TextAlignRight,
            TextAlignShare,
        }

        public enum TextVAlignment
        {
            TextAlignBottom,
            TextAlignTop,
            TextAlignVCenter,
        }
    }
}
