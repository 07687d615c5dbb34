/*
 * Selects a combo's first entry when nothing is selected. Widgets that are not combos are left
 * alone.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Shape
{
	internal class HorizMeasureFromUpdater : HslUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			Combo combo = widget as Combo;
			if (combo == null)
			{
				return;
			}
			if (combo.SelectedIndex == -1)
			{
				combo.SelectedIndex = 0;
			}
		}
	}
}
