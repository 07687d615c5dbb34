// Stand-in for the 3D-text module's native hanging-baseline location of a font (no caller reads a member).
namespace TextTo3D.AppModule
{
    public struct HangingLocation
    {
    }
}
