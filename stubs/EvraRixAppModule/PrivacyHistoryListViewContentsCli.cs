// Stand-in for the native module's history row (EvraRix.AppModule.PrivacyHistoryListViewContentsCli).
using System;

namespace EvraRix.AppModule
{
    public class PrivacyHistoryListViewContentsCli
    {
        public string filePath;
        public string fileName;
        public string setDateTime;
        public string comment;
        public int setPI;
        public int setPW;
        public IntPtr iconBitmap;
    }
}
