// Stand-in for the vendor framework's ColorSchemeStyle (a theme colour slot); each spelling its callers use.
namespace Hnc.Controls.Widgets
{
    public enum ColorSchemeStyle
    {
        Unknown,
        Dark1, Light1, Dark2, Light2,
        Accent1, Accent2, Accent3, Accent4, Accent5, Accent6,
        HyperLink, FolHyperLink,
        TX1 = Dark1, BACK1 = Light1, LT1 = Light1, LT2 = Light2,
        Text1 = Dark1, Background1 = Light1, Text2 = Dark2, Background2 = Light2,
        Texts1 = Dark1, Backgrounds1 = Light1, Texts2 = Dark2, Backgrounds2 = Light2,
        ACCENT1 = Accent1, ACCENT2 = Accent2, ACCENT3 = Accent3, ACCENT4 = Accent4, ACCENT5 = Accent5, ACCENT6 = Accent6,
    }
}
