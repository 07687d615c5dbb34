// Stand-in for the native engine module's IHslWorkspaceSite.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public interface IHslWorkspaceSite
    {
    }
}
