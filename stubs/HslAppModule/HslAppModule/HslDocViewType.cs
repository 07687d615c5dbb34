// Stand-in for the native engine module's HslDocViewType.
namespace HslAppModule
{
    public static class HslDocViewType
    {
        public const int Normal = 1;
        public const int MasterView = 2;
        public const int Reading = 3;
    }
}
