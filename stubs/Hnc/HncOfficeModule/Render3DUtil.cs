// Stand-in for the native office module's Render3DUtil (whether the machine can render 3D).
namespace HncOfficeModule
{
    public static class Render3DUtil
    {
        public static bool IsUnsupported() { return false; }
        public static bool IsStarted() { return false; }
    }
}
