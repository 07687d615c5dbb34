// Stand-in for the vendor framework's ButtonImpl.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Native
{
    public class ButtonImpl : System.Windows.Controls.Button
    {
        public object Caption { get; set; }
        public object CaptionVisibility { get; set; }
        public event EventHandler Commanding;
        public object ContainerType { get; set; }
        public object Image { get; set; }
    }
}
