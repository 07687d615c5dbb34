// Stand-in for the vendor framework's EnableWebState.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public enum EnableWebState
    {
        Invalid, Unable, ConnectFailed, CloseForm,
    }
}
