// Stand-in for the vendor framework's AttrItem.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class AttrItem : Widget
    {
        public AttrItem() { }
        public AttrItem(Hnc.Controls.Engine engine) : base(engine) { }
        public string Caption { get; set; }
        public object Data { get; set; }
        public ItemType DataType { get; set; }
        public bool IsDontCare { get; set; }
        public bool IsEventLock { get; set; }
    }
}
