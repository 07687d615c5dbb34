// Stand-in for the 3D-text module's native resource site, held by pointer only.
namespace TextTo3D.AppModule
{
    public struct IResSite
    {
    }
}
