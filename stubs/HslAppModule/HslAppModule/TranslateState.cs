// Stand-in for the native engine module's TranslateState.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public enum TranslateState
    {
        READY, WAIT, TRANSING, NETWORK_ERROR,
        None = -1,
        Ready = READY,
        Translating = TRANSING,
    }
}
