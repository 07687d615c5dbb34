// Stand-in for the native engine module's ThemeType.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public enum ThemeType
    {
        None,
        DefaultTheme,
        CurrentTheme,
        InstanceTheme,
        UserTheme,
        UI,
        HWP,
        LauncherDocument,
    }
}
