// Stand-in for the vendor framework's ContextMenu.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class ContextMenu : View
    {
        public ContextMenu() { impl.Opened += (sender, e) => ApplyItemStates(this); }
        public ContextMenu(Hnc.Controls.Engine engine) : base(engine) { impl.Opened += (sender, e) => ApplyItemStates(this); }
        public List<KeyValuePair<string, string>> Items { get; } = new List<KeyValuePair<string, string>>();
        public void Add(string caption, string commandName, Hnc.Controls.Image image) { Items.Add(new KeyValuePair<string, string>(caption, commandName)); }
        // What the app hides (items by id, or by the name of their command) and enables or disables (by id): the items so named
        // are set so when the menu opens; items it never named keep their state.
        private readonly Dictionary<string, bool> hiddenItems = new Dictionary<string, bool>();
        private readonly Dictionary<string, bool> hiddenCommands = new Dictionary<string, bool>();
        private readonly Dictionary<string, bool> enabledItems = new Dictionary<string, bool>();
        public void HideCommandItem(string commandName, bool isHide) { hiddenCommands[commandName] = isHide; }
        public void HideMenuItem(string id, bool hide) { hiddenItems[id] = hide; }
        public void EnableMenuItem(string id, bool enable) { enabledItems[id] = enable; }
        private void ApplyItemStates(System.Windows.DependencyObject node)
        {
            foreach (object child in System.Windows.LogicalTreeHelper.GetChildren(node))
            {
                View item = child as View;
                bool state, named = false, hide = false;
                if (item != null && item.Id != null && hiddenItems.TryGetValue(item.Id, out state)) { named = true; hide |= state; }
                if (item != null && item.CommandRef != null && hiddenCommands.TryGetValue(item.CommandRef.Name, out state)) { named = true; hide |= state; }
                if (named)
                    item.Visibility = hide ? Hnc.Controls.AttrType.Visibility.Collapsed : Hnc.Controls.AttrType.Visibility.Visible;
                if (item != null && item.Id != null && enabledItems.TryGetValue(item.Id, out state))
                    item.IsEnabled = state;
                if (child is System.Windows.DependencyObject)
                    ApplyItemStates((System.Windows.DependencyObject)child);
            }
        }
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
