// Stand-in for the vendor framework's ActionID.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public enum ActionID
    {
        Update_ViewChanged = 0x100,
        Update_ModelViewChanged = 0x200,
    }
}
