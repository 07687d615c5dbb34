// Stand-in for the vendor framework's MFT (Win32 menu item types).
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public enum MFT
    {
        STRING = 0x0,
        SEPARATOR = 0x800,
    }
}
