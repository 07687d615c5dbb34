// Stand-in for the vendor framework's UIEngineResSite.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls
{
    public class UIEngineResSite
    {
        public UIEngineResSite(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
    }
}
