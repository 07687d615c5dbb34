// Stand-in for the vendor framework's ViewEventHandler.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public delegate void ViewEventHandler(object sender, EventArgs eventArgs);
}
