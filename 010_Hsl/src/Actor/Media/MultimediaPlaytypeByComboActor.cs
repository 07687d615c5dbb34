/*
 * Runs the media play-type frame action chosen by the combo box, then updates the framework with 7
 * after running.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Controls;
using HslAppModule;
using System.Windows;

namespace Hsl.Actor.Media {
	/// <summary>
	/// 多媒体播放下拉选择动作类
	/// </summary>
	internal class MultimediaPlaytypeByComboActor : HslFrameActor {
		protected override bool OnRun(RunEventArgs args) {
			Combo combo = args.Sender as Combo;
			if (combo == null) {
				return false;
			}
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null) {
				return false;
			}
			int actionID = 33383;
			// Index 0 runs 33383 and index 1 runs 33384. Any other index returns false without
			// running an action.
			switch (combo.SelectedIndex) {
				case 0:		// 自动
					actionID = 33383;
					break;

				case 1:		// 单击
					actionID = 33384;
					break;

				default:
					return false;
			}

			return frame.ExecuteAction(actionID);
		}

        protected override void OnUpdate()
        {
            HslApp.Framework.Update(7, false);
        }

	}
}
