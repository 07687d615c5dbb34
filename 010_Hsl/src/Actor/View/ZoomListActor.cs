/*
 * Maps the zoom combo's selected row to two unsigned items of a parameter set and runs a set
 * action on the current frame, returning its result. A missing Combo or frame returns false.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.View
{
	class ZoomListActor : HslFrameActor
	{
		protected override bool OnRun(RunEventArgs args)
		{
			Combo zoom = args.Sender as Combo;
			if (zoom == null)
				return false;

			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return false;

			int index = zoom.SelectedIndex;
			int zoomValue = 0;
			int PaperSizeCustomValue = 0;
			// Row 0 sends custom flag 1 with zoom 0. Rows 1 to 10 send zoom 25 to 400 with flag 0,
			// so row 4 gives 66. Any other row, including -1, sends 0 for both.
			switch (index)
			{
				case 0:
					PaperSizeCustomValue = 1;
					break;
				case 1:
					zoomValue = 25;
					break;
				case 2:
					zoomValue = 33;
					break;
				case 3:
					zoomValue = 50;
					break;
				case 4:
					zoomValue = 66;
					break;
				case 5:
					zoomValue = 75;
					break;
				case 6:
					zoomValue = 100;
					break;
				case 7:
					zoomValue = 150;
					break;
				case 8:
					zoomValue = 200;
					break;
				case 9:
					zoomValue = 300;
					break;
				case 10:
					zoomValue = 400;
					break;
			}

			//줌보기
			HncParameterSet pParamSet = new HncParameterSet(12318);
			pParamSet.SetUInt(28673, 8, PaperSizeCustomValue);
			pParamSet.SetUInt(28674, 8, zoomValue);
			bool bRet = frame.ExecuteSetAction(53324, pParamSet);
			pParamSet.Dispose();
			return bRet;
		}
	}
}
