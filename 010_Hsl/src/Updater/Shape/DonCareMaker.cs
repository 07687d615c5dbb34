using System.Windows;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Shape
{
    /// <summary>
    /// Marks the number fields under a panel as "don't care", so a panel whose values the
    /// selection does not set shows none of them.
    /// </summary>
    internal partial class DonCareMaker
    {
        public static void Set(FrameworkElement panel)
        {
            if (panel == null)
            {
                return;
            }
            foreach (object child in LogicalTreeHelper.GetChildren(panel))
            {
                if (child is INumberEditable)
                {
                    (child as INumberEditable).IsDontCare = true;
                }
                Set(child as FrameworkElement);
            }
        }
    }
}
