/*
 * Keeps the zoom combo in step with the current frame's zoom. Fit zoom selects entry 0, and ten
 * preset percentages from 25 to 400 select entries 1 through 10. Any other value is written as
 * non-editable text instead.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

namespace Hsl.Updater.View
{
    class ZoomListUpdater : HslUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			Combo combo = widget as Combo;
			if (combo == null)
			{
				return;
			}

			HslFrame cuurFrame = HslApp.Instance.Current;

			if (cuurFrame == null)
			{
				return;
			}

			HslAppModule.HslUIHelper uiHelper = cuurFrame.GetUIHelper();

			if (uiHelper == null)
			{
				return;
			}

			// Fit zoom is tested first, so it wins over whatever number GetZoom returns, and the
			// switch is skipped.
			if (uiHelper.IsFitZoom())
			{
				combo.SelectedIndex = 0;
				return;
			}

			// The preset cases must stay in the same order as the combo's entries, because each
			// case hard-codes its index (for example, 100 maps to 6).
			switch (uiHelper.GetZoom())
			{
				case 25:
					combo.SelectedIndex = 1;
					break;

				case 33:
					combo.SelectedIndex = 2;
					break;

				case 50:
					combo.SelectedIndex = 3;
					break;

				case 66:
					combo.SelectedIndex = 4;
					break;

				case 75:
					combo.SelectedIndex = 5;
					break;

				case 100:
					combo.SelectedIndex = 6;
					break;

				case 150:
					combo.SelectedIndex = 7;
					break;

				case 200:
					combo.SelectedIndex = 8;
					break;

				case 300:
					combo.SelectedIndex = 9;
					break;

				case 400:
					combo.SelectedIndex = 10;
					break;

				default:
					// A zoom of 120 matches no case, so the combo shows "120%" and SelectedIndex
					// is not changed here.
					combo.SetNoneEditableText(new Data(string.Format("{0}%", uiHelper.GetZoom()), null, null));
					break;
			}
		}
	}
}
