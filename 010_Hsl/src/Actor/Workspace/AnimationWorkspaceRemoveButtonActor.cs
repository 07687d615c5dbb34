/*
 * Runs action 34349 on the current frame, then records a follow-up row in the timeline list's
 * AfterDragIndexs. The button actor finds the list by searching the sender's grandparent for a
 * view named TimeLine_ME. The item actor takes the grandparent itself when it is an
 * HslAnimationTimelineList. Both cache the list in the shared field.
 */
using Hnc.Controls;
using HncParameterSetModule;
using Hsl.Controls.Widget;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Workspace
{
	class AnimationWorkspaceRemoveBase : HslFrameActor
	{
		protected HslAnimationTimelineList timelineList;
		protected bool RemoveItem()
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return false;

			if (timelineList == null)
				return false;

			// All three counts are read before the action runs.
			int itemTotalCount = timelineList.GetCount();
			int removeIndex = timelineList.GetTopSelectIndex();
			int selectedItemsCount = timelineList.GetSelectedItemsCount();

			bool bRemove = false;
			int excuteAction = 0;
			excuteAction = 34349;
			bRemove = frame.ExecuteAction(excuteAction);

			// If every row is selected, AfterDragIndexs is cleared. Otherwise the top selected row
			// is added only if it is below the remaining count: with 5 rows and 2 selected, top
			// row 1 is added but top row 3 is not.
			if (selectedItemsCount == itemTotalCount)
			{
				timelineList.AfterDragIndexs.Clear();
			}
			else if (removeIndex >= 0 && removeIndex < (itemTotalCount - selectedItemsCount))
			{
				timelineList.AfterDragIndexs.Add(removeIndex);
			}
			return bRemove;
		}
	}
	class AnimationWorkspaceRemoveButtonActor : AnimationWorkspaceRemoveBase
	{
		protected override bool OnRun(RunEventArgs args)
		{
			if (timelineList == null && args.Sender != null &&
				args.Sender.Parent != null && args.Sender.Parent.Parent != null)
			{
				Hnc.Controls.Views.View view = args.Sender.Parent.Parent.Find("TimeLine_ME", true) as Hnc.Controls.Views.View;
				if (view != null)
				{
					timelineList = view as HslAnimationTimelineList;
				}
			}
			return this.RemoveItem();
		}
	}
	class AnimationWorkspaceRemoveItemActor : AnimationWorkspaceRemoveBase
	{
		protected override bool OnRun(RunEventArgs args)
		{
			////for event
			if (timelineList == null && args.Sender != null &&
				args.Sender.Parent != null && args.Sender.Parent.Parent != null
				&& args.Sender.Parent.Parent is HslAnimationTimelineList)
			{
				timelineList = args.Sender.Parent.Parent as HslAnimationTimelineList;
			}
			return this.RemoveItem();
		}
	}
}
