// Stand-in for the vendor framework's ShapeEngineResSite.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls
{
    public class ShapeEngineResSite
    {
        public ShapeEngineResSite(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
    }
}
