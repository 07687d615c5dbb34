/*
 * Doubles the timeline seconds unit size workspace property, clamps it to
 * TimeLineSecondsUnitSizeMax and stores it; OnUpdate then refreshes the framework with 2048.
 */
using System.Windows.Controls;
using Hnc.Controls;
using HncParameterSetModule;
using Hsl.Util;
namespace Hsl.Actor.Workspace
{
	class AnimationWorkspaceSecondsIncreaseActor : HslFrameActor
	{
		protected override bool OnRun(RunEventArgs args)
		{
			double unitSize = HslApp.Instance.WorkspaceProperty.GetProperty(Define.HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE);
			unitSize *= 2;
			if (unitSize > Define.HslAnimationDef.TimeLineSecondsUnitSizeMax)
				unitSize = Define.HslAnimationDef.TimeLineSecondsUnitSizeMax;

			HslApp.Instance.WorkspaceProperty.SetProperty(Define.HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE,unitSize);
			// The property is already stored by this point, so a missing frame returns false after
			// the change has been made.
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return false;
			return true;
		}
		protected override void OnUpdate()
		{
			HslApp.Framework.Update(2048, false);
		}
	}
	
}
