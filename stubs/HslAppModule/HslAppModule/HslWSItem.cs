// Stand-in for the native engine module's HslWSItem.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslWSItem
    {
        public bool IsUsable() { return false; }
    }
}
