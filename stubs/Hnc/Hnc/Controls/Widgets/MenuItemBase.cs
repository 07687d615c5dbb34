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
    }
}
