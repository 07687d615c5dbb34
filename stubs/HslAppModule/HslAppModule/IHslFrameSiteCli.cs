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
        void ShowFrame(bool isShow);
        void CloseForceFrame();
        void CreateWebShowFrame(int showMode, int left, int top, int right, int bottom);
    }
}
