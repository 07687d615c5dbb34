// Stand-in for the vendor framework's TitleBar.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class TitleBar : View
    {
        public string Caption { get; set; }
        public TitleBar() { }
        public TitleBar(Hnc.Controls.Engine engine, FrameWindow frame) : base(engine) { Frame = frame; }
        public FrameWindow Frame { get; private set; }
        public System.Windows.FrameworkElement Impl { get { return this; } }
    }
}
