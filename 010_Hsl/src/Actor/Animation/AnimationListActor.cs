/*
 * Applies an animation effect picked from one of five animation lists. The sender list's Id
 * selects a category through animationListMap, and its SelectedIndex selects an entry. The
 * category and the add-or-change mode pick the action id, while the entry's type id comes from the
 * matching HslAnimationDef default table. The type id travels in a parameter set that the current
 * frame executes, and on success focus is handed back to the workspace later.
 * AddAnimationListActor turns on add mode; AnimationToolBoxGalleryActor keeps change mode.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;
using HncParameterSetModule;
using System.Collections.Generic;
using System.Windows.Threading;
using Hnc.Controls.Views;

namespace Hsl.Actor.Animation
{
    class AnimationListActor : HslFrameActor
    {
        private const string NONEID = "IDC_None";
        private const string APPEARID = "IDC_Appear";
        private const string EMPHASISID = "IDC_Emphasis";
        private const string EXITID = "IDC_Exit";
        private const string PATHID = "IDC_MotionPaths";

        /// <summary>
        /// When true, each category uses the first id of its pair, otherwise the second; the
        /// parameter set is built the same way in both modes.
        /// </summary>
        bool m_AddType = false;

        /// <summary>
        /// Maps a list's Id to the category index 0 to 4 that the switch in OnRun branches on;
        /// lists with any other Id are ignored.
        /// </summary>
        Dictionary<string, int> animationListMap = new Dictionary<string, int>();

        public AnimationListActor()
        {
            CreateAnimationListMap();
        }

        protected void SetAddType(bool type)
        {
            m_AddType = type;
        }

        /// <summary>
        /// Uses Add, so calling this twice on one instance throws on the duplicate keys; the
        /// constructor calls it once.
        /// </summary>
        protected void CreateAnimationListMap()
        {
            animationListMap.Add(AnimationListActor.NONEID, 0);
            animationListMap.Add(AnimationListActor.APPEARID, 1);
            animationListMap.Add(AnimationListActor.EMPHASISID, 2);
            animationListMap.Add(AnimationListActor.EXITID, 3);
            animationListMap.Add(AnimationListActor.PATHID, 4);
        }

        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            List list = args.Sender as List;
            if (list == null || list.Id == null)
                return false;

            int index = -1;
            if (animationListMap.TryGetValue(list.Id, out index) == false)
                return false;

            int controlId = list.SelectedIndex;
            if (index < 0 || controlId < 0)
                return false;

            int actionId = 0;
            int setId_type = 0;
            bool result = false;

            switch (index)
            {
                // The none list has one meaningful entry: only selection 0 runs, and any other
                // selection returns false without executing anything.
                case 0:
                    if (controlId == 0)
                    {
                        actionId = 34349;  // No Animation					
                        result = frame.ExecuteAction(actionId);
                    }
                    return result;

                case 1:
                    // A selection at or past the table's count is rejected before the table is
                    // indexed.
                    if (HslAnimationDef.s_ApperAnimationDefaultListCount <= controlId)
                        return false;

                    actionId = m_AddType ? 36256 : 36261;
                    setId_type = HslAnimationDef.s_ApperAnimationDefaultList[controlId];
                    break;

                case 2:
                    if (HslAnimationDef.s_EmphasisAnimationDefaultListCount <= controlId)
                        return false;

                    actionId = m_AddType ? 36257 : 36262;
                    setId_type = HslAnimationDef. s_EmphasisAnimationDefaultList[controlId];
                    break;

                case 3:
                    if (HslAnimationDef.s_FinishAnimationDefaultListCount <= controlId)
                        return false;

                    actionId = m_AddType ? 36258 : 36263;
                    setId_type = HslAnimationDef.s_FinishAnimationDefaultList[controlId];
                    break;

                case 4:
                    if (HslAnimationDef.s_MovePathAnimationDefaultListCount <= controlId)
                        return false;

                    // 모션 패스 추가 - 그릭기호 추가
                    if (controlId == (HslAnimationDef.s_MovePathAnimationDefaultListCount - 2))
                    {
                        // The last two motion-path entries have their own action pairs; with a
                        // count of 10, selection 8 takes this pair, 9 the next one, and 0 to 7 the
                        // general pair.
                        actionId = m_AddType ? 36024 : 36088;
                    }
                    else if (controlId == (HslAnimationDef.s_MovePathAnimationDefaultListCount - 1))
                    {
                        actionId = m_AddType ? 36025 : 36089;
                    }
                    else
                    {
                        actionId = m_AddType ? 36259 : 36264;
                    }

                    setId_type = HslAnimationDef.s_MovePathAnimationDefaultList[controlId];
                    break;

                default:
                    return false;
            }

            // 이벤트 처리된 ControlId (IDC_Appear, IDC_Emphasis, IDC_Exit, IDC_MotionPaths)
            // id_type : 효과 타입의 id, ex)IDC_AppearPopup 

            // add 하는 경우와 change 하는 경우는 actionid 만 달라진다.
            // SetId는 동일하다. actionid 만을 바꿔주면 됨...ㅇㅅㅇ 
            HncParameterSet set = new HncParameterSet(707);
            set.SetUInt(16384, 9, setId_type);
            set.SetUInt(16385, 6, 0);

            // The success of ExecuteSetAction is what OnRun returns.
            bool bExecute = frame.ExecuteSetAction(actionId, set);

            if (bExecute)
            {
                // The focus change is queued through BeginInvoke at Send priority instead of being
                // made inside OnRun, and WorkspaceSite is checked when the callback runs, not when
                // it is queued.
                frame.FrameWindow.Dispatcher.BeginInvoke((Action)(() =>
                {
                    if (frame.WorkspaceSite != null)
                        frame.WorkspaceSite.SetFocus(53258);
                }), DispatcherPriority.Send, null);
            }

            // The set is disposed whether or not the action succeeded; the queued focus callback
            // does not use it.
            set.Dispose(); set = null;
            return bExecute;
        }
    } 

    class AddAnimationListActor : AnimationListActor
    {
        /// <summary>
        /// Switches to the add ids of each pair; everything else is inherited.
        /// </summary>
        public AddAnimationListActor()
        {
            SetAddType(true);
        }
    }

    class AnimationToolBoxGalleryActor : AnimationListActor
    {
		public AnimationToolBoxGalleryActor()
		{
		}
    }
}
