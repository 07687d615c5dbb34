// Stand-in for the vendor framework's ContextMenuManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class ContextMenuManager
    {
        public ContextMenuManager(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
        private readonly List<Hnc.Controls.Views.ContextMenuFactory> factories = new List<Hnc.Controls.Views.ContextMenuFactory>();
        private IDictionary<int, string> menuMap;
        private object openedMenu;
        public void RegisterFactory(Hnc.Controls.Views.ContextMenuFactory factory) { factories.Add(factory); }
        protected virtual void OnInit(IDictionary<int, string> menuMap) { }
        protected virtual void OnModify(Hnc.Controls.Views.ContextMenu menu, int id, ulong style) { }
        public string GetMenuName(int id) { if (menuMap == null) { menuMap = new Dictionary<int, string>(); OnInit(menuMap); } string name; return menuMap.TryGetValue(id, out name) ? name : null; }
        public Hnc.Controls.Views.ContextMenu Load(string name, bool isCache = true) { foreach (Hnc.Controls.Views.ContextMenuFactory factory in factories) { Hnc.Controls.Views.ContextMenu menu = factory.Create(name); if (menu != null) return menu; } return new Hnc.Controls.Views.ContextMenu(Engine) { Id = name }; }
        public Hnc.Controls.Views.ContextMenu LazyLoad(string name) { return Load(name); }
        public void Open(string name, Hnc.Controls.Views.View owner, Hnc.Controls.Views.View target) { Open(Load(name), owner, target); }
        // Opens the menu at the pointer over target (else owner); its commands act on target.
        public void Open(Hnc.Controls.Views.ContextMenu menu, Hnc.Controls.Views.View owner, Hnc.Controls.Views.View target)
        {
            openedMenu = menu;
            if (menu == null)
                return;
            menu.CommandTarget = (target ?? owner) as Hnc.Controls.Widgets.Widget;
            menu.GetImpl().PlacementTarget = target ?? owner;
            menu.IsOpen = true;
        }
        public void Open(Hnc.Controls.Views.ContextMenu menu) { Open(menu, null, null); }
        public bool IsOpenedContextMenu() { return openedMenu != null && ((Hnc.Controls.Views.ContextMenu)openedMenu).IsOpen; }
        // Apps override one form or the other: this one hands on to the other.
        protected virtual void OnModify(Hnc.Controls.Views.ContextMenu menu, int id, int style) { OnModify(menu, id, (ulong)style); }
        // The menu id of a context menu type, from the map OnInit fills the first time one is asked for.
        public string GetMenuId(int type) { if (menuMap == null) { menuMap = new Dictionary<int, string>(); OnInit(menuMap); } string id; return menuMap.TryGetValue(type, out id) ? id : null; }
        // The engine's context-menu request: the menu of the type, built by the last registered factory that makes it, then fitted to the style flags.
        public Hnc.Controls.Views.ContextMenu Create(int type, int style) { string id = GetMenuId(type); if (string.IsNullOrEmpty(id)) return null; foreach (Hnc.Controls.Views.ContextMenuFactory factory in factories) { Hnc.Controls.Views.ContextMenu menu = factory.Create(id); if (menu != null) { OnModify(menu, type, style); return menu; } } return null; }
        public void Open(string name) { Open(Load(name), null, null); }
        public void Open(string name, Hnc.Controls.Views.View owner, Hnc.Controls.Views.View target, bool isKeyboard) { Open(name, owner, target); }
    }
}
