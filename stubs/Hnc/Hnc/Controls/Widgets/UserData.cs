// Stand-in for the vendor framework's UserData.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class UserData
    {
        public object Text { get; set; }
    }
}
