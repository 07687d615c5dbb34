// Stand-in for the native engine module's IHslAppSiteCli.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public interface IHslAppSiteCli
    {
        HslFrameProxy CreateFrame(bool isShow, bool isNewDoc);
    }
}
