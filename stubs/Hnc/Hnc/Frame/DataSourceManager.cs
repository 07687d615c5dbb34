// Stand-in for the vendor framework's DataSourceManager.
using System;
using System.Collections.Generic;

namespace Hnc.Frame
{
    public class DataSourceManager
    {
        public bool IsInitialized { get; private set; }
        public void InitInternal() { IsInitialized = true; }
    }
}
