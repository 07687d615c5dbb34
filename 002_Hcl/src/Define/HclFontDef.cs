/*
 * Integer codes and limits for paragraph and character formatting: word-break rules, line-spacing
 * kinds, bit masks marking which paragraph-shape fields are set, alignment, heading kinds, font
 * size, ratio, offset and spacing bounds, and underline, outline, shadow, strikeout and
 * emphasis-mark kinds. There are only `const` fields and no methods. C# copies `const` values into
 * the callers when they compile, so changing a value here needs those callers rebuilt.
 */
namespace Hcl.Define
{
    public class HclFontDef
    {
        /// <summary>
        /// Value 1 is skipped here. It matches HPSBLW_AUTO_HYPHENATION below, and the keep and
        /// break values equal the HPSBLW_* ones.
        /// </summary>
        public const int HCLBLW_KEEP_WORD = 0; //단어중간에서 줄바꿈을 하지 않는다
        public const int HCLBLW_BREAK_WORD = 2; //단어중간에서 줄바꿈을 한다

        /// <summary>
        /// These line-spacing kinds use the same 0, 1 and 2 as the HPSLST_* set below, so the two
        /// sets can be compared directly.
        /// </summary>
        public const int HCLLSP_PERCENT = 0;
        public const int HCLLSP_FIXED = 1;
        public const int HCLLSP_BETWEEN_LINES = 2;

        /// <summary>
        /// Paragraph-spacing bounds. The percent form allows up to 1000, the plain form up to 500,
        /// and both start at 0.
        /// </summary>
        public const int MAX_PARA_SPACE_PER = 1000;
        public const int MAX_PARA_SPACE = 500;
        public const int MIN_PARA_SPACE = 0;

        /// <summary>
        /// Each HPSM_* value is a single bit, meant to be ORed into one int that marks the fields a
        /// caller sets. For example, HPSM_LEFTMARGIN | HPSM_INDENTATION gives 0x5.
        /// </summary>
        public const int HPSM_LEFTMARGIN = 0x00000001;
        public const int HPSM_RIGHTMARGIN = 0x00000002;
        public const int HPSM_INDENTATION = 0x00000004;
        public const int HPSM_PREVSPACING = 0x00000008;
        public const int HPSM_NEXTSPACING = 0x00000010;
        public const int HPSM_LINESPACING = 0x00000020;
        public const int HPSM_LINESPACINGTYPE = 0x00000040;
        public const int HPSM_ALIGNTYPE = 0x00000080;
        public const int HPSM_BREAKLATINWORD = 0x00000100;
        public const int HPSM_BREAKNONLATINWORD = 0x00000200;
        public const int HPSM_CONDENSE = 0x00000400;
        public const int HPSM_TEXTALIGNMENT = 0x00000800;
        public const int HPSM_FONTLINEHEIGHT = 0x00001000;
        public const int HPSM_HEADINGTYPE = 0x00002000;
        public const int HPSM_LEVEL = 0x00004000;
        public const int HPSM_BORDERCONNECT = 0x00008000;
        public const int HPSM_BORDERTEXT = 0x00010000;
        public const int HPSM_LINEWRAP = 0x00020000;
        public const int HPSM_NUMBERINGSHAPE = 0x00040000;
        public const int HPSM_BULLETSHAPE = 0x00040000;
        public const int HPSM_TEXTDIRECTION = 0x00080000;

        /// <summary>
        /// A separate mask set whose bits reuse the low HPSM_* values. HPSE_FONTLINEHEIGHT equals
        /// HPSM_LEFTMARGIN, so the two sets must not share one int.
        /// </summary>
        public const int HPSE_FONTLINEHEIGHT = 0x00000001;
        public const int HPSE_BORDERCONNECT = 0x00000002;
        public const int HPSE_BORDERTEXT = 0x00000004;

        public const int HPSLST_PERCENT = 0;
        public const int HPSLST_FIXED = 1;
        public const int HPSLST_BETWEEN_LINES = 2;

        /// <summary>
        /// Alignment kinds 0 to 5. Justify is 0, so a zero-initialised field means justify.
        /// </summary>
        public const int HPSAT_JUSTIFY = 0;
        public const int HPSAT_LEFT = 1;
        public const int HPSAT_RIGHT = 2;
        public const int HPSAT_CENTER = 3;
        public const int HPSAT_DISTRIBUTE = 4;
        public const int HPSAT_DISTRIBUTE_SPACE = 5;

        public const int HPSBLW_KEEP_WORD = 0;
        public const int HPSBLW_AUTO_HYPHENATION = 1;
        public const int HPSBLW_BREAK_WORD = 2;


        /// <summary>
        /// Non-Latin word breaking has only two states, so break is 1 here, not 2 as in
        /// HPSBLW_BREAK_WORD.
        /// </summary>
        public const int HPSBNLW_KEEP_WORD = 0;
        public const int HPSBNLW_BREAK_WORD = 1;

