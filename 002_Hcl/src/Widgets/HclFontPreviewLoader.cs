/*
 * Creates an HclFontPreview from a UI XML node named HclFontPreview and returns null for any other
 * node. The common widget attributes are applied first. Then the optional HasBorder attribute
 * overrides the border visibility, but only when it carries a value.
 */
using System.Xml;

using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Frame.UxXml;

using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hcl.Widgets
{
    public class HclFontPreviewLoader : ViewLoader
    {
        #region [约束]
        #endregion

        public HclFontPreviewLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        override public Hnc.Controls.Views.View Load(XmlNode node,
            ContainerType containerType = ContainerType.Universal, params object[] args)
        {
            if (node == null || "HclFontPreview" != node.Name)
            {
                return null;
            }

            HclFontPreview instance = new HclFontPreview(this.FrameEngine.ControlEngine);

            bool? hasBorder = Loader.ConvertNullableBool(node.Attributes[AttributeName.HasBorder]);

            this.SetWidgetAttrs(instance, node);
            
            // With no value, the border setting left by SetWidgetAttrs stays in effect.
            if (hasBorder.HasValue)
            {
				instance.BorderVisibility = hasBorder.Value;
            }
            return instance;
        }
    }
}
