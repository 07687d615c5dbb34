// Stand-in for the vendor framework's ICommCtrlCreater.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public interface ICommCtrlCreater
    {
        CommCtrl CretaeCommCtrl();
        CommCtrl CretaeCommCtrl(IntPtr hwndParent);
        void LauncherNetfficeOpen();
        void LauncherNetfficeClose();
        void MsgCommunicatingNetfficeLogin();
        void MsgCommunicatingNetfficeLogout();
    }
}
