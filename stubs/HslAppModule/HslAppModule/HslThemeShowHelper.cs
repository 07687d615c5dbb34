// Stand-in for the native engine module's HslThemeShowHelper.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslThemeShowHelper
    {
        public int GetThemeSkinCount() { return 0; }
    }
}
