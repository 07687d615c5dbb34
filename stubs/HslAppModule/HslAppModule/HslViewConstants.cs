// Stand-in for the native engine module's HslViewConstants.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public static class HslViewConstants
    {
        public const int HSL_VIEW_DRAWPAGE = 1;
        public const int HSL_VIEW_PREVIEW = 2;
        public const int HSL_SCROLLBAR_HORIZONTAL = 0;
        public const int HSL_SCROLLBAR_VERTICAL = 1;
        public const int HSL_SBCOMMAND_LINEUP = 0;
        public const int HSL_SBCOMMAND_LINEDOWN = 1;
        public const int HSL_SBCOMMAND_PAGEUP = 2;
        public const int HSL_SBCOMMAND_PAGEDOWN = 3;
        public const int HSL_SBCOMMAND_THUMBPOSITION = 4;
        public const int HSL_SBCOMMAND_THUMBTRACK = 5;
        public const int HSL_SBCOMMAND_TOP = 6;
        public const int HSL_SBCOMMAND_END = 7;
    }
}