        /// <summary>
        /// Vertical text alignment kinds 0 to 3, with baseline as 0.
        /// </summary>
        public const int HPSTA_BASELINE = 0;
        public const int HPSTA_TOP = 1;
        public const int HPSTA_CENTER = 2;
        public const int HPSTA_BOTTOM = 3;

        /// <summary>
        /// Heading kinds 0 to 3, with 0 for no heading.
        /// </summary>
        public const int HPSHTI_NONE = 0;
        public const int HPSHTI_OUTLINE = 1;
        public const int HPSHTI_NUMBER = 2;
        public const int HPSHTI_BULLET = 3;

        public const int HPSLW_BREAK = 0;
        public const int HPSLW_SQUEEZE = 1;

        /// <summary>
        /// Two font-size ranges with different bounds: 8 to 1000 for the WORDSHOP pair and 1 to 409
        /// for the plain pair. The reference size range is 10 to 250.
        /// </summary>
        public const int MAX_WORDSHOP_FONT_SIZE = 1000;
        public const int MIN_WORDSHOP_FONT_SIZE = 8;
        public const int MAX_FONT_SIZE = 409;
        public const int MIN_FONT_SIZE = 1;
        public const int MAX_FONT_REF_SIZE = 250;
        public const int MIN_FONT_REF_SIZE = 10;

        /// <summary>
        /// Ratio runs 50 to 200. Offset (-100 to 100) and spacing (-50 to 50) are symmetric around
        /// 0.
        /// </summary>
        public const int MAX_FONT_RATIO = 200;
        public const int MIN_FONT_RATIO = 50;

        public const int MAX_FONT_OFFSET = 100;
        public const int MIN_FONT_OFFSET = -100;

        public const int MAX_FONT_SPACE = 50;
        public const int MIN_FONT_SPACE = -50;

        public const int HCL_ULT_ACCOUNT_NONE = 0;
        public const int HCL_ULT_ACCOUNT_SOLID = 1;
        public const int HCL_ULT_ACCOUNT_DOUBLESLIM = 2;
        /// <summary>
        /// NOTUSE sits at 255, apart from the 0 to 2 run above it.
        /// </summary>
        public const int HCL_ULT_ACCOUNT_NOTUSE = 255;

        /// <summary>
        /// Underline shapes are numbered 0 to 16 with no gaps, starting at solid.
        /// </summary>
        public const int HCLCS_ULSHAPE_SOLID = 0;
        public const int HCLCS_ULSHAPE_DASH = 1;
        public const int HCLCS_ULSHAPE_DOT = 2;
        public const int HCLCS_ULSHAPE_DASH_DOT = 3;
        public const int HCLCS_ULSHAPE_DASH_DOT_DOT = 4;
        public const int HCLCS_ULSHAPE_LONGDASH = 5;
        public const int HCLCS_ULSHAPE_CIRCLE = 6;
        public const int HCLCS_ULSHAPE_DOUBLESLIM = 7;
        public const int HCLCS_ULSHAPE_SLIMTHICK = 8;
        public const int HCLCS_ULSHAPE_THICKSLIM = 9;
        public const int HCLCS_ULSHAPE_SLIMTHICKSLIM = 10;
        public const int HCLCS_ULSHAPE_WAVE = 11;
        public const int HCLCS_ULSHAPE_DOUBLEWAVE = 12;
        public const int HCLCS_ULSHAPE_THICK3D = 13;
        public const int HCLCS_ULSHAPE_THICKREV3D = 14;
        public const int HCLCS_ULSHAPE_3D = 15;
        public const int HCLCS_ULSHAPE_REV3D = 16;

        /// <summary>
        /// Outline kinds 0 to 6, with 0 for none.
        /// </summary>
        public const int HCLCS_OUTLINE_NONE = 0;
        public const int HCLCS_OUTLINE_SOLID = 1;
        public const int HCLCS_OUTLINE_DOT = 2;
        public const int HCLCS_OUTLINE_THICK = 3;
        public const int HCLCS_OUTLINE_DASH = 4;
        public const int HCLCS_OUTLINE_DASHDOT = 5;
        public const int HCLCS_OUTLINE_DASHDOTDOT = 6;

        public const int HCLCS_SHADOW_NONE = 0;
        public const int HCLCS_SHADOW_DROP = 1;
        public const int HCLCS_SHADOW_CONTINUOUS = 2;

        public const int HCLCS_STRIKEOUT_NONE = 0;
        public const int HCLCS_STRIKEOUT_CONTINUOUS = 1;

        /// <summary>
        /// Emphasis-mark kinds 0 to 6, with 0 for none.
        /// </summary>
        public const int HCLCS_DS_NONE = 0;
        public const int HCLCS_DS_DOT = 1;
        public const int HCLCS_DS_CIRCLE = 2;
        public const int HCLCS_DS_TILDE = 3;
        public const int HCLCS_DS_CARON = 4;
        public const int HCLCS_DS_SIDEDOT = 5;
        public const int HCLCS_DS_COLON = 6;
    }

}
