// Stand-in for the native engine module's HslAxObjectManagerProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslAxObjectManagerProxy
    {
        public int GetCount() { return default(int); }
        public HslAxObjectPropertyContainer GetProperty(int i) { return default(HslAxObjectPropertyContainer); }
        public int GetSelectedCount() { return 0; }
        public IList<int> GetSelectedIndexs() { return new List<int>(); }
        public void SelectShape(object selectedIndex) { }
    }
}
