// Stand-in for the vendor office module's IFrameAutomationSiteCli.
using System;
using System.Collections.Generic;

namespace HncOfficeModule
{
    public interface IFrameAutomationSiteCli
    {
    }
}
