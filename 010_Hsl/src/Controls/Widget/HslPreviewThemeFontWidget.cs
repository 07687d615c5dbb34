using Hnc.Controls;
using Hnc.Controls.Widgets;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Preview widget that the UX XML element of the same name creates (see Loader/HslPreviewThemeFontWidgetLoader).
    /// </summary>
    public class HslPreviewThemeFontWidget : Hnc.Controls.Widgets.Widget
    {
        public HslPreviewThemeFontWidget(Engine engine)
            : base(engine)
        {
        }

        /// <summary> Whether the preview draws its border; set from the element's HasBorder attribute. </summary>
        public bool BorderVisibility { get; set; }

        /// <summary> Script whose theme font the preview shows; set from the element's LanguageStyle attribute. </summary>
        public LanguageType Type { get; set; }

        public enum LanguageType
        {
            LATIN,
            EA,
        }
        /// <summary> Heading font the preview shows. </summary>
        public string MajorFontName { get; set; }
        /// <summary> Body font the preview shows. </summary>
        public string MinorFontName { get; set; }
    }
}
