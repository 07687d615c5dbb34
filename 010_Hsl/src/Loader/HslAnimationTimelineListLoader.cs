/*
 * Builds an HslAnimationTimelineList widget from its UX XML element, applies the shared widget
 * attributes, and binds the command named in the element's Command attribute.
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
    public class HslAnimationTimelineListLoader : ViewLoader
    {
        public HslAnimationTimelineListLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        /// <summary>
        /// Returns null for a null node or any element name other than HslAnimationTimelineList,
        /// compared case-sensitively. Otherwise the command reference is set only after the shared
        /// attributes have been applied.
        /// </summary>
        public override Hnc.Controls.Views.View Load(XmlNode node, ContainerType containerType = ContainerType.eInvalidLocation, params object[] args)
        {
            if (null == node || "HslAnimationTimelineList" != node.Name)
            {
                return null;
            }
            HslAnimationTimelineList cHslAnimationTimelineList = new HslAnimationTimelineList(base.FrameEngine.ControlEngine);
            base.SetWidgetAttrs(cHslAnimationTimelineList, node);

            string strCommandName = Hnc.Frame.Loader.Loader.ConvertString(node.Attributes[AttributeName.Command]);
            Command command = base.FrameEngine.CommandManager.GetCommand(strCommandName);
            cHslAnimationTimelineList.CommandRef = command;

            return cHslAnimationTimelineList;
        }
    }
}
