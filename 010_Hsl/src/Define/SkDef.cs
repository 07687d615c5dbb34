namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class SkDef
    {
        public const int HFC_PROPERTYID_DIB_ID = 1;
        public const int HFC_PROPERTYID_DIB_NAME = 2;
        public const int HSLENUM_BRUSH_PIC = 3;
        public const int HSLENUM_BRUSH_SOLID = 4;
        public const int HSLENUM_BRUSH_TEXTURE = 5;
        public const int HSLENUM_BRUSH_VARY = 6;
        // Tile alignment and mirror values as the picture-fill panel reads them back: alignment
        // 0 to 8 in grid order, and mirror values sharing the stretch-style item, where 1 means
        // stretch.
        public static class HSLTilePicAlignmentEnum
        {
            public const int HSLENUM_ALIGN_BOTTOM = 7;
            public const int HSLENUM_ALIGN_CENTER = 4;
            public const int HSLENUM_ALIGN_LEFT = 3;
            public const int HSLENUM_ALIGN_LEFTBOTTOM = 6;
            public const int HSLENUM_ALIGN_LEFTTOP = 0;
            public const int HSLENUM_ALIGN_RIGHT = 5;
            public const int HSLENUM_ALIGN_RIGHTBOTTOM = 8;
            public const int HSLENUM_ALIGN_RIGHTTOP = 2;
            public const int HSLENUM_ALIGN_TOP = 1;
        }
        public static class HSLTilePicFlipModeEnum
        {
            public const int HSLTILEPIC_FLIP_H = 3;
            public const int HSLTILEPIC_FLIP_HW = 4;
            public const int HSLTILEPIC_FLIP_NONE = 0;
            public const int HSLTILEPIC_FLIP_W = 2;
        }
        public const int HSL_ACTION_SHAPE_FILL = 7;
        public const int HSL_ACTION_SHAPE_LINE = 8;
        public const int HSL_ACTION_TXTCURSOR_FONT_FILL = 9;
        public const int HSL_ACTION_TXTCURSOR_FONT_OUTLINE = 10;
        public const int HSL_PROPERTY_BRUSH_GRADIENT_IS_ROTATE_WITH_SHAPE = 11;
        public const int HSL_PROPERTY_BRUSH_GRADIENT_SHADE_ANGLE = 12;
        public const int HSL_PROPERTY_BRUSH_GRADIENT_STOP_INFO = 13;
        public const int HSL_PROPERTY_BRUSH_HATCH_BACK_ALPHA = 14;
        public const int HSL_PROPERTY_BRUSH_HATCH_BACK_COLOR = 15;
        public const int HSL_PROPERTY_BRUSH_HATCH_FORE_ALPHA = 16;
        public const int HSL_PROPERTY_BRUSH_HATCH_FORE_COLOR = 17;
        public const int HSL_PROPERTY_BRUSH_PIC_IS_ROTATE_WITH_SHAPE = 18;
        public const int HSL_PROPERTY_BRUSH_PIC_STRETCH_RECT = 19;
        public const int HSL_PROPERTY_BRUSH_PIC_STRETCH_STYLE = 20;
        public const int HSL_PROPERTY_BRUSH_PIC_TRANS_CENTER = 21;
        public const int HSL_PROPERTY_BRUSH_SOLID_ALPHA = 22;
        public const int HSL_PROPERTY_DOUBLE_SPIN_VALUE = 23;
        public const int HSL_PROPERTY_FILL_BRUSH_TYPE = 24;
        public const int HSL_PROPERTY_GRADIENT_INFO_ALPHA = 25;
        public const int HSL_PROPERTY_GRADIENT_INFO_COLOR = 26;
        public const int HSL_PROPERTY_GRADIENT_INFO_POSITION = 27;
        public const int HSL_PROPERTY_HSLRECT_BOTTOM = 28;
        public const int HSL_PROPERTY_HSLRECT_LEFT = 29;
        public const int HSL_PROPERTY_HSLRECT_RIGHT = 30;
        public const int HSL_PROPERTY_HSLRECT_TOP = 31;
        public const int HSL_PROPERTY_INS_PICTURE_FILE_NAME = 32;
        public const int HSL_PROPERTY_INS_PICTURE_SOURCE_MODE = 33;
        public const int HSL_PROPERTY_LINE_BEGIN_STYLE = 34;
        public const int HSL_PROPERTY_LINE_PEN_BEGIN_CAP = 35;
        public const int HSL_PROPERTY_LINE_PEN_COMPOUNT_TYPE = 36;
        public const int HSL_PROPERTY_LINE_PEN_CONTENT = 37;
        public const int HSL_PROPERTY_LINE_PEN_JOIN = 38;
        public const int HSL_PROPERTY_RECTCONTROLPOINT_TRANSPARENCY = 39;
        public const int HSL_SET_DOUBLE_SPIN = 40;
        public const int HSL_SET_FILL = 41;
        public const int HSL_SET_GRADIENT_BRUSH = 42;
        public const int HSL_SET_HATCH_BRUSH = 43;
        public const int HSL_SET_HSLRECT = 44;
        public const int HSL_SET_HSL_GRADIENT_INFO = 45;
        public const int HSL_SET_LINE = 46;
        public const int HSL_SET_PIC_BRUSH = 47;
        public const int HSL_SET_RECTCONTROLPOINT = 48;
        public const int HSL_SET_SOLID_BRUSH = 49;
        public const int TALRETEC_ACTION_CLIPBOARD_DIB_GET = 50;
        public const int TALRETEC_SET_DIB = 51;
    }
}
