// Stand-in for the vendor framework's MainMenuItemStyle.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public enum MainMenuItemStyle
    {
        Normal,
        Home,
        ToolboxMenuTab,
        ChartDesignMenuTab,
        ChartDesignMenuTab2,
    }
}
