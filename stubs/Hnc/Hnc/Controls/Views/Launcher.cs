// Stand-in for the vendor framework's Launcher.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class Launcher : View
    {
        private bool isShow;
        public event EventHandler Closed;
        public bool IsShow() { return isShow; }
        public void Show(object owner, bool isModal) { isShow = true; }
        public void Close() { if (!isShow) return; isShow = false; if (Closed != null) Closed(this, EventArgs.Empty); }
    }
}
