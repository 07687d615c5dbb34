// Stand-in for the native module's search result row (EvraRix.AppModule.PrivacyListViewContentsCli).
using System;

namespace EvraRix.AppModule
{
    public class PrivacyListViewContentsCli
    {
        public int tabIndex;
        public string filePath;
        public string fileName;
        public int[] arrResultCnt;
        public IntPtr iconBitmap;
    }
}
