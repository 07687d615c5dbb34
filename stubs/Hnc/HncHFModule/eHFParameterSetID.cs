// Stand-in for the native module HncHFModule: the eHFParameterSetID ids the engine exchanges as ints.
namespace HncHFModule
{
    public static class eHFParameterSetID
    {
        public const int HF_APPLY_ALL = 1;
        public const int HF_UI_EXCEPT_TITLE_SLIDE = 2;
        public const int HF_UI_GC_CALENDAR_TYPE = 3;
        public const int HF_UI_GC_DATA_IDX = 4;
        public const int HF_UI_GC_DATE_FORMAT = 5;
        public const int HF_UI_GC_DATE_TEXT = 6;
        public const int HF_UI_GC_IS_HF_TEXT = 7;
        public const int HF_UI_GC_LANGUAGE_ID = 8;
        public const int HF_UI_GC_SLIDE_NUMBER_TEXT = 9;
        public const int HF_UI_GC_TEXT = 10;
        public const int HF_UI_INIT_ACTION = 11;
        public const int HF_UI_IS_AUTO_UPDATE = 12;
        public const int HF_UI_IS_SLIDE_NUMBER = 13;
        public const int HF_UI_IS_USE_FORMAT = 14;
        public const int HF_UI_IS_VISIBLE = 15;
        public const int HF_UI_NEW_TYPE = 16;
        public const int HF_UI_SLIDE_ORIGIN_WIDTH = 17;
        public const int HF_UI_TEXT_PLACEHOLDER = 18;
        public const int HF_UI_TEXT_POSITION_TYPE = 19;
        public const int HF_UI_VIEW_FOOTER = 20;
        public const int HF_UI_VIEW_HEADER = 21;
        public const int HF_UI_VIEW_NOTE = 22;
        public const int SET_HF_UI_VIEW_INFO = 23;
    }
}
