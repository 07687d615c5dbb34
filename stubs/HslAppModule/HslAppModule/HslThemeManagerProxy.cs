// Stand-in for the native engine module's HslThemeManagerProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslThemeManagerProxy
    {
        public int GetThemeCount(ThemeType themeType) { return 0; }
        public string GetRealThemeName(ThemeType themeType, int index) { return null; }
        public string GetThemeName(ThemeType themeType, int index) { return null; }
        public string GetThemePath(ThemeType themeType, int index) { return null; }
        public string GetThemeImagePath(ThemeType themeType, int index) { return null; }
        public System.IntPtr GetThemeThumbnailImage(ThemeType themeType, int index, int width, int height) { return System.IntPtr.Zero; }
        public void OnFlagLoadTheme(ThemeType themeType) { }
        public void ReloadTheme(ref bool isReloadTheme) { isReloadTheme = false; }

        public int GetDefaultThemeIndex() { return default(int); }
        public HslThemeManagerProxy(object site) { }
        public HslThemeManagerProxy() { }
    }
}
