/*
 * Page-setup limits and helpers: header and footer length caps, scale, page number and zoom
 * bounds, orientation codes, a paper-number to image-index map, a shared index-to-paper-number
 * list and an enum of page-setup property keys. Apart from the two header/footer caps, the limits
 * are `static` fields rather than `const`. Any code can reassign them at run time, and every later
 * reader sees the new value. PaperNumberList starts empty, so it must be filled before
 * GetPaperNumber is called.
 */
using System.Collections.Generic;

namespace Hcl.Define
{
    public static class HclPageDef
    {
        public const uint MAX_HEADER_LEN = 255;
        public const uint MAX_FOOTER_LEN = 255;

        /// <summary>
        /// Print scale bounds, 10 to 400.
        /// </summary>
        public static int PAGE_SCALE_MIN = 10;
        public static int PAGE_SCALE_MAX = 400;

        public static int PAGE_MIN_NUM = 1;
        public static int PAGE_MAX_NUM = 32767;

        /// <summary>
        /// Starting zoom for page-break view and for normal view.
        /// </summary>
        public static double DEFAULT_PAGEBREAKVIEW_VIEW = 75.0;
        public static double DEFAULT_NORMALVIEW_VIEW = 100.0;

        /// <summary>
        /// Zoom bounds, with MIN 12 ≤ DEF 100 ≤ MAX 400.
        /// </summary>
        public static double MAX_VIEW = 400.0;
        public static double DEF_VIEW = 100.0;
        public static double MIN_VIEW = 12.0;


        /// <summary>
        /// The same values as the Win32 DEVMODE orientation codes.
        /// </summary>
        public static int DMORIENT_PORTRAIT = 1;
        public static int DMORIENT_LANDSCAPE = 2;

        public static class PaperSizeImageUtil
        {
            /// <summary>
            /// Maps eight known paper numbers to image indexes 1 to 8. The order does not follow
            /// the paper numbers: 70 gives 6 while 12 gives 7.
            /// </summary>
            public static int GetPaperSizeImageIndex(int paperNumber)
            {
                switch (paperNumber)
                {
                    case 1:
                        return 1;
                    case 5:
                        return 2;
                    case 8:
                        return 3;
                    case 9:
                        return 4;
                    case 11:
                        return 5;
                    case 70:
                        return 6;
                    case 12:
                        return 7;
                    case 13:
                        return 8;
                }
                // Any unlisted number, negatives included, falls back to index 0.
                return 0;
            }
        }

        public static class PaperNumberList
        {
            /// <summary>
            /// One list shared by every caller. Nothing in this class adds to it.
            /// </summary>
            public static List<int> list = new List<int>();
            public static int GetPaperNumber(int listIndex)
            {
                // listIndex must be in 0..Count-1, or List<int> throws
                // ArgumentOutOfRangeException.
                return list[listIndex];
            }
        }
        /// <summary>
        /// Keys are numbered from 0 in declaration order. Inserting or moving a member shifts every
        /// later value.
        /// </summary>
        public enum Property
        {
            HCL_PAGE_DEF_PAGE_DIRECTION = 0,

            HCL_PAGE_DEF_PAGE_SCALE,
            HCL_PAGE_DEF_IS_AUTO_FIT,
            HCL_PAGE_DEF_FIT_WIDTH,
            HCL_PAGE_DEF_FIT_HEIGHT,

            HCL_PAGE_DEF_PAPER_SIZE,
            HCL_PAGE_DEF_PAPER_SIZE_NO_SUPPORT,
            HCL_PAGE_DEF_DEFAULT_PAPER_INDEX,
            HCL_PAGE_DEF_PAPER_NAME,

            HCL_PAGE_DEF_IS_FOLLOW_PRINTER,
            HCL_PAGE_DEF_PRINT_QUALITY,

            HCL_PAGE_DEF_IS_USER_PAGER,
            HCL_PAGE_DEF_USER_START_PAGE,

            HCL_PAGE_DEF_NUM_COPIES,

            HCL_PAGE_DEF_PAPER_WIDTH,
            HCL_PAGE_DEF_PAPER_HEIGHT,

            HCL_PAGE_DEF_LEFT_MARGIN,
            HCL_PAGE_DEF_RIGHT_MARGIN,
            HCL_PAGE_DEF_TOP_MARGIN,
            HCL_PAGE_DEF_BOTTOM_MARGIN,

            HCL_PAGE_DEF_HEADER_LEN,
            HCL_PAGE_DEF_FOOTER_LEN,

            HCL_PAGE_DEF_IS_HORZ_ALIGN,
            HCL_PAGE_DEF_IS_VERT_ALIGN,

            HCL_PAGE_DEF_GUTTER_LEN,
            HCL_PAGE_DEF_GUTTER_TYPE,

            /// <summary>
            /// The trailing comments give the value type stored for each of these keys.
            /// </summary>
            HCL_PAGE_DEF_TEXT_VERT_FLAG,  //long
            HCL_PAGE_DEF_TEXT_DIR,  //long        
            HCL_PAGE_DEF_TEXT_VERT_WIDTH_HEAD,  //byte array
            HCL_PAGE_DEF_RTE_STREAM,  //long

            HCL_PAGE_DEF_IGNORE_PRINT_AREA,
            HCL_PAGE_DEF_PRINT_AREA,
            HCL_PAGE_DEF_PRINT_TITLE_ROW,
            HCL_PAGE_DEF_PRINT_TITLE_COL,
            HCL_PAGE_DEF_IS_NO_SHARP,
            HCL_PAGE_DEF_IS_GRID_LINE,
            HCL_PAGE_DEF_IS_PRINT_TITLE_ROWCOL,
            HCL_PAGE_DEF_IS_BW_COLOR,
            HCL_PAGE_DEF_IS_DRAFT,
            HCL_PAGE_DEF_PRINT_MEMO,
            HCL_PAGE_DEF_PRINT_ERROR,
            HCL_PAGE_DEF_PAGE_ORDER,
            HCL_PAGE_DEF_PRINTER,  //sz
            HCL_PAGE_DEF_PRINT_RES,  //long
            HCL_PAGE_DEF_PRINT_VRES,  //long
            HCL_PAGE_DEF_PRINTER_VALID  // Long
        }
    }
}
