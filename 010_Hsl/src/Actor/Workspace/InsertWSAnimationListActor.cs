/*
 * Requires a current frame and a List sender with an id and a selected row, and returns false on
 * every path.
 */
using Hnc.Controls;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Workspace
{
	class InsertWSAnimationListActor : HslFrameActor
	{
		protected override bool OnRun(RunEventArgs args)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return false;

			Hnc.Controls.Widgets.List pList = args.Sender as Hnc.Controls.Widgets.List;
			if (pList == null || pList.Id == null)
				return false;

			int columnIndex = -1;
			int itemIndex = pList.SelectedIndex;
			if (columnIndex < 0 || itemIndex < 0)
				return false;

			bool bRet = false;
			return bRet;
		}
	}
}
