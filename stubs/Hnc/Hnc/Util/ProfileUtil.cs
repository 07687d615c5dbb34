// Stand-in for the vendor framework's ProfileUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Util
{
    public static class ProfileUtil
    {
        public static void Begin(string name) { System.Diagnostics.Trace.WriteLine("Begin " + name); }
        public static void End(string name) { System.Diagnostics.Trace.WriteLine("End " + name); }
    }
}
