// Stand-in for the native engine module's UpdateFlag.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public enum UpdateFlag
    {
        DEFAULT_FLAG = 0, TRANSLATION = 1, ERROR_FIRST = 2,
    }
}
