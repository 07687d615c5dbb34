// Stand-in for the native engine module's ColorInfoType.
namespace HslAppModule
{
    public static class ColorInfoType
    {
        public const int Scheme = 1;
        public const int SchemeRef = 2;
    }
}
