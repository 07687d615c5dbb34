// Stand-in for the vendor framework's UpdateType.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public enum UpdateType
    {
        Redraw = 0x1,
        VisualObjectSelect = 0x2,
        Translate = 0x4,
        All = 0xffff,
    }
}
