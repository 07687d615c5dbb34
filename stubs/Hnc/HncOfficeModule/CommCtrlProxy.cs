// Stand-in for the vendor office module's CommCtrlProxy.
using System;
using System.Collections.Generic;

namespace HncOfficeModule
{
    public class CommCtrlProxy
    {
    }
}
