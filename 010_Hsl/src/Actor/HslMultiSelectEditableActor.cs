/*
 * Base for actors driven by a multi-select control. OnRun resolves the group from the control id
 * and the item from ExecuteIndex, then asks OnGetParameterSet and OnGetActionId for the set and
 * the action. It runs the action with or without the set and then clears the control's selection.
 * Subclasses change behavior by overriding those three hooks.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using OfficeCommandHelper = HslAppModule;

namespace Hsl.Actor
{
    internal abstract class HslMultiSelectEditableActor : HslFrameActor
    {
        #region properties

        /// <summary>
        /// The default OnGetParameterSet passes this to the UI helper to choose which kind of
        /// parameters to fetch.
        /// </summary>
        protected OfficeCommandHelper.ParameterType ParameterType { get; set; }
        #endregion

        #region override

        protected override bool OnRun(RunEventArgs args)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            // Previous-type commands never execute here.
            if (CommandTypeUtil.IsPrevious(args.CommandType))
            {
                return false;
            }

            var key = args.Sender as IMultiSelectEditable;
            if (key == null)
            {
                return false;
            }
            // 得到组号
            int groupIndex = OnGetGroupIndex(key.Id);
            if (groupIndex == -1)
            {
                return false;
            }
            // 得到命令索引
            int itemIndex = key.ExecuteIndex;
            // An ExecuteIndex of -1 means there is no item to act on.
            if (itemIndex == -1)
                return false;
            var actionParamter = OnGetParameterSet(groupIndex, itemIndex);
            int actionId = OnGetActionId(groupIndex, itemIndex);
            // A null set, for example when no frame or helper is available, runs the action with
            // no parameters instead of failing.
            if (actionParamter == null)
            {
                frame.ExecuteAction(actionId);
            }
            else
            {
                frame.ExecuteSetAction(actionId, actionParamter);
                // Sets from OnGetParameterSet are disposed here after use, so overrides must
                // return a fresh set each time.
                actionParamter.Dispose();
                actionParamter = null;
            }
            /* -- 由于是多选，要把高亮显示去掉 -- */
            key.SelectedIndexes = new List<int>();
            return true;
        }
        #endregion

        #region methods
        /// <summary>
        /// 获得组索引
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual int OnGetGroupIndex(string id)
        {
            // Returns group 0 for every id. An override that returns -1 makes OnRun stop.
            return 0;
        }

        /// <summary>
        /// 得到参数
        /// </summary>
        /// <param name="groupIndex"></param>
        /// <param name="itemIndex"></param>
        /// <returns></returns>
        protected virtual HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }
            var uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return null;
            }
            return uiHelper.GetParameterSet(ParameterType, groupIndex, itemIndex);
        }

        protected virtual int OnGetActionId(int groupIndex, int itemIndex)
        {
            return ActionId;
        }
        #endregion

    }
}
