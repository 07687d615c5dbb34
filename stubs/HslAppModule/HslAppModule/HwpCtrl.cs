// Stand-in for the native engine module's HwpCtrl.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public static class HwpCtrl
    {
        public const int HSL_RULERTYPE_HORZ = 0;
        public const int HSL_RULERTYPE_VERT = 1;
        public const int HSL_RULERTYPE_CENTER = 2;
    }
}
