// Stand-in for the vendor framework's ScrollBarImpl.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Native
{
    public class ScrollBarImpl : System.Windows.Controls.Primitives.ScrollBar
    {
    }
}
