// Stand-in for the native engine module's IHslAutoSaveCli.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public interface IHslAutoSaveCli
    {
        void Init(bool isIdle, int idleTime, bool isForced, int forcedTime);
    }
}
