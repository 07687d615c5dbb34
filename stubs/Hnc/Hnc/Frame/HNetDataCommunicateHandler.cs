// Stand-in for the vendor framework's HNetDataCommunicateHandler.
using System;
using System.Collections.Generic;

namespace Hnc.Frame
{
    public delegate void HNetDataCommunicateHandler(object sender, string header, string data, string savePath);
}
