/*
 * Activates the first open frame, in index order, whose document path or title equals the
 * WindowList's selected id. It returns true whenever the sender is a WindowList, even if no frame
 * matched.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.View
{
	class WindowListActor : HslFrameActor
	{
		protected override bool OnRun(RunEventArgs args)
		{
			WindowList list = args.Sender as WindowList;
			if (list == null)
				return false;

			// Find frame
			HslFrame frame = null;
			for (int i = 0; i < HslApp.Instance.GetFrameCount(); i++)
			{
				frame = HslApp.Instance.GetAt(i);
				if ((frame.GetDocumentPath() == list.SelectedId) || (frame.GetDocumentTitle() == list.SelectedId))
				{
					frame.FrameWindow.ActivateFrame();
					break;
				}
			}
			return true;
		}
	}
}
