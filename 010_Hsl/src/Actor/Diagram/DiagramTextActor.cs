/*
 * Relays edits in the diagram text tree to the current frame as parameter-set actions. OnRun picks
 * a path from the sender type. A TreeView means the selection moved, so the selected item's shape
 * id goes to the select-item action. A TreeViewItem means its caption was edited, so the new text
 * goes through this actor's own action id. Both paths read the parameter set stored in the item's
 * Tag and return false when it is missing or has no shape id entry.
 */
using System.Text;

namespace Hsl.Actor.Diagram
{
    using Hnc.Controls;
    using Hsl.Define;
    using HncParameterSetModule;
    using Hnc.Controls.Widgets;

    class DiagramTextActor : HslFrameActor
    {
        private bool OnSelectionChanged(TreeView treeView)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            if (treeView == null)
                return false;

            TreeViewItem item = treeView.SelectedItem;
            if (item == null)
                return false;

            HncParameterSet parameterSet = item.Tag as HncParameterSet;
            if (parameterSet == null)
                return false;

            // Items whose Tag set lacks the shape id entry are skipped with false.
            if (!parameterSet.ItemExist((uint)HslParameterDef.HslParameter.HSL_PARAMETER_DIAGRAMTEXT_SPID))
                return false;

            string spid = parameterSet.GetString((uint)HslParameterDef.HslParameter.HSL_PARAMETER_DIAGRAMTEXT_SPID);

            HncParameterSet requestSet = new HncParameterSet((uint)HslParameterDef.HslParameterSet.HslParameterSet_DIAGRAMTEXT);
            requestSet.SetString((uint)HslParameterDef.HslParameter.HSL_PARAMETER_DIAGRAMTEXT_SELECTEDSPID, spid);

            bool bResult = (frame.ExecuteSetAction((int)HslActionDef.HSL_ACTION_SELECTSELECTIONITEM, requestSet));

            // The request set is created here, so it is disposed as soon as the action has run.
            requestSet.Dispose();
            requestSet = null;

            return bResult;
        }

        private bool OnTextChanged(TreeViewItem item)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;


            if (item == null)
                return false;

            HncParameterSet parameterSet = item.Tag as HncParameterSet;
            if (parameterSet == null)
                return false;

            if (!parameterSet.ItemExist((uint)HslParameterDef.HslParameter.HSL_PARAMETER_DIAGRAMTEXT_SPID))
                return false;

            // The item's own Tag set is updated in place, so the tree keeps the change flag and
            // the new caption in the set it already holds.
            parameterSet.SetUInt((uint)HslParameterDef.HslParameter.HSL_PARAMETER_SECTION_CHANGED,
                                 6, (uint)0);

            parameterSet.SetString((uint)HslParameterDef.HslParameter.HSL_PARAMETER_DIAGRAMTEXT_TEXT,
                                   item.Caption);

            HncParameterSet set = new HncParameterSet((uint)HslParameterDef.HslParameterSet.HslParameterSet_DIAGRAMTEXT);
            // The edited set is sent as the single element of an array, stored under the shape id
            // key of a new diagram text set.
            HncParameterArray array = new HncParameterArray(1);
            array.SetItemSet(0, parameterSet);
            set.SetItemArray((uint)HslParameterDef.HslParameter.HSL_PARAMETER_DIAGRAMTEXT_SPID, array);

            bool bResult = frame.ExecuteSetAction(this.ActionId, set);

            // Only the wrapper array and set are disposed; parameterSet still belongs to the tree
            // item.
            array.Dispose();
            array = null;

            set.Dispose();
            set = null;


            return bResult;
        }

        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            if (args.Sender is TreeView)
                return OnSelectionChanged(args.Sender as TreeView);
            else if (args.Sender is TreeViewItem)
                return OnTextChanged(args.Sender as TreeViewItem);

            return false;
        }
    }
}
