// Stand-in for the native GDI+ Graphics object a render view holds (no caller reads a member).
namespace Gdiplus
{
    public class Graphics
    {
    }
}
