// Stand-in for the vendor framework's SkinManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class SkinManager
    {
        public bool IsInitialized { get; private set; }
        public void InitInternal_NoFrame() { IsInitialized = true; }
        public System.Windows.ResourceDictionary Dic { get; } = new System.Windows.ResourceDictionary();
        public Hnc.Controls.Image GetImage(string arg0) { return default(Hnc.Controls.Image); }
        public const string DramezaTheme = "Dramaza";
        public const string LightGrayTheme = "LightGray";
        public const string DarkTheme = "Dark";
        public const string AppSystemTheme = "AppSystem";
        public enum ThemeType { None, Light, Dark }
        // The Windows app theme, read from the user's personalize setting; None when the system has no such setting.
        public static ThemeType GetAppSystemTheme() { object value = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Themes\Personalize", "AppsUseLightTheme", null); return value is int ? ((int)value == 0 ? ThemeType.Dark : ThemeType.Light) : ThemeType.None; }
    }
}
