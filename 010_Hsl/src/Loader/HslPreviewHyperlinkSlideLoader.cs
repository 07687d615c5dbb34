/*
 * Builds an HslPreviewHyperlinkSlide widget from its UX XML element, applying the shared widget
 * attributes and setting border visibility from the optional HasBorder attribute.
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
    /// <summary>
    /// 超链接设置
    /// </summary>
    public class HslPreviewHyperlinkSlideLoader : ViewLoader
    {
        public HslPreviewHyperlinkSlideLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        /// <summary>
        /// Returns null for a null node or an element name other than HslPreviewHyperlinkSlide.
        /// When HasBorder parses to a value, it is assigned to BorderVisibility after
        /// SetWidgetAttrs has run.
        /// </summary>
        public override Hnc.Controls.Views.View Load(XmlNode node, ContainerType containerType = ContainerType.eInvalidLocation, params object[] args)
        {
            if (null == node || "HslPreviewHyperlinkSlide" != node.Name)
            {
                return null;
            }
            HslPreviewHyperlinkSlide cHslPreviewFHslPreviewHyperlinkSlideontPage = new HslPreviewHyperlinkSlide(base.FrameEngine.ControlEngine);

            bool? bTemp = Hnc.Frame.Loader.Loader.ConvertNullableBool(node.Attributes[AttributeName.HasBorder]);
            base.SetWidgetAttrs(cHslPreviewFHslPreviewHyperlinkSlideontPage, node);

            if (bTemp.HasValue)
            {
                cHslPreviewFHslPreviewHyperlinkSlideontPage.BorderVisibility = (bool)bTemp;
            }

            return cHslPreviewFHslPreviewHyperlinkSlideontPage;
        }
    }
}
