// Stand-in for the vendor framework's CommCtrl.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class CommCtrl
    {
        public CommCtrl(Hnc.Controls.Engine engine, HncOfficeModule.CommCtrlProxy commCtrlProxy) { Engine = engine; Proxy = commCtrlProxy; }
        public Hnc.Controls.Engine Engine { get; private set; }
        public HncOfficeModule.CommCtrlProxy Proxy { get; private set; }
        public bool IsCommLoadingDlgShown { get; private set; }
        public virtual void ShowCommLoadingDlg(bool isShow) { IsCommLoadingDlgShown = isShow; }
    }
}
