// Stand-in for the vendor framework's TableResSite.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls
{
    public class TableResSite
    {
        public TableResSite(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
    }
}
