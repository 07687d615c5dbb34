// Stand-in for the vendor framework's Expander.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class Expander : Widget
    {
        public Expander() { }
        public Expander(Hnc.Controls.Engine engine) : base(engine) { }
        public System.Windows.UIElement Child { get { return Content as System.Windows.UIElement; } set { Content = value; } }
        public string Caption { get; set; }
        public Hnc.Controls.ContainerType ContainerType { get; set; }
        public bool IsExpand { get; set; }
    }
}
