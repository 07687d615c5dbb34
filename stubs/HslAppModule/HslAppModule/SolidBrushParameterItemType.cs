// Stand-in for the native engine module's SolidBrushParameterItemType.
namespace HslAppModule
{
    public static class SolidBrushParameterItemType
    {
        public const int ITEM_TYPE_COLOR = 1;
    }
}
