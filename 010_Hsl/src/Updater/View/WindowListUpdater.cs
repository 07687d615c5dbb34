using System;
using System.Collections.Generic;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.View
{
    /// <summary>
    /// Fills the window list with open frames, keyed by document path or, when the path is empty,
    /// by title.
    /// </summary>
    class WindowListUpdater : HslUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			WindowList list = widget as WindowList;

			if (list == null)
			{
				return;
			}

			List<FrameWindow> frameWindowList = HslApp.FrameManager.GetSortedFrames();
            Dictionary<string, FrameWindow> windows = new Dictionary<string, FrameWindow>();
            HslFrame currFrame = null;

            // Frames are matched in the sorted window order, so the list follows that order.
            foreach (FrameWindow win in frameWindowList)
			{
				int count = HslApp.Instance.GetFrameCount();

				for (int i = 0; i < count; i++)
				{
					currFrame = HslApp.Instance.GetAt(i);

					if (currFrame.FrameWindow.Equals(win))
					{
						string title = string.IsNullOrEmpty(currFrame.GetDocumentPath()) ? currFrame.GetDocumentTitle() : currFrame.GetDocumentPath();
						// When two frames produce the same title, such as two unsaved documents
						// with equal titles, the first frame in sorted order is kept.
						if (!windows.ContainsKey(title))
						{
							windows.Add(title, win);
						}
					}
				}
			}

			list.SetWindowList(windows);
		}
	}}
