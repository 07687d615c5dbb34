// Stand-in for the vendor framework's ColorPicker.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class ColorPicker : Widget
    {
        public ColorPicker() { }
        public ColorPicker(Hnc.Controls.Engine engine) : base(engine) { }
        public Hnc.Controls.Widgets.ColorInfo CurrentColor { get; set; }
        public event EventHandler CurrentColorChanged;
        public Hnc.Controls.Widgets.ColorScheme ColorScheme { get; set; }
        public ColorInfo[] DefaultPaletteColors { get; private set; }
        public void SetDefaultPaletteColors(ColorInfo[] colorInfos, object recentColors = null) { DefaultPaletteColors = colorInfos; }
        public List<ColorInfo> RecentColors { get; set; }
    }
}
