// Stand-in for the vendor framework's GradientStopData.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class GradientStopData
    {
        public float Alpha { get; set; }
        public ColorInfo ColorInfo { get; set; }
        public double Offset { get; set; }
        public GradientStopData() { }
        public GradientStopData(ColorInfo colorInfo, double offset) { ColorInfo = colorInfo; Offset = offset; }
    }
}
