// Stand-in for the native office module's BackgroundRemovalMarkType.
namespace HncOfficeModule
{
    public enum BackgroundRemovalMarkType
    {
        MarkTypeForeground = 1,
        MarkTypeBackground = 2,
    }
}
