// Stand-in for the vendor framework's ComboData.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class ComboData
    {
        public ComboData() { }
        public ComboData(DataSource dataSource, int selectedIndex) { DataSource = dataSource; SelectedIndex = selectedIndex; }
        public DataSource DataSource { get; set; }
        public int SelectedIndex { get; set; }
    }
}
