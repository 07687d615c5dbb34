// Stand-in for the vendor framework's Linear.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Panels
{
    public class Linear : Panel
    {
        public Linear() { }
        public Linear(Hnc.Controls.Engine engine) : base(engine) { }
        public int Count { get { return Children.Count; } }
    }
}
