// Stand-in for the vendor parameter-set module's IHncImage (an image the engine hands over).
namespace HncParameterSetModule
{
    public interface IHncImage
    {
    }
}
