// Stand-in for the native engine module's IHslFrameSiteCli.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public interface IHslFrameSiteCli
    {
        bool InitLayout(int layoutType, bool isAttach);
        void SetActiveLayout(int layoutType, bool isRTLView);
    }
}
