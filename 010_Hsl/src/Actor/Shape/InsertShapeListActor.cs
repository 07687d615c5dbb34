/*
 * Handles the insert-shape gallery, including a recent-shapes group; the overrides here are hooks
 * for the base selectable-list run. OnRun records the command type. OnModifyIndex turns recent
 * picks into their real group and item, records other picks as recent, and outside edit mode turns
 * a repeat of the shape already armed into -1/-1. OnGetParameterSet and OnGetActionId then pick
 * one of three paths: action 45519 with a set of id 519 for -1/-1, the base action for a single
 * insert, or a multi-insert action id computed from InsertShapeMap offsets.
 */
namespace Hsl.Actor.Shape
{
    using System.Collections.Generic;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using HncParameterSetModule;
    using HslAppModule;

    internal class InsertShapeListActor : HslSelectEditableActor
    {
        /// <summary>
        /// CommandType used by sidebar
        /// </summary>
        private CommandType commandType = CommandType.Execute;

        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            // It is stored before the base run so that the index and action hooks, which get no
            // args, can read the command type.
            this.commandType = args.CommandType;

            return base.OnRun(args);
        }

        protected override int OnGetGroupIndex(string id)
        {
            int groupIndex = -1;
            if (string.IsNullOrEmpty(id))
            {
                return groupIndex;
            }

            // IDC_Recent is checked first because it is not in InsertShapeMap. It reuses group 0,
            // which the map also gives to IDC_LineShape, and OnModifyIndex tells the two apart by
            // id.
            if (id == "IDC_Recent")
            {
                return 0;
            }

            if (!InsertShapeMap.GetMap().TryGetValue(id, out groupIndex))
            {
                return groupIndex;
            }

            return groupIndex;
        }

        protected override void OnModifyIndex(Widget sender, string id, ref int groupIndex, ref int itemIndex)
        {
            if (id == "IDC_Recent")
            {
                // Recent item n is replaced by the group and item stored at position n of the
                // "HShow" recent list; a negative item index is left as is.
                if (itemIndex >= 0)
                {
                    List<KeyValuePair<int, int>> shapes = HslApp.RecentManager.GetShapes("HShow");
                    groupIndex = shapes[itemIndex].Key;
                    itemIndex = shapes[itemIndex].Value;
                }
            }
            else
            {
                // Any non-recent pick is added to the recent list before the repeat check below.
                HslApp.RecentManager.AddShape("HShow", groupIndex, itemIndex);
            }

            // Outside edit mode, picking the shape already armed for insertion sets both indices
            // to -1; for example, current (3,5) and pick (3,5) become (-1,-1).
            if (this.commandType != CommandType.Edit)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return;
                }

                HslUIHelper helper = frame.GetUIHelper();
                if (helper == null)
                {
                    return;
                }

                KeyValuePair<int, int> result = helper.GetCurrentAddShapeUIIndex();

                int currentGroupIndex = result.Key;
                int currentItemIndex = result.Value;

                if (currentGroupIndex == groupIndex && currentItemIndex == itemIndex)
                {
                    groupIndex = -1;
                    itemIndex = -1;
                }
            }
        }

        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            // The -1/-1 pair from OnModifyIndex gets a set with id 519 and item 0x4000 = 3 (type
            // code 8), matching action 45519 below.
            if (groupIndex == -1 && itemIndex == -1)
            {
                HncParameterSet paraSet = new HncParameterSet(519);
                paraSet.SetUInt(0x4000, 8, 3);
                return paraSet;
            }

            if (groupIndex == -1 || itemIndex == -1)
            {
                return null;
            }

            // For a single insert, item 0x7001 is 0 and a nested set with id 0x3001 carries the
            // group and item in its items 0x7000 and 0x7001.
            if (!this.IsMultiInsertMode(groupIndex, itemIndex))
            {
                HncParameterSet set = new HncParameterSet(this.SetId);
                set.SetUInt(0x7001, 6, 0);

                HncParameterSet paraArry = new HncParameterSet(0x3001);
                paraArry.SetUInt(0x7000, 9, groupIndex);
                paraArry.SetUInt(0x7001, 9, itemIndex);

                set.SetItemSet(0x7000, paraArry);

                // The nested set is disposed after being placed into the outer set.
                paraArry.Dispose();
                paraArry = null;

                return set;
            }

            // Multi-insert mode sends no set; the action id alone picks the shape.
            return null;
        }

        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            if (groupIndex == -1 && itemIndex == -1)
            {
                return 45519;
            }
            else if (groupIndex == -1 || itemIndex == -1)
            {
                return -1;
            }
            else if (!this.IsMultiInsertMode(groupIndex, itemIndex))
            {
                return base.OnGetActionId(groupIndex, itemIndex);
            }
            else
            {
                int startPos = InsertShapeMap.GetGroupStartPos(groupIndex);
                // For groups 2 and up, the item index is lowered by 2 before it is added to the
                // group's start offset.
                if (2 <= groupIndex)
                {
                    itemIndex -= 2;
                }

                // Example: for group 3, item 4, the start is 12+9+50=71, the item becomes 2, and
                // the action is 45250+73=45323.
                int index = 45250 + (InsertShapeMap.GetGroupStartPos(groupIndex) + itemIndex);
                return index;
            }
        }

        protected virtual bool IsMultiInsertMode(int groupIndex, int itemIndex)
        {
            // Execute commands, and edit commands on group 2 items 0 and 1, are single inserts;
            // every other case is multi-insert.
            if (this.commandType == CommandType.Execute ||
                (this.commandType == CommandType.Edit && groupIndex == 2 && (itemIndex == 0 || itemIndex == 1)))
            {
                return false;
            }

            return true;
        }
    }
}
