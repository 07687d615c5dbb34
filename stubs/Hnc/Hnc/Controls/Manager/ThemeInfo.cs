// Stand-in for the vendor framework's ThemeInfo (an application's theme and culture choice).
namespace Hnc.Controls.Manager
{
    public class ThemeInfo
    {
        public string AppName { get; private set; }
        public string VersionName { get; private set; }
        public string CultureName { get; set; }

        public static ThemeInfo CreateThemeInfo(string appName, string versionName)
        {
            return new ThemeInfo { AppName = appName, VersionName = versionName };
        }
        public string UxXmlName { get; set; }
    }
}
