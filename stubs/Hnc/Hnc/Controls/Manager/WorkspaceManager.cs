// Stand-in for the vendor framework's WorkspaceManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class WorkspaceManager
    {
    }
}
