// Stand-in for the vendor framework's UnitConverter: logical units (the app unit's units per inch) to cm and to 96-dpi render pixels.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class UnitConverter
    {
        public static float LogicalToRender(float logical, float unitsPerInch) { return logical * 96.0f / unitsPerInch; }
        public static int RenderToLogical(float render, float unitsPerInch) { return (int)Math.Round(render * unitsPerInch / 96.0f); }
        public static int CmToLogical(double cm, float unitsPerInch) { return (int)Math.Round(cm / 2.54 * unitsPerInch); }
        public static float LogicalToCm(float logical, float unitsPerInch) { return logical / unitsPerInch * 2.54f; }
        public static int PtToLogical(double pt, float unitsPerInch) { return (int)Math.Round(pt / 72.0 * unitsPerInch); }
        public static float LogicalToPt(float logical, float unitsPerInch) { return logical / unitsPerInch * 72.0f; }
    }
}
