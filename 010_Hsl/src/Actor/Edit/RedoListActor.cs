/*
 * Turns a selection in an UndoRedo control into one counted frame action. It compares the selected
 * index with the number of items GetUndoRedoItems(true) returns: the size of the difference is the
 * step count and its sign picks action 0x80a7 or 0x80a6. Missing args, frame, UI helper or
 * UndoRedo sender returns false, and updates refresh with flag 0x40.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hsl;
    using HslAppModule;
    using System.Collections.Generic;

    internal class RedoListActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return false;
            }
            HslUIHelper uIHelper = current.GetUIHelper();
            if (uIHelper == null)
            {
                return false;
            }
            UndoRedo sender = args.Sender as UndoRedo;
            if (sender == null)
            {
                return false;
            }
            List<string> undoRedoItems = uIHelper.GetUndoRedoItems(true);
            int count = undoRedoItems.Count;
            int selectedIndex = sender.SelectedIndex;
            // For example, with 5 items, index 8 gives 3 and runs 0x80a7 three times over; index 2
            // gives -3 and runs 0x80a6 with count 3; index 5 gives 0 and nothing runs.
            int nCount = selectedIndex - count;
            int actionId = 0x80a7;
            if (nCount > 0)
            {
                actionId = 0x80a7;
            }
            else if (nCount < 0)
            {
                actionId = 0x80a6;
                nCount = -nCount;
            }
            else
            {
                return false;
            }
            // The step count goes in item 0x7000 with type 4 of a set with id 0x3048, which is
            // disposed after the action returns.
            HncParameterSet set = new HncParameterSet(0x3048);
            set.SetInt(0x7000, 4, nCount);
            bool f = current.ExecuteSetAction(actionId, set);
            set.Dispose();
            return f;
        }

        protected override void OnUpdate()
        {
            HslApp.Framework.Update(0x40, false);
        }
    }
}
