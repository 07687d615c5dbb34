/*
 * Runs a transition whose fixed ID comes from the subclass constructor, using the selected row of
 * the List that sent the event. A missing frame, List, id or selection returns false. Otherwise
 * the ID, a direction and a preview flag go into one parameter set for a set action, and that
 * action's result is returned.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Transition
{
	class TransitionOptionClockBaseActor : HslFrameActor
	{
		protected int TransitionID { get; private set; }
		public TransitionOptionClockBaseActor(int transitionID)
		{
			this.TransitionID = transitionID;
		}

		protected override bool OnRun(RunEventArgs args)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return false;

			// Widgets setting
			List pList = args.Sender as List;
			if (pList == null || pList.Id == null)
				return false;

			// 1. start actions
			// Get Item
			int itemIndex = pList.SelectedIndex;
			if (itemIndex < 0)
				return false;

			// Item Process
			bool bPreview = true;
			int transitionID = this.TransitionID;
			uint transitionDirection = 0;
			// Only IDs 22 and 4140 take their direction from the row, so row 2 gives 3; any other
			// ID sends 0.
			if (this.TransitionID == 22
				|| this.TransitionID == 4140)
			{
				transitionDirection = (uint)(itemIndex + 1);
			}
			HncParameterSet pParamSet = new HncParameterSet(708);
			pParamSet.SetUInt(16384, 9, transitionID);
			pParamSet.SetUInt(16385, 9, (int)transitionDirection);
			pParamSet.SetUInt(16387, 6, bPreview == true ? 1 : 0);
			bool bRet = frame.ExecuteSetAction(34390, pParamSet);
			pParamSet.Dispose();
			return bRet;
		}
	}
}
