// Stand-in for the vendor framework's DRMEventArgs: a dialog asks whether a widget's command may run.
using System;

namespace Hnc.Controls.Views
{
    public class DRMEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }
}
