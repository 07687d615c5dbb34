// Stand-in for the vendor framework's NetfficeLoginWebViewDlg.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class NetfficeLoginWebViewDlg : Hnc.Controls.Views.Dialog
    {
        public NetfficeLoginWebViewDlg(Hnc.Controls.Engine engine) { ControlEngine = engine; }
        // The cloud sign-in page is not reachable here.
        public static bool IsUsable() { return false; }
    }
}
