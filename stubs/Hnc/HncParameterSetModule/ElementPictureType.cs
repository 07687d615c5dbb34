// Stand-in for the vendor parameter-set module's ElementPictureType (item ids of its parameter sets).
namespace HncParameterSetModule
{
    public static class ElementPictureType
    {
        public const int NORMALPICTURETYPE = 1;
    }
}
