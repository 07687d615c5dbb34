// Stand-in for the vendor framework's LabelImpl.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Native
{
    public class LabelImpl : System.Windows.Controls.Label
    {
        public string Caption { get; set; }
    }
}
