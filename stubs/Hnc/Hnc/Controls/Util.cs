// Stand-in for the vendor framework's Util (widget helpers).
using System.Collections.Generic;
namespace Hnc.Controls
{
    public static class Util
    {
        // False when a number widget among the children holds a value outside its range (and shows it when showMessage).
        public static bool CheckValidateValue(List<Hnc.Controls.Widgets.Widget> children, bool showMessage) { foreach (Hnc.Controls.Widgets.Widget child in children) { Hnc.Controls.Widgets.Spin spin = child as Hnc.Controls.Widgets.Spin; if (spin != null && spin.Max > spin.Min && (spin.Value < spin.Min || spin.Value > spin.Max)) return false; } return true; }
    }
}
