// Stand-in for the vendor framework's ColorScheme (the theme colours a colour picker offers).
namespace Hnc.Controls.Widgets
{
    public class ColorScheme
    {
        public System.Collections.Generic.Dictionary<ColorSchemeStyle, System.Windows.Media.Color> Colors { get; } = new System.Collections.Generic.Dictionary<ColorSchemeStyle, System.Windows.Media.Color>();
        public string Name { get; set; }
        public void SetAt(ColorSchemeStyle style, System.Windows.Media.Color color) { Colors[style] = color; }
        public void Dispose() { Colors.Clear(); }
        public ColorScheme() { }
        public ColorScheme(ColorScheme other) { if (other == null) return; Name = other.Name; foreach (System.Collections.Generic.KeyValuePair<ColorSchemeStyle, System.Windows.Media.Color> color in other.Colors) Colors[color.Key] = color.Value; }
    }
}
