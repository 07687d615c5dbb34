// Stand-in for the native office module's OleLinksAttributes: how an OLE object is drawn.
namespace HncOfficeModule
{
    public static class OleLinksAttributes
    {
        public enum DrawFlags
        {
            DRAW_ASPECT_CONTENT = 1,
            DRAW_ASPECT_ICON = 4,
        }
    }
}
