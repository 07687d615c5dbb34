// Stand-in for the vendor framework's ParameterSetUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class ParameterSetUtil
    {
        public static HncParameterSetModule.HncParameterSet ToColorParameterSet(Hnc.Controls.Widgets.ColorInfo colorInfo) { System.Windows.Media.Color color = colorInfo.ArgbValue; HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(); set.SetUInt(1, ((uint)color.B << 16) | ((uint)color.G << 8) | color.R); return set; }
    }
}
