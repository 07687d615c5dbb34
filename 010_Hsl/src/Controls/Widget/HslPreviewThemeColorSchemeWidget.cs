using Hnc.Controls;
using Hnc.Controls.Widgets;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Preview widget that the UX XML element of the same name creates (see Loader/HslPreviewThemeColorSchemeWidgetLoader).
    /// </summary>
    public class HslPreviewThemeColorSchemeWidget : Hnc.Controls.Widgets.Widget
    {
        public HslPreviewThemeColorSchemeWidget(Engine engine)
            : base(engine)
        {
        }

        /// <summary> Whether the preview draws its border; set from the element's HasBorder attribute. </summary>
        public bool BorderVisibility { get; set; }
        /// <summary> Scheme whose colours the preview shows. </summary>
        public Hnc.Controls.Widgets.ColorScheme ColorSchemeRef { get; set; }
        /// <summary> Whether the preview shows the scheme on its dark background. </summary>
        public bool IsDark { get; set; }
    }
}
