// Stand-in for the vendor framework's UnitConverter.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class UnitConverter
    {
        public static float LogicalToRender(float logical, float dpi) { return logical * dpi / 7200.0f; }
        public static int RenderToLogical(float render, float dpi) { return (int)Math.Round(render * 7200.0f / dpi); }
        public static int CmToLogical(double cm, float dpi) { return (int)Math.Round(cm * 7200.0 / 2.54); }
        public static float LogicalToCm(float logical, float dpi) { return logical * 2.54f / 7200.0f; }
    }
}
