/*
 * Selectable list actor that passes the chosen item index in item 28673 of a 12289 set, or null
 * for index -1. After a successful run it starts the DiagramTextEdit actor.
 */
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Insert
{
    internal class InsertDiagramListActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (itemIndex == -1)
                return null;

            HncParameterSet set = new HncParameterSet(12289);
            set.SetUInt(28673, 8, (uint)itemIndex);

            return set;
        }

        protected override bool OnRun(RunEventArgs args)
        {
            // DiagramTextEdit runs only after the base run succeeds, and its own result does not
            // change the value returned.
            bool ret = base.OnRun(args);
            if (ret)
                HslApp.ActorManager.Run("DiagramTextEdit", null);

            return ret;
        }
    }
}
