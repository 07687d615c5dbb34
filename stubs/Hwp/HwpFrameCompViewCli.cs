// Stand-in for the native word-processor app module's HwpFrameCompViewCli (a handle the module hands out; no caller reads a member).
namespace HwpAppModule
{
    public class HwpFrameCompViewCli
    {
    }
}
