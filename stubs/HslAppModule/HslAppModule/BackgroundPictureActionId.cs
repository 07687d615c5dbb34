// Stand-in for the native engine module's BackgroundPictureActionId.
namespace HslAppModule
{
    public static class BackgroundPictureActionId
    {
        public const int ActionId_BackgroundPictureRecolor = 1;
    }
}
