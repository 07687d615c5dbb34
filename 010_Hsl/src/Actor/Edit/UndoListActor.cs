/*
 * Turns a selection in an UndoRedo control into one counted frame action, the mirror of
 * RedoListActor. The item count comes from GetUndoRedoItems(false); a positive difference runs
 * 0x80a6 and a negative one runs 0x80a7, the reverse of the redo list. Missing args, frame, UI
 * helper or UndoRedo sender returns false, and updates refresh with flag 0x40.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hsl;
    using HslAppModule;
    using System.Collections.Generic;

    internal class UndoListActor : HslFrameActor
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
            List<string> undoRedoItems = uIHelper.GetUndoRedoItems(false);
            int count = undoRedoItems.Count;
            int selectedIndex = sender.SelectedIndex;
            // For example, with 4 items, index 6 gives 2 and runs 0x80a6 with count 2; index 1
            // gives -3 and runs 0x80a7 with count 3; index 4 gives 0 and nothing runs.
            int nCount = selectedIndex - count;
            int actionId = 0x80a6;
            if (nCount > 0)
            {
                actionId = 0x80a6;
            }
            else if (nCount < 0)
            {
                actionId = 0x80a7;
                nCount = -nCount;
            }
            else
            {
                return false;
            }
            // The count travels in item 0x7000 with type 4 of a set with id 0x3048, which is
            // disposed once the action returns.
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
