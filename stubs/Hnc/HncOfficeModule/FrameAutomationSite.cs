// Stand-in for the vendor office module's FrameAutomationSite.
using System;
using System.Collections.Generic;

namespace HncOfficeModule
{
    public class FrameAutomationSite : IFrameAutomationSiteCli
    {
        public Hnc.Controls.Views.FrameWindow FrameWindow { get; set; }
        public bool IsExecutedModifyMethod { get; set; }
        public void Dispose() { FrameWindow = null; }
    }
}
