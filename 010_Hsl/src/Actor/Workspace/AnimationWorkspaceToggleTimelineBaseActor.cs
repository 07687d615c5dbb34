/*
 * Toggles the visibility of the HslAnimationTimelineList that is the sender's grandparent, caching
 * it in a field on the first run. A current frame and a workspace manager must exist, or it
 * returns false.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl.Controls.Widget;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Workspace
{
	class AnimationWorkspaceToggleTimelineBaseActor : HslFrameActor
	{
		private HslAnimationTimelineList timelineList;
		protected override bool OnRun(RunEventArgs args)
		{

			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return false;

			HslAppModule.HslWorkspaceManager wsMGR = frame.FrameProxy.GetWorkspaceManager();
			if (wsMGR == null)
				return false;

			// Once the list is cached, later runs skip this lookup and reuse the list.
			if (timelineList == null && args.Sender != null &&
				args.Sender.Parent != null && args.Sender.Parent.Parent != null
				&& args.Sender.Parent.Parent is HslAnimationTimelineList)
			{
				timelineList = args.Sender.Parent.Parent as HslAnimationTimelineList;

			}
			if (timelineList == null)
				return false;
			this.timelineList.ToggleTimelineVisible();
			return true;
		}
	}
}
