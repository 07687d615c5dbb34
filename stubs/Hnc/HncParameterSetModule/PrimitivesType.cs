// Stand-in for the vendor HncParameterSetModule.PrimitivesType: ids exchanged with the engine as ints.
namespace HncParameterSetModule
{
    public static class PrimitivesType
    {
        public const int PrimType_uint32 = 1;
        public const int PrimType_uint8 = 2;
    }
}
