// Stand-in for the vendor framework's Widget.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class Widget : Hnc.Controls.Views.View
    {
        public Widget() { }
        public Widget(Hnc.Controls.Engine engine) : base(engine) { }
        public new virtual void Focus() { base.Focus(); }
        public Hnc.Controls.AttrType.VertAlign VertAlign { get; set; }
        public Hnc.Controls.Engine Engine { get { return ControlEngine; } }
        public object AutomationInfo { get; set; }
    }
}
