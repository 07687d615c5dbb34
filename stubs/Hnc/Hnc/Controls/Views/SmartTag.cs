// Stand-in for the vendor framework's SmartTag.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class SmartTag : View
    {
        public bool IsAutoPosition { get; set; }
        public bool IsOpen { get; set; }
        public object Placement { get; set; }
        public System.Windows.Rect PlacementRectangle { get; set; }
        public object PlacementTarget { get; set; }
    }
}
