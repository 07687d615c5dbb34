// Stand-in for the native engine module's IHslViewSiteCli.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public interface IHslViewSiteCli
    {
        ValueType GetItemSize(int index);
        ValueType ClientToScreen(ValueType point);
    }
}
