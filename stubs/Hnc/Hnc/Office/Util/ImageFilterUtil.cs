// Stand-in for the vendor framework's ImageFilterUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class ImageFilterUtil
    {
        public static string GetLoadedImageFilter(Hnc.Controls.Manager.StringManager stringManager) { return "Image Files|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff;*.wmf;*.emf"; }
    }
}
