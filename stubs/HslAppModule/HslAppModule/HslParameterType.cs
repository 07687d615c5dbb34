// Stand-in for the native engine module's HslParameterType.
namespace HslAppModule
{
    public static class HslParameterType
    {
        public const int NONE = 1;
        public const int Text = 2;
    }
}
