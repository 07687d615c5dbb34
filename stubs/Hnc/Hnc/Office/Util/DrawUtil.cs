// Stand-in for the vendor framework's DrawUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class DrawUtil
    {
        private static readonly string[] imageExtensions = { ".bmp", ".jpg", ".jpeg", ".png", ".gif", ".tif", ".tiff", ".wmf", ".emf" };
        public static bool IsImageFilterEnabled(string filePath) { return Array.IndexOf(imageExtensions, System.IO.Path.GetExtension(filePath).ToLowerInvariant()) >= 0; }
    }
}
