// Stand-in for the vendor framework's NetfficeLoginWebViewDlg.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class NetfficeLoginWebViewDlg : Hnc.Controls.Views.Dialog
    {
        public static bool IsUsable() { return default(bool); }
    }
}
