// Stand-in for the vendor framework's MenuItemBase.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class MenuItemBase : Widget
    {
        public MenuItemBase() { }
        public MenuItemBase(Hnc.Controls.Engine engine) : base(engine) { }
        public string Caption { get { return Content as string; } set { Content = value; } }
        public string Mnemonic { get; set; }
        public object AutomationInfo { get; set; }
        public List<MenuItemBase> Items { get; } = new List<MenuItemBase>();
        public void Clear() { Items.Clear(); }
        public void Add(MenuItemBase item, string groupName) { Items.Add(item); }
        public Hnc.Controls.Widgets.ResizeType SubmenuResizeType { get; set; }
        public Hnc.Controls.Image Image { get; set; }
        public void Add(Separator separator, string groupName) { }
        public MenuItemBase Add(string caption, string commandName, Hnc.Controls.Image image, string groupName) { Button button = new Button(ControlEngine) { Caption = caption, CommandRef = commandName == null ? null : new Hnc.Controls.Command(commandName) }; Items.Add(button); return button; }
        public event EventHandler Commanding;
        public bool? IsChecked { get; set; }
    }
}
