/*
 * Sends a Check control's state to the current frame as a 1 or 0 flag in a nested parameter set,
 * then runs the actor's action with it. Missing args, no current frame, or a sender that is not a
 * Check returns false and nothing runs.
 */
namespace Hsl.Actor.Chart
{
    using global::HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hsl;

    internal class RightAngleAxesActor : HslFrameActor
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
            Check sender = args.Sender as Check;
            if (sender == null)
            {
                return false;
            }
            HncParameterSet set = new HncParameterSet(SetId);
            HncParameterSet subSet = new HncParameterSet(0xa00c);
            // itemSet is the same object as subSet, so the flag written through it is what gets
            // attached under 0xa00c.
            HncParameterSet itemSet = subSet;
            int id = 0xa004;
            int nType = 9;
            bool? isChecked = sender.IsChecked;
            // IsChecked is nullable; only true gives 1, and both false and null give 0.
            itemSet.SetUInt(id, nType, (isChecked.GetValueOrDefault() && isChecked.HasValue) ? 1 : 0);
            set.SetItemSet(0xa00c, subSet);
            bool f = current.ExecuteSetAction((int) this.ActionId, set);
            subSet.Dispose();
            set.Dispose();
            return f;
        }
    }
}
