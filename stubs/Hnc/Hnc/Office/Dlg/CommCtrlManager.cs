// Stand-in for the vendor framework's CommCtrlManager.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class CommCtrlManager
    {
        private static CommCtrlManager instance;
        public static CommCtrlManager Instance { get { return instance ?? (instance = new CommCtrlManager()); } }
        public ICommCtrlCreater CommCtrlCreater { get; set; }
        public bool IsCommunicating() { return false; }
        public void MsgCommunicatingNetfficeLogin() { }
    }
}
