// Stand-in for the native engine module's HslPresenterProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslPresenterProxy
    {
        public void Dispose() { }
        public void PageEditClick(object arg0) { }
        public bool RestoreSpotlightMode() { return default(bool); }
        public void SetPresenterSite(object arg0) { }
    }
}
