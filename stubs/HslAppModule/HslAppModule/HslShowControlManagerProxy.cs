// Stand-in for the native engine module's HslShowControlManagerProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslShowControlManagerProxy
    {
        public void DispatchEvent(int eventType, int x, int y) { }
        public void Dispose() { }
        public int GetPageCount() { return default(int); }
        public string GetPageGuidString(int pageIndex) { return default(string); }
        public int GetShowBeginIndex() { return default(int); }
        public int GetViewSize(bool isWidth) { return default(int); }
        public int GetWorkingPageIndex() { return default(int); }
        public bool IsShowRunning() { return default(bool); }
        public void SetShowControlManagerSite(object arg0) { }
    }
}
