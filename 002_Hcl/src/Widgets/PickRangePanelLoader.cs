using System;
using System.Xml;
using Hnc.Controls;
using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Frame.UxXml;

namespace Hcl.Widgets
{
    /// <summary>
    /// Builds the PickRangePanel node of a dialog layout.
    /// </summary>
    public class PickRangePanelLoader : ViewLoader
    {
        public PickRangePanelLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        override public Hnc.Controls.Views.View Load(XmlNode node, ContainerType containerType = ContainerType.Universal, params object[] args)
        {
            if (node == null || "PickRangePanel" != node.Name)
            {
                return null;
            }

            PickRangePanel instance = new PickRangePanel(this.FrameEngine.ControlEngine);
            String commandId = Loader.ConvertString(node.Attributes[AttributeName.Command]);
            this.SetWidgetAttrs(instance, node);
            instance.CommandRef = this.FrameEngine.CommandManager.GetCommand(commandId);
            return instance;
        }
    }
}
