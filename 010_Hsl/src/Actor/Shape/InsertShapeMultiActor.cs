/*
 * Runs a multi-insert pick from a control in AddedDatas[1] that must be both a Widget and an
 * IMultiSelectEditable. It takes the group from the control id and the item from ExecuteIndex,
 * then passes both through the inherited OnModifyIndex. It executes the action id from
 * OnGetActionId, with the set from OnGetParameterSet when there is one, and finally clears the
 * control's selection.
 */
namespace Hsl.Actor.Shape
{
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using HncParameterSetModule;
    using HslAppModule;

    internal class InsertShapeMultiActor : InsertShapeListActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            // 判断活动文档是否有效
            HslFrame doc = HslApp.Instance.Current;
            if (doc == null)
            {
                return false;
            }

            Widget sender = args.AddedDatas[1] as Widget;
            if (sender == null)
            {
                return false;
            }

            IMultiSelectEditable editable = args.AddedDatas[1] as IMultiSelectEditable;
            if (editable == null)
            {
                return false;
            }

            int groupIndex = this.OnGetGroupIndex(editable.Id);
            if (groupIndex == -1)
            {
                return false;
            }

            // An ExecuteIndex of -1 means no item, so nothing runs.
            int itemIndex = editable.ExecuteIndex;
            if (itemIndex == -1)
            {
                return false;
            }

            this.OnModifyIndex(sender, editable.Id, ref groupIndex, ref itemIndex);

            HncParameterSet set = this.OnGetParameterSet(groupIndex, itemIndex);
            int actionId = this.OnGetActionId(groupIndex, itemIndex);
            // When the action id is -1, nothing is executed, but the set is still disposed, the
            // selection cleared and true returned.
            if (actionId != -1)
            {
                if (set == null)
                {
                    doc.ExecuteAction(actionId);
                }
                else
                {
                    doc.ExecuteSetAction(actionId, set);
                }
            }

            if (set != null)
            {
                set.Dispose();
                set = null;
            }

            editable.SelectedIndex = -1;

            return true;
        }

        /// <summary>
        /// Unlike the base rule, this ignores the command type: only group 2 items 0 and 1 are
        /// single inserts.
        /// </summary>
        protected override bool IsMultiInsertMode(int groupIndex, int itemIndex)
        {
            if (groupIndex == 2)
            {
                // 插入文本框　插入竖排文本框
                if (itemIndex == 0 || itemIndex == 1)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
