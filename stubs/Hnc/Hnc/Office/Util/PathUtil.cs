// Stand-in for the vendor framework's PathUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class PathUtil
    {
        public static bool IsWebPath(string path) { return path != null && (path.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || path.StartsWith("https://", StringComparison.OrdinalIgnoreCase)); }
        // The full path of path, taken from the current folder when it is relative.
        public static string PathToAbsolute(string path) { return string.IsNullOrEmpty(path) || IsWebPath(path) ? path : System.IO.Path.GetFullPath(path); }
    }
}
