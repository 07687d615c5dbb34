// Stand-in for the vendor framework's ChartResSite.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls
{
    public class ChartResSite
    {
        public ChartResSite(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
    }
}
