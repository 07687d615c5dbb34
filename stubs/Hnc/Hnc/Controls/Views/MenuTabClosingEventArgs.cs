// Stand-in for the vendor framework's MenuTabClosingEventArgs.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class MenuTabClosingEventArgs : EventArgs
    {
        public MenuTabClosingEventArgs(IList<string> closingMenuTabIds) { ClosingMenuTabIds = closingMenuTabIds; }
        public IList<string> ClosingMenuTabIds { get; private set; }
    }
}
