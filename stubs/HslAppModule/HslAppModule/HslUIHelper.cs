// Stand-in for the native engine module's HslUIHelper.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslUIHelper
    {
        public HncParameterSet GetBackgroundImageEffectSet() { return default(HncParameterSet); }
        public HncParameterSet GetBevelSet(HslAppModule.ParameterType type) { return default(HncParameterSet); }
        public HncParameterSetModule.HncParameterSet GetBrushSet(bool isPen) { return default(HncParameterSetModule.HncParameterSet); }
        public HncParameterSet GetEffectSet(HslAppModule.ParameterType type) { return default(HncParameterSet); }
        public HncParameterSet GetImageEffectSet() { return default(HncParameterSet); }
        public HncParameterSetModule.HncParameterSet GetInkBrushSet(bool isPen) { return default(HncParameterSetModule.HncParameterSet); }
        public HncParameterSet GetInkTransformationSet() { return default(HncParameterSet); }
        public HncParameterSet GetScene3DSet(HslAppModule.ParameterType type) { return default(HncParameterSet); }
        public HncParameterSet GetSp3DSet(HslAppModule.ParameterType type) { return default(HncParameterSet); }
        public HncParameterSet GetTransformationSet() { return default(HncParameterSet); }
        public bool IsCheckedAction(int actionId) { return default(bool); }
        public void UserCatalogClear(object arg0) { }
    }
}
