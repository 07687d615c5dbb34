// Stand-in for the vendor framework's HNetStatusCommunicateHandler.
using System;
using System.Collections.Generic;

namespace Hnc.Frame
{
    public delegate void HNetStatusCommunicateHandler(object sender, int status, string functionKey);
}
