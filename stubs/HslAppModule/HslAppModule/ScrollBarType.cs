// Stand-in for the native engine module's ScrollBarType.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public enum ScrollBarType
    {
        Horizontal, Vertical,
    }
}
