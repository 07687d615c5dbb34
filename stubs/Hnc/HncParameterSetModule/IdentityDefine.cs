// Stand-in for the vendor HncParameterSetModule.IdentityDefine: ids exchanged with the engine as ints.
namespace HncParameterSetModule
{
    public static class IdentityDefine
    {
        public const int Identity = 1;
        public const int IdentityLow = 2;
        public const int TrendlineOption = 3;
        public const int UInt32_0 = 4;
        public const int UInt32_1 = 5;
        public const int UInt32_2 = 6;
    }
}
