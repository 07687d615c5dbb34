// Stand-in for the vendor framework's MenuBar.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class MenuBar : View
    {
        public MenuBar() { }
        public List<Hnc.Controls.Widgets.MenuItemBase> MenuItems { get; } = new List<Hnc.Controls.Widgets.MenuItemBase>();
        public List<Hnc.Controls.Widgets.MenuItemBase> Children { get { return MenuItems; } }
        public bool SearchVisibility { get; set; } = true;
        public bool FoldVisibility { get; set; } = true;
        public bool CloseDocVisibility { get; set; } = true;
        public string DefaultToolBoxId { get; set; }
        public string GetDefaultToolBoxId() { return DefaultToolBoxId; }
        public bool IsObjectMenuItemsHidden { get; private set; }
        public void HideObjectMenuItems() { IsObjectMenuItemsHidden = true; }
        public bool IsQuickSearchEditFocused { get; private set; }
        public void MoveFocusQuickSearchEdit() { IsQuickSearchEditFocused = true; }
    }
}
