// Stand-in for the vendor framework's OptionDef (names of the framework options).
namespace Hnc.Controls
{
    public static class OptionDef
    {
        public const string LightSize = "LightSize";
        public const string TFOffice = "TFOffice";
        public const string DisableScreenshot = "DisableScreenshot";
        public const string DisableOnlineService = "DisableOnlineService";
    }
}
