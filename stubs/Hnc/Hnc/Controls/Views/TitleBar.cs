// Stand-in for the vendor framework's TitleBar.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class TitleBar : View
    {
        public string Caption { get; set; }
        public object Impl { get; set; }
    }
}
