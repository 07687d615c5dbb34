// Stand-in for the vendor framework's CoordinateUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public static class CoordinateUtil
    {
        public static System.Windows.Rect GetWorkingRect(System.Windows.Rect frameRect) { System.Windows.Rect work = System.Windows.SystemParameters.WorkArea; return frameRect.IsEmpty || !work.IntersectsWith(frameRect) ? work : frameRect; }
        public static double DipToPixel(double value, bool isHorizontal) { return value * (isHorizontal ? DpiX : DpiY) / 96.0; }
        public static double PixelToDip(double value, bool isHorizontal) { return value * 96.0 / (isHorizontal ? DpiX : DpiY); }
        public static double DpiX { get; set; } = 96.0;
        public static double DpiY { get; set; } = 96.0;
        public static double DipToPixel(double value) { return DipToPixel(value, true); }
        public static double PixelToDip(double value) { return PixelToDip(value, true); }
    }
}
