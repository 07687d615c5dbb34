/*
 * Turns an HslTimeLineRightScrollButton element of the UX XML into its widget, applying the common
 * attributes and binding the command named by the Command attribute.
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
    public class HslTimeLineRightScrollButtonLoader : ViewLoader
    {
        public HslTimeLineRightScrollButtonLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        /// <summary>
        /// Returns null for a null node or a mismatched element name. Otherwise the command is
        /// fetched by name from the frame engine's command manager and set after SetWidgetAttrs.
        /// </summary>
        public override Hnc.Controls.Views.View Load(XmlNode node, ContainerType containerType = ContainerType.eInvalidLocation, params object[] args)
        {
            if (null == node || "HslTimeLineRightScrollButton" != node.Name)
            {
                return null;
            }
            HslTimeLineRightScrollButton cHslTimeLineRightScrollButton = new HslTimeLineRightScrollButton(base.FrameEngine.ControlEngine);
            base.SetWidgetAttrs(cHslTimeLineRightScrollButton, node);

            string strCommandName = Hnc.Frame.Loader.Loader.ConvertString(node.Attributes[AttributeName.Command]);
            Command command = base.FrameEngine.CommandManager.GetCommand(strCommandName);
            cHslTimeLineRightScrollButton.CommandRef = command;

            return cHslTimeLineRightScrollButton;
        }
    }
}
