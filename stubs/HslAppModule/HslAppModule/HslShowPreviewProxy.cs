// Stand-in for the native engine module's HslShowPreviewProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslShowPreviewProxy
    {
        public void Dispose() { }
        public int GetCurrentPageIndex() { return default(int); }
        public int GetPageCount() { return default(int); }
        public string GetPageGUID(int pageIndex) { return default(string); }
        public int GetPageIndex(object pageGuid) { return default(int); }
        public void SetShowPreviewSite(object arg0) { }
        public void SetUIFixedClick(bool bFixed) { }
    }
}
