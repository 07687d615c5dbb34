// Stand-in for the native engine module's HslShowMarker.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslShowMarker
    {
        public string[] GetNavigatorDocumentTitles() { return default(string[]); }
        public List<string> GetNavigatorPageNames() { return default(List<string>); }

        public int GetCurrentNavigatorDocumentIndex() { return default(int); }
        public int GetCurrentNavigatorPageIndex() { return default(int); }
    }
}
