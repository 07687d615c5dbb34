// Stand-in for the vendor framework's MainMenuItem.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class MainMenuItem : Hnc.Controls.Widgets.MenuItemBase
    {
        public MainMenuItem() { }
        public MainMenuItem(Hnc.Controls.Engine engine) : base(engine) { }
        public string ToolBoxId { get; set; }
        public MainMenuItemStyle ItemStyle { get; set; }
    }
}
