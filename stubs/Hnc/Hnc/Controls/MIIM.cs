// Stand-in for the vendor framework's MIIM (Win32 menu item info masks).
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public enum MIIM
    {
        TYPE = 0x10,
        STRING = 0x40,
    }
}
