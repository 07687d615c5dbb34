// Stand-in for the vendor framework's RecentFileData.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public class RecentFileData
    {
        public string PathName { get; set; }
        public string AppName { get; set; }
        public int LastPageIndex { get; set; }
        public string LastWorkingTime { get; set; }
        public string LastModifiedTime { get; set; }
    }
}
