// Stand-in for the vendor framework's SmartTagManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class SmartTagManager
    {
        public Hnc.Controls.Views.SmartTag Load(string id) { return new Hnc.Controls.Views.SmartTag { Id = id }; }
    }
}
