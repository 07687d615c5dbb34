// Stand-in for the vendor framework's CommandType.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public enum CommandType
    {
        Invoke,
        exFromControl,
        Check,
        Continue,
        Edit,
        Execute,
        ExecuteDecrease,
        ExecuteIncrease,
        ExecuteSelect,
        Menu,
        Mouse,
        Run,
        Preview,
    }
}
