/*
 * Creates a MarginPreview from a UI XML node named MarginPreview and returns null for any other
 * node. The common widget attributes are applied, then border visibility is set only when the
 * HasBorder attribute has a value. Dispose only marks the loader as disposed, and Load does not
 * read that flag, so a disposed loader still builds widgets.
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
    public class MarginPreviewLoader : ViewLoader, IDisposable
    {
        #region [约束]
        private bool disposed = false;
        #endregion

        public MarginPreviewLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // A repeated call returns at once; there is nothing else to release.
            if (this.disposed)
			{
				return;
			}

            this.disposed = true;
        }

        override public Hnc.Controls.Views.View Load(XmlNode node,
            ContainerType containerType = ContainerType.Universal, params object[] args)
        {
            if (node == null || "MarginPreview" != node.Name)
            {
                return null;
            }

            MarginPreview instance = new MarginPreview(this.FrameEngine.ControlEngine);

            // When the result has no value, the border setting left by SetWidgetAttrs is kept
            // unchanged.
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
