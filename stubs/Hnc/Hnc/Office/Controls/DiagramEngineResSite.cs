// Stand-in for the vendor framework's DiagramEngineResSite.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls
{
    public class DiagramEngineResSite
    {
        public DiagramEngineResSite(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
    }
}
