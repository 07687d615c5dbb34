/*
 * Builds a DefinedNameList from a UI XML node. Only elements named DefinedNameList are accepted;
 * any other node yields null. The common widget attributes are applied. The command found through
 * the node's Command attribute id is bound to the widget, so item clicks can run it.
 */
using System;
using System.Xml;
using System.Windows;
using Hnc.Frame;
using Hnc.Frame.UxXml;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Frame.Loader;

namespace Hcl.Widgets
{
    public class DefinedNameListLoader : ViewLoader
    {
        #region [约束]
        #endregion

        public DefinedNameListLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }
        override public View Load(XmlNode node, ContainerType containerType = ContainerType.Universal, params object[] args)
        {
            if (node == null || "DefinedNameList" != node.Name)
            {
                return null;
            }

            DefinedNameList instance = new DefinedNameList(this.FrameEngine.ControlEngine);

            String commandId = Loader.ConvertString(node.Attributes[AttributeName.Command]);
            // The id is resolved through the command manager at load time, and whatever it returns
            // is attached as CommandRef below.
            Command command = this.FrameEngine.CommandManager.GetCommand(commandId);

            this.SetWidgetAttrs(instance, node);

            instance.CommandRef = command;

            return instance;
        }
    }
}
