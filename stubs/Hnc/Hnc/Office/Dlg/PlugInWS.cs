// Stand-in for the vendor framework's PlugInWS.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class PlugInWS : Hnc.Controls.Views.WorkspaceItem
    {
    }
}
