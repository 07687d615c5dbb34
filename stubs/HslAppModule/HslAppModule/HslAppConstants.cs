// Stand-in for the native engine module's HslAppConstants.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public static class HslAppConstants
    {
        public const int HSL_CMD_SB_PAGEUP = 0xe500;
        public const int HSL_CMD_SB_PAGEDOWN = 0xe501;
    }
}
