// Stand-in for the native engine module's IHslPresenterSiteCli.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public interface IHslPresenterSiteCli
    {
    }
}
