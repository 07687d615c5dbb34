/*
 * Asks the workspace's animation base to change order, upward when the subclass passes true, then
 * refreshes the framework with -1. It returns false only when the frame or the workspace manager
 * is missing.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Workspace
{
	class AnimationWorkspaceOrderBaseActor : HslFrameActor
	{
		protected bool IsUp { get; private set; }
		public AnimationWorkspaceOrderBaseActor(bool isUp)
		{
			IsUp = isUp;
		}
		protected override bool OnRun(RunEventArgs args)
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
				HslAppModule.HslWSAnimationBase wsAnimation = new HslAppModule.HslWSAnimationBase(wsMGR.GetAnimationBase());
				wsAnimation.Notify_ChangeOrder(IsUp);

				HslApp.Framework.Update(-1, false);	
			}
			
			// True is returned even when no animation base exists and nothing was notified.
			return true;
		}
	}
}
