// Stand-in for the native engine module's BackgroundCommonCtrlID (control ids of the property panes).
namespace HslAppModule
{
    public static class BackgroundCommonCtrlID
    {
        public const string List_IDC_Default = "List_IDC_Default";
        public const string List_IDC_Duotone = "List_IDC_Duotone";
        public const string Button_IDC_None = "Button_IDC_None";
        public const string Button_IDC_Grayscale = "Button_IDC_Grayscale";
        public const string Button_IDC_BlackOrWhite = "Button_IDC_BlackOrWhite";
        public const string Button_IDC_Sepia = "Button_IDC_Sepia";
    }
}
