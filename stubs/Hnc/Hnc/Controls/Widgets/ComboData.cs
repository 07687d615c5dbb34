// Stand-in for the vendor framework's ComboData.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class ComboData
    {
        public DataSource DataSource { get; set; }
        public int SelectedIndex { get; set; }
    }
}
