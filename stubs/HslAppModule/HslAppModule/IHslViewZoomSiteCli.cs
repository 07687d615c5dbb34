// Stand-in for the native engine module's IHslViewZoomSiteCli.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public interface IHslViewZoomSiteCli
    {
    }
}
