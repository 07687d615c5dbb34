// Stand-in for the vendor framework's BarPanel.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class BarPanel : View
    {
        public BarPanel() { }
        public bool IsAutoLoad { get; set; } = true;
        public ContextMenu ContextMenu { get; private set; }
        // A right click on the bar opens the menu.
        public void SetContextMenu(ContextMenu contextMenu) { ContextMenu = contextMenu; base.ContextMenu = contextMenu == null ? null : contextMenu.GetImpl(); }
        public bool IsLoaded { get; private set; }
        public void LoadCurrent() { IsLoaded = true; }
        public string CurrentId { get; private set; }
        public void LoadCurrent(string id) { CurrentId = id; IsLoaded = true; }
    }
}
