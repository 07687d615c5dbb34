using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HclAppModule;

namespace Hcl.Widgets
{
    /// <summary>
    /// A widget that draws itself (previews the engine renders for the current document).
    /// </summary>
    public class HclOwnerDrawWidget : Widget
    {
        public HclOwnerDrawWidget(Engine engine)
            : base(engine)
        {
        }

        /// <summary>
        /// Whether a border is drawn around the preview.
        /// </summary>
        public bool BorderVisibility { get; set; }

        /// <summary>
        /// The area the preview is drawn in.
        /// </summary>
        public Rect Bounds
        {
            get { return new Rect(0, 0, ActualWidth, ActualHeight); }
        }

        /// <summary>
        /// The document of the current marker; null when there is none.
        /// </summary>
        protected HclDocProxy DocProxy => HclDlgApp.CurrentMarker?.GetDocProxy();
    }
}
