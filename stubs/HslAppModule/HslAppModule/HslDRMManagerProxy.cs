// Stand-in for the native engine module's HslDRMManagerProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslDRMManagerProxy
    {
        private static HslDRMManagerProxy instance;
        public static HslDRMManagerProxy GetInstance() { return instance ?? (instance = new HslDRMManagerProxy()); }
        // No document here is DRM-protected, so every action may run.
        public bool CheckActionExecute(object action, IntPtr hwnd) { return true; }
        public bool CheckActionEnable(object action, IntPtr hwnd) { return true; }
    }
}
