// Stand-in for the vendor framework's TalkafeUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class TalkafeUtil
    {
        public static void DeleteTempFile() { string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Talkafe"); if (System.IO.Directory.Exists(dir)) System.IO.Directory.Delete(dir, true); }
    }
}
