// Stand-in for the native module HslModule: the Define ids the engine exchanges as ints.
namespace HslModule
{
    public static class Define
    {
        public static class ActionId
        {
            public const int MACRO_RUN_DELETE = 1;
            public const int MACRO_RUN_EDIT = 2;
            public const int PICTURE_BLACK_AND_WHITE = 3;
            public const int PICTURE_COLOR_CHANGE = 4;
            public const int PICTURE_DEC = 5;
            public const int PICTURE_EFFECT_PREMIUM_EMERGENCY_STOP = 6;
            public const int PICTURE_GRAY = 7;
            public const int PICTURE_SEPIA = 8;
            public const int PICTURE_WASH_OUT = 9;
        }
        public static class ParameterId
        {
            public const int MACRO_NAME = 1;
            public const int MACRO_NAMES = 2;
            public const int MACRO_PROGRAMS = 3;
            public const int SOUND_PROMPT_ARRAY_LANGUAGE = 4;
            public const int SOUND_PROMPT_LANGUAGE = 5;
            public const int SOUND_PROMPT_TEXT = 6;
            public const int VIEW_STAMP_COLOR = 7;
            public const int VIEW_STAMP_SIZE = 8;
            public const int VIEW_STAMP_TYPE = 9;
        }
    }
}
