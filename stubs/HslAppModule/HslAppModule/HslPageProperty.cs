// Stand-in for the native engine module's HslPageProperty (page units).
namespace HslAppModule
{
    public static class HslPageProperty
    {
        public const int dOneInchLogical = 914400;
    }
}
