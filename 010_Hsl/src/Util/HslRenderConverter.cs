/*
 * Converts between logical document units and zoomed device pixels through UnitConverter at a
 * given dpi, with zoom applied after or undone before that conversion.
 */
using System;

using Hnc.Office.Util;

namespace Hsl.Util
{
    public static class HslRenderConverter
    {
        public static int LogicalToDevice(int logical, int dpi, double zoom)
        {
            // The zoom multiply happens in float, and the result is rounded to whole pixels by
            // MathUtil.Round.
            float render = (UnitConverter.LogicalToRender(logical, dpi) * (float)zoom);

            return Hnc.Base.Type.MathUtil.Round(render);
        }

        public static int DeviceToLogical(int device, int dpi, double zoom)
        {
            double render = device / zoom;

            return UnitConverter.RenderToLogical((float)render, dpi);
        }
    }
}
