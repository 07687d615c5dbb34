// Stand-in for the vendor base library's MathUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Base.Type
{
    public static class MathUtil
    {
        public static int Round(double value) { return (int)Math.Round(value, MidpointRounding.AwayFromZero); }
    }
}
