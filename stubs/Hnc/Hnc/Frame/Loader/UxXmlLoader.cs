// Stand-in for the vendor framework's UxXmlLoader.
using System;
using System.Collections.Generic;

namespace Hnc.Frame.Loader
{
    public class UxXmlLoader
    {
        public enum NodeType { Control, Panel, Special, View }
        private readonly Dictionary<string, ViewLoader>[] loaders = new Dictionary<string, ViewLoader>[4] { new Dictionary<string, ViewLoader>(), new Dictionary<string, ViewLoader>(), new Dictionary<string, ViewLoader>(), new Dictionary<string, ViewLoader>() };
        public void Register(NodeType nodeType, string name, ViewLoader loader) { loaders[(int)nodeType][name] = loader; }
        public ViewLoader GetLoader(NodeType nodeType, string name) { ViewLoader loader; return loaders[(int)nodeType].TryGetValue(name, out loader) ? loader : null; }
        public IWorkspaceItemFactory WorkspaceItemFactory { get; private set; }
        public void RegisterWorkspaceItemFactory(IWorkspaceItemFactory factory) { WorkspaceItemFactory = factory; }
        // The UX XML layouts are the absent framework's resources: the view comes back empty, named after its layout.
        public Hnc.Controls.Views.View LoadView(string xmlName, Hnc.Controls.ContainerType type) { return new Hnc.Controls.Views.View { Tag = xmlName }; }
    }
}
