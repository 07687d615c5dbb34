// Stand-in for the native engine module's HslLogProfiler.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslLogProfiler
    {
        private static HslLogProfiler instance;
        public static HslLogProfiler GetInstance() { return instance ?? (instance = new HslLogProfiler()); }
        public void Log(string message) { System.Diagnostics.Trace.WriteLine(message); }
    }
}
