using System.Xml;
using Talretec.Controls;
using Talretec.Controls.Views;
using Talretec.Controls.Widgets;
using Talretec.Frame;
using Talretec.Frame.Loader;
using Talretec.Frame.UxXml;
using Hsl.Controls.Widget;

namespace Hsl.Loader
{
    /// <summary>
    /// 图像设置
    /// </summary>
    public class HslPreviewAlbumLoader : ViewLoader
    {
        public HslPreviewAlbumLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        public override View Load(XmlNode node, ContainerType containerType = ContainerType.eInvalidLocation, params object[] args)
        {
            // Returns null for a missing node or one with a different element name, so callers can
            // try other loaders.
            if (null == node || "HslPreviewAlbum" != node.Name)
            {
                return null;
            }
            HslPreviewAlbum cHslPreviewAlbum = new HslPreviewAlbum(base.FrameEngine.ControlEngine);

            bool? bTemp = Talretec.Frame.Loader.Loader.ConvertNullableBool(node.Attributes[AttributeName.HasBorder]);
            base.SetWidgetAttrs(cHslPreviewAlbum, node);

            // The border is set only when the node gives HasBorder, and after the common
            // attributes, so it takes precedence.
            if (bTemp.HasValue)
            {
                cHslPreviewAlbum.BorderVisibility = (bool)bTemp;
            }

            return cHslPreviewAlbum;
        }
    }
}
