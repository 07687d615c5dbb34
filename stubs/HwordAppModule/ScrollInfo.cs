// Stand-in for the native word app module's ScrollInfo (the host fills it in); no caller reads a member.
namespace HwordAppModule
{
    public class ScrollInfo
    {
    }
}
