// Stand-in for the native engine module's HslDefine.
namespace HslAppModule
{
    public static class HslDefine
    {
        public static class MBase
        {
            public enum TranslateOfficeState
            {
                TTO_STATE_None,
                TTO_STATE_Trial,
                TTO_STATE_TrialDeadline,
            }
        }

        public static class HslLayoutType
        {
            public const int TYPE_DOC_EDIT = 1;
            public const int TYPE_WORKSPACE = 2;
            public const int TYPE_TAB = 3;
            public const int TYPE_DOC_EDIT_BROWSE = 4;
            public const int TYPE_DOC_EDIT_1EDIT = 5;
            public const int TYPE_DOC_EDIT_MACROEDIT = 6;
        }
    }
}
