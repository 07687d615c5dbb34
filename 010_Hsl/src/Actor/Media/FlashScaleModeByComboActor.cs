/*
 * Runs a Flash scale-mode frame action chosen by the selected index of the combo box.
 */
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.Widgets;

using Hsl.Controls;
using Hsl.Define;
using HslAppModule;

namespace Hsl.Actor.Media {
	/// <summary>
	/// Flash缩放模式动作类
	/// </summary>
	internal class FlashScaleModeByComboActor : HslFrameActor {
		protected override bool OnRun(Hnc.Controls.RunEventArgs args) {
			Combo combo = args.Sender as Combo;
			if (combo == null) {
				return false;
			}
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null) {
				return false;
			}
			int actionID = 33397;
			// Index 0 gives 33397, 1 gives 33398 and 2 gives 33399. Any other index, such as -1
			// when nothing is selected, returns false without running an action.
			switch (combo.SelectedIndex) {
				case 0:		// 自动
					actionID = 33397;
					break;

				case 1:		// 全部显示
					actionID = 33398;
					break;

				case 2:		// 无边框
					actionID = 33399;
					break;

				default:
					return false;
			}

			return frame.ExecuteAction(actionID);
		}
	}
}
