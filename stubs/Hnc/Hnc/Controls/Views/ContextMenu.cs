// Stand-in for the vendor framework's ContextMenu.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class ContextMenu : View
    {
        public ContextMenu() { }
        public ContextMenu(Hnc.Controls.Engine engine) : base(engine) { }
        public List<KeyValuePair<string, string>> Items { get; } = new List<KeyValuePair<string, string>>();
        public void Add(string caption, string commandName, Hnc.Controls.Image image) { Items.Add(new KeyValuePair<string, string>(caption, commandName)); }
        public HashSet<string> HiddenCommandItems { get; } = new HashSet<string>();
        public void HideCommandItem(string commandName, bool isHide) { if (isHide) HiddenCommandItems.Add(commandName); else HiddenCommandItems.Remove(commandName); }
        private readonly HashSet<string> hiddenItems = new HashSet<string>();
        private readonly HashSet<string> disabledItems = new HashSet<string>();
        private readonly HashSet<string> hiddenCommands = new HashSet<string>();
        public void HideMenuItem(string id, bool hide) { if (hide) hiddenItems.Add(id); else hiddenItems.Remove(id); }
        public void EnableMenuItem(string id, bool enable) { if (enable) disabledItems.Remove(id); else disabledItems.Add(id); }
        public void CheckMenuItem(string id, bool check) { if (check) checkedItems.Add(id); else checkedItems.Remove(id); }
        private readonly HashSet<string> checkedItems = new HashSet<string>();
        public System.Windows.Controls.ContextMenu GetImpl() { return impl; }
        private readonly System.Windows.Controls.ContextMenu impl = new System.Windows.Controls.ContextMenu();
        public event System.Windows.RoutedEventHandler Closed { add { impl.Closed += value; } remove { impl.Closed -= value; } }
        public bool IsOpen { get { return impl.IsOpen; } set { impl.IsOpen = value; } }
        public Hnc.Controls.Widgets.Widget CommandTarget { get; set; }
        public System.Windows.Controls.Primitives.PlacementMode Placement { get; set; }
        public System.Windows.UIElement PlacementTarget { get; set; }
        public bool StaysOpen { get; set; }
    }
}
