// Stand-in for the vendor framework's ContextMenuFactory.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class ContextMenuFactory
    {
        public ContextMenuFactory(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
        // The app's menu of that id, from Layout/<app name in lower case>_contextmenu.xml beside the program: the children of its
        // <ContextMenu Id="..."> element are the items, made and bound to their commands as the layout loader does (null: no such menu).
        protected virtual ContextMenu OnCreate(string id)
        {
            string appName = Engine == null ? null : Engine.PathManager.AppName;
            string path = appName == null ? null : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout", appName.ToLowerInvariant() + "_contextmenu.xml");
            if (path == null || !System.IO.File.Exists(path))
                return null;
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.Load(path);
            foreach (System.Xml.XmlNode node in document.DocumentElement.ChildNodes)
            {
                System.Xml.XmlElement element = node as System.Xml.XmlElement;
                if (element == null || element.GetAttribute("Id") != id)
                    continue;
                ContextMenu menu = new ContextMenu(Engine) { Id = id };
                Hnc.Controls.Panels.Linear items = new Hnc.Controls.Panels.Linear(Engine);
                foreach (System.Xml.XmlNode itemNode in element.ChildNodes)
                    if (itemNode is System.Xml.XmlElement)
                        items.Add((Hnc.Controls.Widgets.Widget)Hnc.Frame.Loader.UxXmlLoader.Create((System.Xml.XmlElement)itemNode, Engine));
                // The items show in the menu's WPF context menu.
                menu.Content = items;
                menu.GetImpl().Items.Add(menu);
                return menu;
            }
            return null;
        }
        public ContextMenu Create(string id) { return OnCreate(id); }
    }
}
