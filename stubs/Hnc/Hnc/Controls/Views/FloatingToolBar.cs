// Stand-in for the vendor framework's FloatingToolBar.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class FloatingToolBar : View
    {
        public event EventHandler Closed;
        private bool isOpen;
        public bool IsOpen { get { return isOpen; } set { bool wasOpen = isOpen; isOpen = value; if (wasOpen && !value && Closed != null) Closed(this, EventArgs.Empty); } }
        public System.Windows.Point Position { get; private set; }
        public void Move(double left, double top) { Position = new System.Windows.Point(left, top); }
    }
}
