// Stand-in for the 3D-text module's native engine singleton.
namespace TextTo3D.AppModule
{
    public class Engine
    {
        public static readonly Engine Instance = new Engine();
    }
}
