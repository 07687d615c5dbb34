// Stand-in for the native engine module's BevelProperty.
namespace HslAppModule
{
    public static class BevelProperty
    {
        public static class PropertyId
        {
            public const int Width = 1;
            public const int Height = 2;
        }
    }
}
