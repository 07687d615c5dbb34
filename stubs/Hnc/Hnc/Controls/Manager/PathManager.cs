// Stand-in for the vendor framework's PathManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class PathManager
    {
        public string AppName { get; set; }
        public string CultureName { get; set; } = System.Globalization.CultureInfo.CurrentUICulture.Name;
        public string AppDataUserAppDir { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        // The theme's culture when one was chosen, else the given one, else the system's.
        public static string GetRealCultureName(string cultureName, ThemeInfo theme, string appName, string versionName)
        {
            if (theme != null && !string.IsNullOrEmpty(theme.CultureName))
                return theme.CultureName;
            return string.IsNullOrEmpty(cultureName) ? System.Globalization.CultureInfo.CurrentUICulture.Name : cultureName;
        }
        public static string DefaultUxXmlName { get; set; } = "default";
        public static string ExeDir { get; set; } = AppDomain.CurrentDomain.BaseDirectory;
        public static bool IsRtlCulture(string cultureName) { return !string.IsNullOrEmpty(cultureName) && new System.Globalization.CultureInfo(cultureName).TextInfo.IsRightToLeft; }
        public string RecentInfoPath { get; set; }
        public string ResourceAppDir { get; set; }
        public object VersionName { get; set; }
        public string BinDir { get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); } }
        public string UxXmlName { get; set; } = DefaultUxXmlName;
        public string SkinName { get; set; }
        public string NetfficeServerUrl { get; set; } = string.Empty;
        public string OfficeHoneyPotUrl { get; set; } = string.Empty;
        public string DramezaDocsSubscriptionUrl { get; set; } = string.Empty;
        public static string SharedDataDir { get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Shared"); } }
    }
}
