// Stand-in for the vendor framework's CommunicatorWS.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class CommunicatorWS : Hnc.Controls.Views.WorkspaceItem
    {
        public CommunicatorWS(Hnc.Controls.Engine engine) : base(engine) { }
    }
}
