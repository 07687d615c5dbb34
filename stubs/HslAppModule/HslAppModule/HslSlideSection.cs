// Stand-in for the native engine module's HslSlideSection.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslSlideSection
    {
        public string GetGuid() { return null; }
        public int GetStartIndex() { return default(int); }
        public string GetTitle() { return null; }
        public bool IsExpand() { return true; }
    }
}
