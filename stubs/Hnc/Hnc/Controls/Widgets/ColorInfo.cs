// Stand-in for the vendor framework's ColorInfo (a colour of a colour button).
namespace Hnc.Controls.Widgets
{
    public class ColorInfo
    {
        public System.Windows.Media.Color ArgbValue { get; set; }
        public ColorInfo() { }
        public ColorInfo(System.Windows.Media.Color color, object scheme, object tint, object shade) { ArgbValue = color; }
        public ColorInfo(ColorSchemeStyle style, object scheme, object tint, object shade) { SchemeStyle = style; }
        public ColorSchemeStyle SchemeStyle { get; set; }
        public ColorScheme ColorSchemeRef { get; set; }
        public System.Windows.Media.Color Argb { get { return ArgbValue; } set { ArgbValue = value; } }
        public System.Collections.Generic.Dictionary<ColorEffectType, float> ColorEffect { get; set; }
        public int Type { get; set; }
        public ColorSchemeStyle ColorSchemeStyle { get { return SchemeStyle; } set { SchemeStyle = value; } }
        public ColorInfo(ColorSchemeStyle style) { SchemeStyle = style; }
        public ColorInfo(ColorSchemeStyle style, object tint, object shade) { SchemeStyle = style; }
        public ColorInfo(ColorInfo other) { ArgbValue = other.ArgbValue; SchemeStyle = other.SchemeStyle; ColorSchemeRef = other.ColorSchemeRef; }
        public ColorInfo(System.Windows.Media.Color color) { ArgbValue = color; }
    }
}
