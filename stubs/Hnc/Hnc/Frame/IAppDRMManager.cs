// Stand-in for the vendor framework's IAppDRMManager: the application's check whether a command may run on the open document.
using System;
using System.Collections.Generic;

namespace Hnc.Frame
{
    public interface IAppDRMManager
    {
        bool IsExecutable(Hnc.Controls.Command command);
    }
}
