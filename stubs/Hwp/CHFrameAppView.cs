// Stand-in for the native word-processor app module's C++ frame view, seen from managed code only through a pointer.
namespace HwpAppModule
{
    public struct CHFrameAppView
    {
    }
}
