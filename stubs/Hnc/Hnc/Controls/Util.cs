// Stand-in for the vendor framework's Util (widget helpers).
using System.Collections.Generic;
namespace Hnc.Controls
{
    public static class Util
    {
        // False when a number widget among the children holds a value outside its range (and shows it when showMessage).
        public static bool CheckValidateValue(List<Hnc.Controls.Widgets.Widget> children, bool showMessage) { foreach (Hnc.Controls.Widgets.Widget child in children) { Hnc.Controls.Widgets.Spin spin = child as Hnc.Controls.Widgets.Spin; if (spin != null && spin.Max > spin.Min && (spin.Value < spin.Min || spin.Value > spin.Max)) return false; } return true; }
        public static T FindParent<T>(System.Windows.DependencyObject child) where T : System.Windows.DependencyObject { System.Windows.DependencyObject parent = child; while (parent != null) { parent = System.Windows.Media.VisualTreeHelper.GetParent(parent) ?? System.Windows.LogicalTreeHelper.GetParent(parent); T found = parent as T; if (found != null) return found; } return null; }
    }
}
