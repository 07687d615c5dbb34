// Stand-in for the native engine module's HslDef_LayoutType (layouts as the layout manager reports them).
namespace HslAppModule
{
    public enum HslDef_LayoutType
    {
        SlideDocument = DocumentView.viewNormal,
        SlideMaster = DocumentView.viewMaster,
        ThemeEditor = 100,
    }
}
