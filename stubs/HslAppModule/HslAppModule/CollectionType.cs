// Stand-in for the native engine module's CollectionType.
namespace HslAppModule
{
    public static class CollectionType
    {
        public const int Unknown = 1;
    }
}
