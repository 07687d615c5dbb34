namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class HslParameterDef
    {
        public static class HslParameter
        {
            public const int HSL_PARAMETER_DIAGRAMTEXT_SELECTEDSPID = 1;
            public const int HSL_PARAMETER_DIAGRAMTEXT_SPID = 2;
            public const int HSL_PARAMETER_DIAGRAMTEXT_TEXT = 3;
            public const int HSL_PARAMETER_INSERTIMAGEOPTION_ALTTEXTFIRST = 4;
            public const int HSL_PARAMETER_INSERTIMAGEOPTION_ALTTEXTID = 5;
            public const int HSL_PARAMETER_INSERTIMAGEOPTION_FILENAMES = 6;
            public const int HSL_PARAMETER_INSERTIMAGEOPTION_INCLUDE_DOCUMENT = 7;
            public const int HSL_PARAMETER_SECTION_CHANGED = 8;
            public const int HslParameter_INSERTPICTUREOPTION = 9;
        }
        public static class HslParameterSet
        {
            public const int HSL_PARAMETERSET_INSERTMULTIPICTUREOPTION = 1;
            public const int HSL_PARAMETERSET_INSERTPICTUREOPTION = 2;
            public const int HslParameterSet_DIAGRAMTEXT = 3;
        }
        public static class UIShapePropertyTab
        {
            public const int UIShapePropertyTab_DIAGRAMTEXT = 1;
        }
    }
}
