// Stand-in for the native engine module's ViewUpdateState.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public enum ViewUpdateState
    {
        INVALIDATE_ALL,
        VUS_INVALIDATERECT,
    }
}
