/*
 * Scales a spin control's value by 1000, casts it to int, and sends it as one unsigned item of a
 * new parameter set to a set action on the current frame, returning that action's result.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Transition
{
	class TransitionAfterTimeSpinActor : HslFrameActor
	{
		protected override bool OnRun(RunEventArgs args)
		{
			Spin spin = args.Sender as Spin;
			if (spin == null)
				return false;

			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return false;

			double value = spin.Value;
			// The cast truncates toward zero, so 2.5 gives 2500 and 0.0015 gives 1.
			int transitionPauseTime = (int)(value * 1000);

			// Execute Transition
			HncParameterSet pParamSet = new HncParameterSet(708);
			pParamSet.SetUInt(16388, 9, transitionPauseTime);
			bool bRet = frame.ExecuteSetAction(34423, pParamSet);
			pParamSet.Dispose();
			return bRet;
		}
	}
}
