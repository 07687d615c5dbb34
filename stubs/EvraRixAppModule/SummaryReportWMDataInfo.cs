// Stand-in for the native module's summary report request (EvraRix.AppModule.SummaryReportWMDataInfo).
using System.Collections.Generic;

namespace EvraRix.AppModule
{
    public class SummaryReportWMDataInfo
    {
        public string fileName;
        public string filePath;
        public List<string> historyList;
        public bool detailCheck;
    }
}
