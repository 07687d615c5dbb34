// Stand-in for the vendor framework's ResizeType.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public enum ResizeType
    {
        None,
        Fill,
        Scroll,
    }
}
