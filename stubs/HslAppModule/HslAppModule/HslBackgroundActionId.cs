// Stand-in for the native engine module's HslBackgroundActionId.
namespace HslAppModule
{
    public static class HslBackgroundActionId
    {
        public const int ActionId_BackgroundPictureClipboard = 1;
    }
}
