// Stand-in for the vendor framework's IFrameSite.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public interface IFrameSite
    {
        Command GetCommand(string commandName);
        Command GetCommand(int actionId);
        Hnc.Controls.Views.FrameWindow CurrentFrame { get; }
        IntPtr GetSystemDialogHandle(Hnc.Controls.Views.FrameWindow frame);
    }
}
