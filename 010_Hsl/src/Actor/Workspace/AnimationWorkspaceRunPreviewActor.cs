/*
 * Handles the timeline play control. The list is found under the sender's grandparent by the name
 * TimeLine_ME and then cached. A pending IsPlayButtonPressed flag is cleared and the run ends with
 * true. Otherwise a preview marked as running triggers action 53470, and if none is running,
 * OnRunPreview sends the first-bar index of each selected item to the workspace animation base.
 */
using System;
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Controls.Widget;
using Hsl.Define;
using Hsl.Util;
using System.Linq;

namespace Hsl.Actor.Workspace
{
	class AnimationWorkspaceRunPreviewActor : HslFrameActor
	{
		private HslAnimationTimelineList timelineList;
		private bool OnRunPreview()
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return false;

			HslAppModule.HslWorkspaceManager wsMGR = frame.FrameProxy.GetWorkspaceManager();
			if (wsMGR == null)
				return false;

			HslAppModule.HslWSItem wsAnimationBase = wsMGR.GetAnimationBase();
			if (wsAnimationBase != null)
			{
				List<int> selectedIndexs = new List<int>();
				// OnRun calls this only after confirming that timelineList is not null.
				HslAnimationTimelineListImpl hslImpl = this.timelineList.GetNativeImpl() as HslAnimationTimelineListImpl;

				foreach (HslAnimationTimelineListItem item in hslImpl.SelectedItems)
				{
					selectedIndexs.Add((int)item.TimeLineBarDatas[0].Index);
				}
				if (timelineList != null)
				{
					// Marking the preview as running routes the next OnRun to action 53470.
					timelineList.IsAnimationPreviewRun = true;
				}
				{
					HslAppModule.HslWSAnimationBase wsAnimation = new HslAppModule.HslWSAnimationBase(wsMGR.GetAnimationBase());
					return wsAnimation.Notify_RunPreview(selectedIndexs);
				}


			}
			// Without an animation base no preview starts, and the result is false.
			return false;
		}
		protected override bool OnRun(RunEventArgs args)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return false;

			//for event
			if (timelineList == null && args.Sender != null &&
				args.Sender.Parent != null && args.Sender.Parent.Parent != null)
			{
				Hnc.Controls.Views.View view = args.Sender.Parent.Parent.Find("TimeLine_ME", true) as Hnc.Controls.Views.View;
				if (view != null)
				{
					timelineList = view as HslAnimationTimelineList;
				}
			}
			if (timelineList == null)
				return false;

			if (timelineList.IsPlayButtonPressed)
			{
				timelineList.IsPlayButtonPressed = false;
				return true;
			}
			bool ret = false;
			if (timelineList.IsAnimationPreviewRun)
			{
				int excuteAction = 0;
				excuteAction = 53470;
				ret = frame.ExecuteAction(excuteAction);
			}
			else
			{
				ret = OnRunPreview();
			}
			return ret;
		}
	}
}
