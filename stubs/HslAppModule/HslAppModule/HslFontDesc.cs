// Stand-in for the native engine module's HslFontDesc.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslFontDesc
    {
        public void Dispose() { }
    }
}
