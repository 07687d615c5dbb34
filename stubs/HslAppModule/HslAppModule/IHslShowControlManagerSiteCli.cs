// Stand-in for the native engine module's IHslShowControlManagerSiteCli.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public interface IHslShowControlManagerSiteCli
    {
    }
}
