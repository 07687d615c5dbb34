// Stand-in for the vendor framework's SliderImpl.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Native
{
    public class SliderImpl : System.Windows.Controls.Slider
    {
        public int Cur { get; set; }
    }
}
