// Stand-in for the vendor framework's ViewLoader.
using System;
using System.Collections.Generic;

namespace Hnc.Frame.Loader
{
    public class ViewLoader
    {
        public ViewLoader(Hnc.Frame.FrameEngine frameEngine) { FrameEngine = frameEngine; }
        public Hnc.Frame.FrameEngine FrameEngine { get; private set; }
        public virtual Hnc.Controls.Views.View Load(System.Xml.XmlNode node, Hnc.Controls.ContainerType containerType = Hnc.Controls.ContainerType.eInvalidLocation, params object[] args) { return null; }
        protected void SetWidgetAttrs(Hnc.Controls.Views.View view, System.Xml.XmlNode node) { if (node != null && node.Attributes != null && node.Attributes["Id"] != null) view.Id = node.Attributes["Id"].Value; }
        // Applies the common widget attributes of the node (its id) to the widget.
    }
}
