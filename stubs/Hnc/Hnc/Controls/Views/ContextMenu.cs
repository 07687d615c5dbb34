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
        public bool IsMenuItemHidden(string id) { return hiddenItems.Contains(id); }
        public bool IsMenuItemEnabled(string id) { return !disabledItems.Contains(id); }
        public bool IsCommandItemHidden(string command) { return hiddenCommands.Contains(command); }
    }
}
