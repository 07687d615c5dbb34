/*
 * Builds an HslTimeLineLeftScrollButton widget from a matching UX XML node, with common attributes
 * set and a command attached from the node's Command attribute.
 */
using System.Xml;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Frame.UxXml;
using Hsl.Controls.Widget;

namespace Hsl.Loader
{
    public class HslTimeLineLeftScrollButtonLoader : ViewLoader
    {
        public HslTimeLineLeftScrollButtonLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        /// <summary>
        /// Returns null unless the node exists and is named HslTimeLineLeftScrollButton, compared
        /// case-sensitively. The command lookup and CommandRef assignment happen only after the
        /// widget attributes are applied.
        /// </summary>
        public override Hnc.Controls.Views.View Load(XmlNode node, ContainerType containerType = ContainerType.eInvalidLocation, params object[] args)
        {
            if (null == node || "HslTimeLineLeftScrollButton" != node.Name)
            {
                return null;
            }
            HslTimeLineLeftScrollButton cHslTimeLineLeftScrollButton = new HslTimeLineLeftScrollButton(base.FrameEngine.ControlEngine);
            base.SetWidgetAttrs(cHslTimeLineLeftScrollButton, node);

            string strCommandName = Hnc.Frame.Loader.Loader.ConvertString(node.Attributes[AttributeName.Command]);
            Command command = base.FrameEngine.CommandManager.GetCommand(strCommandName);
            cHslTimeLineLeftScrollButton.CommandRef = command;

            return cHslTimeLineLeftScrollButton;
        }
    }
}
