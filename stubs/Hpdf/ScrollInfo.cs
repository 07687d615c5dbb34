// Stand-in for the native PDF app module's ScrollInfo (the host fills it in); no caller reads a member.
namespace HpdfAppModule
{
    public class ScrollInfo
    {
    }
}
