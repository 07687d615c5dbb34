/*
 * Handles the change-shape gallery. The control id is looked up in ChangeShapeMap to get a group.
 * The UI helper then turns group and item into a geometry shape type for the parameter set. The
 * gallery's selection is cleared after each pick.
 */
namespace Hsl.Actor.Shape
{
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using HncParameterSetModule;
    using HslAppModule;

    internal class ChangeShapeListActor : HslSelectEditableActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            bool result = base.OnRun(args);

            return result;
        }

        protected override int OnGetGroupIndex(string id)
        {
            int groupIndex = -1;
            // Null or empty ids give -1 without touching the map.
            if (string.IsNullOrEmpty(id))
            {
                return groupIndex;
            }

            if (!ChangeShapeMap.GetMap().TryGetValue(id, out groupIndex))
            {
                return groupIndex;
            }

            return groupIndex;
        }

        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            // If either index is -1, no set is built.
            if (groupIndex == -1 || itemIndex == -1)
            {
                return null;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }

            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
            {
                return null;
            }

            HncParameterSet set = new HncParameterSet(this.SetId);

            // The shape type comes from the UI helper, not straight from the two indices.
            set.SetUInt(0x7000, 9, helper.GetGeometryShapeType(groupIndex, itemIndex));

            return set;
        }

        protected override void OnModifyIndex(Widget sender, string id, ref int groupIndex, ref int itemIndex)
        {
            // Setting SelectedIndex to -1 clears the visible selection; the groupIndex and
            // itemIndex values themselves are not changed.
            if (sender is ISelectEditable)
            {
                (sender as ISelectEditable).SelectedIndex = -1;
            }
        }
    }
}
