// Stand-in for the vendor framework's ActionExecutionResult.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public enum ActionExecutionResult
    {
        Failed = 0,
    }
}
