/*
 * Builds an HslPreviewThemeFontWidget from its UX XML element, applying the shared attributes, an
 * optional HasBorder flag, and an optional LanguageStyle that selects the widget's language type.
 */
using System;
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
    /// 字形设置
    /// </summary>
    public class HslPreviewThemeFontWidgetLoader : ViewLoader
    {
        public HslPreviewThemeFontWidgetLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        /// <summary>
        /// A null node or any other element name yields null. Both optional attributes are applied
        /// after SetWidgetAttrs, so when present they are the last values written to their
        /// properties.
        /// </summary>
        public override Hnc.Controls.Views.View Load(XmlNode node, ContainerType containerType = ContainerType.eInvalidLocation, params object[] args)
        {
            if (null == node || "HslPreviewThemeFontWidget" != node.Name)
            {
                return null;
            }
            HslPreviewThemeFontWidget cPreviewThemeFontWidget = new HslPreviewThemeFontWidget(base.FrameEngine.ControlEngine);

            bool? bTemp = Hnc.Frame.Loader.Loader.ConvertNullableBool(node.Attributes[AttributeName.HasBorder]);
            base.SetWidgetAttrs(cPreviewThemeFontWidget, node);

            if (bTemp.HasValue)
            {
                cPreviewThemeFontWidget.BorderVisibility = (bool)bTemp;
            }

            // When present, LanguageStyle is read as an integer and cast directly to LanguageType;
            // when absent, Type keeps its existing value.
            int? iTemp = Hnc.Frame.Loader.Loader.ConvertInt(node.Attributes[AttributeName.LanguageStyle]);
            if (iTemp.HasValue)
            {
                cPreviewThemeFontWidget.Type = (HslPreviewThemeFontWidget.LanguageType)(int)iTemp;
            }

            return cPreviewThemeFontWidget;
        }
    }
}
