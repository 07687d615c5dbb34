/*
 * Applies the selected List row to the frame's current transition. The ten IDs that
 * IsDefaultActionTransition rejects go to ExceptionTransitionAction, which rewrites the ID and
 * direction from the row and runs one set action in preview mode. Any other ID runs action 34400
 * plus the row. A missing frame, List, id or selection returns false.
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
	class TransitionOptionListActor : HslFrameActor
	{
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
			int transitionID = 0;
			transitionID = frame.GetTransitionID();
			// Item Process
			if (IsDefaultActionTransition(transitionID))
				return DefaultTransitionAction(ref frame, transitionID, itemIndex);
			else
				return ExceptionTransitionAction(ref frame, transitionID, itemIndex);
		}
		/// <summary>
		/// Rejects exactly the IDs that ExceptionTransitionAction branches on, so both lists must
		/// change together.
		/// </summary>
		private bool IsDefaultActionTransition(int transitionID)
		{
			if (transitionID == 12 ||
				transitionID == 13
				|| transitionID == 15
				|| transitionID == 16
				|| transitionID == 9
				|| transitionID == 20
				|| transitionID == 21
				|| transitionID == 24
				|| transitionID == 8
				|| transitionID == 7)
			{
				return false;
			}
			return true;
		}
		private bool DefaultTransitionAction(ref HslFrame frame, int transitionID, int itemIndex)
		{
			int attributeType = frame.GetAttributeType(transitionID);
			// Attribute types 0 and 10 run nothing and return false.
			if (attributeType == 0 ||
				attributeType == 10)
			{
				return false;
			}
			// 8 : 방향 1, 2 (아래로 들리면서 줌 인/아웃 효도 효과의 경우)
			if (attributeType == 8)
			{
				// Type 8 shifts the row by one, so row 1 runs 34402, while other types run 34401
				// for row 1.
				itemIndex += 1;
			}
			int excuteAction = 34400 + itemIndex;
			bool bRet = frame.ExecuteAction(excuteAction);
			return bRet;
		}
		private bool ExceptionTransitionAction(ref HslFrame frame, int transitionID, int itemIndex)
		{
			if (transitionID == 12 ||
				transitionID == 13
				|| transitionID == 15
				|| transitionID == 16)
			{
				// 13 and 16 drop to 12 and 15 so the row picks within each pair: a current ID of
				// 16 with row 0 sends 15.
				if (transitionID == 13 || transitionID == 16)
				{
					transitionID -= 1;
				}
				int transitionDirection = frame.GetTransitionDirection();
				return this.SetUIntToRunSet(ref frame, transitionID + itemIndex, transitionDirection, true);
			}
			// 세로방향, 가로방향 방식 (9, 20, 21, 24)
			else if (transitionID == 9
				|| transitionID == 20
				|| transitionID == 24
				|| transitionID == 21)
			{
				int _transitionDirection = 0;
				// Row 0 maps to ID 20 and row 1 to ID 21, both with direction 0. Rows 2 and 3 map
				// to ID 9, and rows 4 onward map to ID 24, each with direction 256 times (offset
				// plus one), so row 5 gives 512.
				if (itemIndex == 0)
				{
					transitionID = 20;
				}
				else if (itemIndex == 1)
				{
					transitionID = 21;
					itemIndex = 0;
				}
				else if (itemIndex < 4)
				{
					transitionID = 9;
					itemIndex -= 2;
					_transitionDirection = 256 + 256 * itemIndex;
				}
				else
				{
					transitionID = 24;
					itemIndex -= 4;
					_transitionDirection = 256 + 256 * itemIndex;
				}
				return this.SetUIntToRunSet(ref frame, transitionID, _transitionDirection, true);
			}
			else if (transitionID == 8 || transitionID == 7)
			{
				// Rows 0 and 1 map to ID 8 and rows 2 and 3 to ID 7; within each pair the
				// direction is 256 and then 512.
				if (itemIndex < 2)
				{
					transitionID = 8;
				}
				else
				{
					transitionID = 7;
					itemIndex -= 2;
				}
				int _transitionDirection = 256 + 256 * itemIndex;
				return this.SetUIntToRunSet(ref frame, transitionID, _transitionDirection, true);
			}
			return false;
		}
		private bool SetUIntToRunSet(ref HslFrame frame, int transitionID, int transitionDirection, bool bPreview)
		{
			// Execute Transition
			HncParameterSet pParamSet = new HncParameterSet(708);
			pParamSet.SetUInt(16384, 9, transitionID);
			pParamSet.SetUInt(16385, 9, transitionDirection);
			pParamSet.SetUInt(16387, 6, bPreview == true ? 1 : 0);
			bool bRet = frame.ExecuteSetAction(34390, pParamSet);
			pParamSet.Dispose();
			return bRet;
		}
	}
}
