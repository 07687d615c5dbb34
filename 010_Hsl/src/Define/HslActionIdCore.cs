namespace Hsl.Define
{
    /// <summary>
    /// Ids of the property-pane controls, as the UX XML names them.
    /// </summary>
    public static class HslActionIdCore
    {
        public const string IDC_BackgroundProperty = "IDC_BackgroundProperty";
        public const string IDC_Bright = "IDC_Bright";
        public const string IDC_Dark = "IDC_Dark";
        public const string IDC_Effect1 = "IDC_Effect1";
        public const string IDC_Effect2 = "IDC_Effect2";
        public const string IDC_Effect3 = "IDC_Effect3";
        public const string IDC_Effect4 = "IDC_Effect4";
        public const string IDC_Effect5 = "IDC_Effect5";
    }
}
