// Stand-in for the vendor framework's EditorResSite.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls
{
    public class EditorResSite
    {
        public EditorResSite(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
    }
}
