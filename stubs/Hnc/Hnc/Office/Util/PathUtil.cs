// Stand-in for the vendor framework's PathUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class PathUtil
    {
        public static bool IsWebPath(string path) { return path != null && (path.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || path.StartsWith("https://", StringComparison.OrdinalIgnoreCase)); }
    }
}
