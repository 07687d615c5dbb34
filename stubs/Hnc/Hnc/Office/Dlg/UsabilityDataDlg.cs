// Stand-in for the vendor framework's UsabilityDataDlg.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class UsabilityDataDlg : Hnc.Controls.Views.Dialog
    {
        public UsabilityDataDlg(Hnc.Controls.Engine engine) { ControlEngine = engine; }
    }
}
