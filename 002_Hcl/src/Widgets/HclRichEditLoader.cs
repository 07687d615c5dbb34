/*
 * Creates an HclRichEdit from a UI XML node named HclRichEdit, returning null for any other node.
 * It applies the common widget attributes and attaches the command whose id comes from the Command
 * attribute. The proxy, header flag and edit index are not set here; HclRichEdit.Init supplies
 * them.
 */
using System;
using System.Xml;

using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Frame.UxXml;

using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hcl.Widgets
{
    public class HclRichEditLoader : ViewLoader
    {
        #region [约束]
        #endregion

        public HclRichEditLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        override public Hnc.Controls.Views.View Load(XmlNode node,
            ContainerType containerType = ContainerType.Universal, params object[] args)
        {
            if (node == null || "HclRichEdit" != node.Name)
            {
                return null;
            }

            HclRichEdit instance = new HclRichEdit(this.FrameEngine.ControlEngine);

            String commandId = Loader.ConvertString(node.Attributes[AttributeName.Command]);
            Command command = this.FrameEngine.CommandManager.GetCommand(commandId);

            this.SetWidgetAttrs(instance, node);

            instance.CommandRef = command;
            return instance;
        }
    }
}
