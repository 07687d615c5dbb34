// Stand-in for the native engine module's HslAxObjectPropertyContainer.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslAxObjectPropertyContainer
    {
        public void Dispose() { }
        public object GetAttrName() { return default(object); }
        public int GetCount() { return default(int); }
        public HslAxAttrItem GetProperty(int j) { return default(HslAxAttrItem); }
        public HslAxAttrItem GetProperty(string name) { return default(HslAxAttrItem); }
        public bool SetProperty(HslAxAttrItem property) { return default(bool); }
    }
}
