// Stand-in for the native engine module's ServiceTransType.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public enum ServiceTransType
    {
        ALL_TRANS, PAYMENT_TRANS,
    }
}
