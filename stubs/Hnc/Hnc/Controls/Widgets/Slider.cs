// Stand-in for the vendor framework's Slider.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class Slider : Widget
    {
        public Slider() { }
        public Slider(Hnc.Controls.Engine engine) : base(engine) { }
        public event EventHandler Commanding;
        public double Value { get; set; }
        public bool IsDontCare { get; set; }
        public double Max { get; set; }
    }
}
