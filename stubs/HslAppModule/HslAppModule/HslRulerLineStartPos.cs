// Stand-in for the native engine module's HslRulerLineStartPos.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslRulerLineStartPos
    {
        public double FirstLine { get; set; }
        public double OtherLine { get; set; }
    }
}
