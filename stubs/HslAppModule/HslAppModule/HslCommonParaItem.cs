// Stand-in for the native engine module's HslCommonParaItem.
namespace HslAppModule
{
    public static class HslCommonParaItem
    {
        public const int AttrParaValue = 1;
    }
}
