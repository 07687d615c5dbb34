/*
 * Converts between ruler tab intervals, logical units and on-screen positions. One interval unit
 * is TABSPACEINTERVAL times 0.1, that is 0.25 cm, and the DPI comes from the application's unit
 * settings.
 */
using System;

using Hnc.Controls;
using Hnc.Office.Util;

using Hsl.Util;

namespace Hsl.Ruler
{
    class HslRulerUtil
    {
        /// <summary>
        /// 间隔值转逻辑值
        /// </summary>
        /// <param name="nValue">间隔</param>
        /// <param name="isWidth">是否是宽度方向</param>
        /// <returns>逻辑值</returns>
        public static int IntervalToLogical(double nValue, bool isWidth = true)
        {
            // Scales the interval by 0.25 (nValue 4 gives 1.0), passes the result through
            // PixelToDip, then converts it as centimetres to logical units.
            double cm = CoordinateUtil.PixelToDip(TABSPACEINTERVAL * nValue * 0.1, isWidth);
            return UnitConverter.CmToLogical(cm, HslApp.Instance.AppUnit.Dpi);
        }

        /// <summary>
        /// 逻辑值转间隔值
        /// </summary>
        /// <param name="logicalValue">逻辑值</param>
        /// <returns>间隔</returns>
        public static double LogicalToInterval(int logicalValue)
        {
            float cm = UnitConverter.LogicalToCm((float)logicalValue, HslApp.Instance.AppUnit.Dpi);
            // Dividing by 2.5 and then by 0.1 multiplies by 4, so 1 cm gives an interval of 4.
            return cm / TABSPACEINTERVAL / 0.1;
        }

        /// <summary>
        /// 间隔值转设备值
        /// </summary>
        /// <param name="interval">间隔</param>
        /// <param name="zoom">缩放比例</param>
        /// <param name="isWidth">是否是宽度方向</param>
        /// <returns>转化后的坐标</returns>
        public static double IntervalToDevice(double interval, double zoom, bool isWidth = true)
        {
            // Converts the interval to centimetres (times 0.25), then to logical units, then to
            // render units. The result is scaled by zoom, turned into DIPs and rounded to a whole
            // value.
            int v = UnitConverter.CmToLogical(interval * TABSPACEINTERVAL * 0.1, HslApp.Instance.AppUnit.Dpi);
            float p = UnitConverter.LogicalToRender(v, HslApp.Instance.AppUnit.Dpi) * (float)zoom;
            return Math.Round(CoordinateUtil.PixelToDip(p, isWidth));
        }

        /// <summary>
        /// 设备值转间隔值
        /// </summary>
        /// <param name="position">设备坐标</param>
        /// <param name="zoom">缩放比例</param>
        /// <param name="isWidth">是否是宽度方向</param>
        /// <returns>间隔</returns>
        public static double DeviceToInterval(double position, double zoom, bool isWidth = true)
        {
            // Runs the other way: DIPs to pixels, pixels to logical units at this zoom, then
            // logical units to intervals.
            int logical = HslRenderConverter.DeviceToLogical((int)CoordinateUtil.DipToPixel(position, isWidth), HslApp.Instance.AppUnit.Dpi, zoom);
            return LogicalToInterval(logical);
        }

        /// <summary>
        /// Shared scale factor; together with the 0.1 factors it makes one interval 0.25 cm.
        /// </summary>
        private static double TABSPACEINTERVAL = 2.5;
    }
}
