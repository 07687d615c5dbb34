// Stand-in for the vendor framework's ParameterSetUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class ParameterSetUtil
    {
        public static HncParameterSetModule.HncParameterSet ToColorParameterSet(Hnc.Controls.Widgets.ColorInfo colorInfo) { System.Windows.Media.Color color = colorInfo.ArgbValue; HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(); set.SetUInt(1, ((uint)color.B << 16) | ((uint)color.G << 8) | color.R); return set; }
        // Reads the theme colours, one set item per ColorSchemeStyle value holding 0x00BBGGRR.
        public static Hnc.Controls.Widgets.ColorScheme ToColorScheme(this HncParameterSetModule.HncParameterSet set) { Hnc.Controls.Widgets.ColorScheme scheme = new Hnc.Controls.Widgets.ColorScheme(); if (set == null) return scheme; foreach (Hnc.Controls.Widgets.ColorSchemeStyle style in Enum.GetValues(typeof(Hnc.Controls.Widgets.ColorSchemeStyle))) if (set.ItemExist((int)style)) { uint bgr = (uint)set.GetUInt((int)style); scheme.Colors[style] = System.Windows.Media.Color.FromRgb((byte)bgr, (byte)(bgr >> 8), (byte)(bgr >> 16)); } return scheme; }
        // Reads a colour set written by ToColorParameterSet (item 1 holding 0x00BBGGRR).
        public static Hnc.Controls.Widgets.ColorInfo ToColorInfo(this HncParameterSetModule.HncParameterSet set) { Hnc.Controls.Widgets.ColorInfo colorInfo = new Hnc.Controls.Widgets.ColorInfo(); if (set == null || !set.ItemExist(1)) return colorInfo; uint bgr = (uint)set.GetUInt(1); colorInfo.ArgbValue = System.Windows.Media.Color.FromRgb((byte)bgr, (byte)(bgr >> 8), (byte)(bgr >> 16)); return colorInfo; }
        // Writes the theme colours the way ToColorScheme reads them.
        public static HncParameterSetModule.HncParameterSet ToColorSchemeParameterSet(Hnc.Controls.Widgets.ColorScheme scheme) { HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(); if (scheme == null) return set; foreach (KeyValuePair<Hnc.Controls.Widgets.ColorSchemeStyle, System.Windows.Media.Color> pair in scheme.Colors) set.SetUInt((int)pair.Key, ((uint)pair.Value.B << 16) | ((uint)pair.Value.G << 8) | pair.Value.R); return set; }
        public enum PenBrushType { NoFill, CurrentNofill }
        // A text brush set holds the colour set under colorItem; the colour set is the one ToColorParameterSet builds.
        public static HncParameterSetModule.HncParameterSet GetColorFromTextBrush(HncParameterSetModule.HncParameterSet textBrushSet, int colorItem) { return textBrushSet == null ? null : textBrushSet.GetItemSet(colorItem); }
        public static HncParameterSetModule.HncParameterSet ToTextBrushParameterSet(Hnc.Controls.Widgets.ColorInfo colorInfo, int textBrushSetId, int colorItem) { HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(textBrushSetId); set.SetItemSet(colorItem, ToColorParameterSet(colorInfo)); return set; }
    }
}
