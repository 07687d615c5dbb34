// Stand-in for the native engine module's HslActionId.
namespace HslAppModule
{
    public static class HslActionId
    {
        public const int ID_APP_SLIDE_RTOL = 1;
        public const int ID_APP_SLIDE_VERTICALTIMELINE = 2;
        public const int ID_APP_SLIDE_HORIZONTALTIMELINE = 3;
    }
}
