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
    }
}
