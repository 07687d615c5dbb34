// Stand-in for the vendor framework's HncWebBrowserUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class HncWebBrowserUtil
    {
        public static bool IsShutdown { get; private set; }
        public static void Shutdown() { IsShutdown = true; }
        public static void Close() { }
        // The embedded browser is not installed here, so no web dialog can open.
        public static bool IsUsable(string featureNameId) { return false; }
    }
}
