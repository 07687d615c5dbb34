// Stand-in for the native engine module's HslFrameViewStyle (the view a frame shows; Empty before a document is open).
namespace HslAppModule
{
    public enum HslFrameViewStyle
    {
        Empty = 0,
    }
}
