namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class MouldParameter
    {
        public static class PPType
        {
            public const int PP_PG_THEMEFONTSCHEME = 1;
        }
        public static class ParameterType
        {
            public const int PP_PA_INSERTIMGSPLITANIMATION_SPLIT_ANIMATION = 1;
            public const int PP_PA_INSERTIMGSPLITANIMATION_SPLIT_VIEW = 2;
            public const int PP_PG_THEMECOLORSCHEME = 3;
            public const int PP_PG_THEMEFONTSCHEME = 4;
        }
        public static class ThemeColorItem
        {
            public const int TCI_NAME = 1;
        }
        public static class ThemeFontItem
        {
            public const int TFI_MAJORCOMPLEX = 1;
            public const int TFI_MAJOREAST = 2;
            public const int TFI_MAJORENGLISH = 3;
            public const int TFI_MINORCOMPLEX = 4;
            public const int TFI_MINOREAST = 5;
            public const int TFI_MINORENGLISH = 6;
            public const int TFI_NAME = 7;
        }
    }
}
