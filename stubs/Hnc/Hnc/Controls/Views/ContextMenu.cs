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
    }
}
