// Stand-in for the vendor framework's OfficeContextMenuManager.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls.Manager
{
    public class OfficeContextMenuManager : Hnc.Controls.Manager.ContextMenuManager
    {
        public OfficeContextMenuManager(Hnc.Controls.Engine engine) : base(engine) { }
    }
}
