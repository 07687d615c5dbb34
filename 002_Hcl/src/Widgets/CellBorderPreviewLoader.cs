using System.Xml;
using Hnc.Controls;
using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Frame.UxXml;

namespace Hcl.Widgets
{
    /// <summary>
    /// Builds the CellBorderPreview node of a dialog layout: an owner-drawn preview the engine renders.
    /// </summary>
    public class CellBorderPreviewLoader : ViewLoader
    {
        public CellBorderPreviewLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        override public Hnc.Controls.Views.View Load(XmlNode node, ContainerType containerType = ContainerType.Universal, params object[] args)
        {
            if (node == null || "CellBorderPreview" != node.Name)
            {
                return null;
            }

            HclOwnerDrawWidget instance = new HclOwnerDrawWidget(this.FrameEngine.ControlEngine);
            bool? hasBorder = Loader.ConvertNullableBool(node.Attributes[AttributeName.HasBorder]);
            this.SetWidgetAttrs(instance, node);
            if (hasBorder.HasValue)
            {
                instance.BorderVisibility = hasBorder.Value;
            }
            return instance;
        }
    }
}
